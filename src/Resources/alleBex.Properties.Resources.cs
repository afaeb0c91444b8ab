// Stands in for the missing resource file: each text returns its own name.
namespace alleBex.Properties
{
    internal static class Resources
    {
        internal static string PPR_TILE_COLORIZER => nameof(PPR_TILE_COLORIZER);
        internal static string PPR_TILE_TT_COLORIZER => nameof(PPR_TILE_TT_COLORIZER);
        internal static string AVAILABILITY_FOR_MACRO => nameof(AVAILABILITY_FOR_MACRO);
        internal static string ICON_COLORIZER_IMAGE => nameof(ICON_COLORIZER_IMAGE);
        // A fixed identifier of its own, because Revit needs a GUID here.
        internal static string MACRO_COLORIZER_SCHEMA_GUID => "DD370D41-F81C-40E6-9253-08559BC3CCEE";
        internal static string MACRO_COLORIZER_SCHEMA_FIELDNAME => nameof(MACRO_COLORIZER_SCHEMA_FIELDNAME);
        internal static string PPR_TILE_MACRO_EXECUTION => nameof(PPR_TILE_MACRO_EXECUTION);
        internal static string PPR_TILE_TT_MACRO_EXECUTION => nameof(PPR_TILE_TT_MACRO_EXECUTION);
        internal static string ICON_MACRO_COLLECTION_IMAGE => nameof(ICON_MACRO_COLLECTION_IMAGE);
        internal static string MACRO_MODULE_LINE_NAME => nameof(MACRO_MODULE_LINE_NAME);
        internal static string PPR_TILE_WORKSETS_MANAGER => nameof(PPR_TILE_WORKSETS_MANAGER);
        internal static string PPR_TILE_TT_WORKSETS_MANAGER => nameof(PPR_TILE_TT_WORKSETS_MANAGER);
        internal static string ICON_WORKSETS_MANAGER_IMAGE => nameof(ICON_WORKSETS_MANAGER_IMAGE);
        internal static string MSG_WORKSETS_MANAGER_DOC_NOT_WS => nameof(MSG_WORKSETS_MANAGER_DOC_NOT_WS);
        // A fixed identifier of its own, because Revit needs a GUID here.
        internal static string MACRO_WORKSETS_MANAGER_SCHEMA_GUID => "C951C369-2CD6-4490-973D-D300A42FB3B3";
        internal static string MACRO_WORKSETS_MANAGER_SCHEMA_FIELDNAME => nameof(MACRO_WORKSETS_MANAGER_SCHEMA_FIELDNAME);
        // A fixed identifier of its own, because Revit needs a GUID here.
        internal static string MACRO_PARAMETER_SYNC_SCHEMA_GUID => "68FAA465-0319-4F21-A277-5AC238D4BC10";
        internal static string MACRO_PARAMETER_SYNC_SCHEMA_FIELDNAME => nameof(MACRO_PARAMETER_SYNC_SCHEMA_FIELDNAME);
        internal static string RequiredFieldFormat => nameof(RequiredFieldFormat);
        internal static string SelectOffsetDirection => nameof(SelectOffsetDirection);
        internal static string DynamicDescriptionLabelFormat => nameof(DynamicDescriptionLabelFormat);
        internal static string DescriptionLabelFormat => nameof(DescriptionLabelFormat);
        internal static string ElementPropertiesPanelExecuteWithoutLimitationText => nameof(ElementPropertiesPanelExecuteWithoutLimitationText);
        internal static string ElementPropertiesPanelLimitationsReachedText => nameof(ElementPropertiesPanelLimitationsReachedText);
        internal static string ElementPropertiesPanelSelectionText => nameof(ElementPropertiesPanelSelectionText);
        internal static string ElementPropertiesPanelSelectionSummaryText => nameof(ElementPropertiesPanelSelectionSummaryText);
        internal static string EX_PlacePoint_RibbonLabel => nameof(EX_PlacePoint_RibbonLabel);
        internal static string EX_PlacePoint_CommandLabel => nameof(EX_PlacePoint_CommandLabel);
        internal static string PlacePointIconPath => nameof(PlacePointIconPath);
        internal static string PlacePointIcon => nameof(PlacePointIcon);
        internal static string EX_PlacePoint_Line_Select => nameof(EX_PlacePoint_Line_Select);
        internal static string EXLContainNamingInPlace => nameof(EXLContainNamingInPlace);
        internal static string GridLineAddedToModelOrLinkNoLongerRequired => nameof(GridLineAddedToModelOrLinkNoLongerRequired);
        internal static string EX_PlacePoint_PickTransaction => nameof(EX_PlacePoint_PickTransaction);
        internal static string EX_PlacePoint_Intersection_Select => nameof(EX_PlacePoint_Intersection_Select);
        internal static string LineNotFoundModel => nameof(LineNotFoundModel);
        internal static string EX_PlacePoint_PlaceTransaction => nameof(EX_PlacePoint_PlaceTransaction);
        internal static string EX_PlacePoint_ProgressTitle => nameof(EX_PlacePoint_ProgressTitle);
        internal static string EX_PlacePoint_ProgressCollecting => nameof(EX_PlacePoint_ProgressCollecting);
        internal static string EX_PlacePoint_ProgressUpdating => nameof(EX_PlacePoint_ProgressUpdating);
        internal static string EX_PlacePoint_UpdateTransaction => nameof(EX_PlacePoint_UpdateTransaction);
        internal static string pyeVolve_Large_Icon => nameof(pyeVolve_Large_Icon);
        internal static string selector_e_icon_large => nameof(selector_e_icon_large);
        internal static string SelectionFilterDesignerTitle => nameof(SelectionFilterDesignerTitle);
        internal static string SelectionFilterEditEmptyModel => nameof(SelectionFilterEditEmptyModel);
        internal static string SpoolSheetExistsMessage => nameof(SpoolSheetExistsMessage);
        internal static string SpoolSheetExistsCaption => nameof(SpoolSheetExistsCaption);
        internal static string ReplaceSheetButtonText => nameof(ReplaceSheetButtonText);
        internal static string KeepSheetButtonText => nameof(KeepSheetButtonText);
        internal static string PackageSheetTransactionName => nameof(PackageSheetTransactionName);
        internal static string ReplaceExistingSheetPrompt => nameof(ReplaceExistingSheetPrompt);
        internal static string ThreeDViewNameFormat => nameof(ThreeDViewNameFormat);
        internal static string SaveToArchiveCommand_ButtonText => nameof(SaveToArchiveCommand_ButtonText);
        internal static string SaveToArchiveCommand_ButtonDescription => nameof(SaveToArchiveCommand_ButtonDescription);
        internal static string ProductName => nameof(ProductName);
        internal static string SaveToArchiveCommand_Description => nameof(SaveToArchiveCommand_Description);
        internal static string ResourceName_LargeImages_SaveToArchiveCommand => nameof(ResourceName_LargeImages_SaveToArchiveCommand);
        internal static string alleBexREVIT_DlgDesc_ArchiveDestination => nameof(alleBexREVIT_DlgDesc_ArchiveDestination);
        internal static string Export_Msg_NoFilesFound => nameof(Export_Msg_NoFilesFound);
        internal static string alleBexREVIT_DlgDesc_SelectVersion => nameof(alleBexREVIT_DlgDesc_SelectVersion);
        internal static string Archive_DlgError_InvalidCentralFilePath => nameof(Archive_DlgError_InvalidCentralFilePath);
        internal static string FIND_ELEMENTS_DOCKING() => nameof(FIND_ELEMENTS_DOCKING);
        // A fixed identifier of its own, because Revit needs a GUID here.
        internal static string FIND_ELEMENTS => "0610DD1E-FEC7-48C8-AEDC-DC132744AEEA";
        internal static string FIND_ELEMENTS_TAB_TITLE() => nameof(FIND_ELEMENTS_TAB_TITLE);
        internal static string MissingParameterValue => nameof(MissingParameterValue);
        internal static string SheetConflictTitle => nameof(SheetConflictTitle);
        internal static string SheetConflictMessage => nameof(SheetConflictMessage);
        internal static string ConfirmReplaceSheet => nameof(ConfirmReplaceSheet);
        internal static string ViewConflictTitle => nameof(ViewConflictTitle);
        internal static string ViewConflictMessage => nameof(ViewConflictMessage);
        internal static string ConfirmReplaceView => nameof(ConfirmReplaceView);
        internal static string NoSpoolableElementsMessage => nameof(NoSpoolableElementsMessage);
        internal static string SelectAgainPrompt => nameof(SelectAgainPrompt);
        internal static string SpoolingErrorCaption => nameof(SpoolingErrorCaption);
        internal static string CreateSpoolTransactionFormat => nameof(CreateSpoolTransactionFormat);
        internal static string SpoolCreationFailedMessage => nameof(SpoolCreationFailedMessage);
        internal static string SpoolCreationFailedCaption => nameof(SpoolCreationFailedCaption);
        internal static string CreatingSheetProgressFormat => nameof(CreatingSheetProgressFormat);
        internal static string CreatingSheetsTitle => nameof(CreatingSheetsTitle);
        internal static string SheetCreationCancelled => nameof(SheetCreationCancelled);
    }
}
