// Stands in for the missing resource file: each text returns its own name.
namespace alleBex
{
    /// <summary>
    /// Every property returns its own name, fixed by nameof at compile time. Renaming a property
    /// therefore changes the text it returns, and text saved under the old name no longer equals
    /// it.
    /// </summary>
    internal static class Strings
    {
        internal static string AutoTagAssemblies_ButtonText => nameof(AutoTagAssemblies_ButtonText);
        internal static string AutoTagAssemblies_Tooltip => nameof(AutoTagAssemblies_Tooltip);
        internal static string AutoTagAssemblies_SelectAssemblyPrompt => nameof(AutoTagAssemblies_SelectAssemblyPrompt);
        internal static string AutoTagAssemblies_NoSpoolNumberQuestion => nameof(AutoTagAssemblies_NoSpoolNumberQuestion);
        internal static string AutoTagAssemblies_PickMembersPrompt => nameof(AutoTagAssemblies_PickMembersPrompt);
        internal static string alleBexLocationBreakdown_ButtonText => nameof(alleBexLocationBreakdown_ButtonText);
        internal static string alleBexLocationBreakdown_ToolTipText => nameof(alleBexLocationBreakdown_ToolTipText);
        internal static string ButtonAvailabilityClassName => nameof(ButtonAvailabilityClassName);
        internal static string PNG_LocationBreakdown => nameof(PNG_LocationBreakdown);
        /// <summary>
        /// The name holds no digits, so int.Parse on it throws a FormatException rather than giving
        /// a size.
        /// </summary>
        internal static string ButtonIconImageSize => nameof(ButtonIconImageSize);
        internal static string alleBexLocationConfiguration_ButtonText => nameof(alleBexLocationConfiguration_ButtonText);
        internal static string alleBexLocationConfiguration_ToolTipText => nameof(alleBexLocationConfiguration_ToolTipText);
        internal static string PNG_LocationConfiguration => nameof(PNG_LocationConfiguration);
        internal static string Notifications => nameof(Notifications);
        internal static string NotificationsTooltip => nameof(NotificationsTooltip);
        internal static string NotificationsHelpTopic => nameof(NotificationsHelpTopic);
        internal static string NotificationAlertCaption => nameof(NotificationAlertCaption);
        internal static string NotificationIndicatorTooltip => nameof(NotificationIndicatorTooltip);
        internal static string DisableTemporaryViewMode => nameof(DisableTemporaryViewMode);
        internal static string HideElements => nameof(HideElements);
        internal static string ViewIsNotApplyingView => nameof(ViewIsNotApplyingView);
        internal static string PrimaryViewIsNotApplyingView => nameof(PrimaryViewIsNotApplyingView);
        internal static string HideLinks => nameof(HideLinks);
        internal static string Gen_cmbManualModifySleeves => nameof(Gen_cmbManualModifySleeves);
        internal static string Gen_tltManualModifySleeves => nameof(Gen_tltManualModifySleeves);
        internal static string Help_MechCenterSleeves => nameof(Help_MechCenterSleeves);
        internal static string Gen_prgModifyingSleeves => nameof(Gen_prgModifyingSleeves);
        internal static string Gen_lblSleevesModifyResult => nameof(Gen_lblSleevesModifyResult);
        internal static string RefreshAllebexConfigData => nameof(RefreshAllebexConfigData);
        internal static string AddinPopupRefreshAlleBexConfigDataDescription => nameof(AddinPopupRefreshAlleBexConfigDataDescription);
        internal static string RefreshIcon150 => nameof(RefreshIcon150);
        internal static string UpdatesFolder => nameof(UpdatesFolder);
        internal static string NotificationToggle => nameof(NotificationToggle);
        internal static string AddinPopupNotificationToggleDescription => nameof(AddinPopupNotificationToggleDescription);
        internal static string GuideUsIcon150 => nameof(GuideUsIcon150);
        internal static string kNotValidEmptyOrNull => nameof(kNotValidEmptyOrNull);
        internal static string FamilyBrowserErrorParseDirectoryDoesNotExist => nameof(FamilyBrowserErrorParseDirectoryDoesNotExist);
        internal static string All_ProgressForm_Loading => nameof(All_ProgressForm_Loading);
        internal static string All_ProgressForm_LoadingItems => nameof(All_ProgressForm_LoadingItems);
        internal static string All_ProgressForm_SavingChanges => nameof(All_ProgressForm_SavingChanges);
        internal static string All_ProgressForm_Cancelled => nameof(All_ProgressForm_Cancelled);
        internal static string AllTitle_AtLeastOneWarning => nameof(AllTitle_AtLeastOneWarning);
        internal static string MSG_SpoolManager_CreateSheet_NoFile => nameof(MSG_SpoolManager_CreateSheet_NoFile);
        internal static string SpoolManager_CreateSheet_TransactionText => nameof(SpoolManager_CreateSheet_TransactionText);
        internal static string MSG_SpoolManager_CreateSheet_CanNotCreateASheet => nameof(MSG_SpoolManager_CreateSheet_CanNotCreateASheet);
        internal static string MSG_SpoolManager_GenerateSheets_LockedSpools => nameof(MSG_SpoolManager_GenerateSheets_LockedSpools);
        internal static string MSG_SpoolManager_GenerateSheets_LockedSpoolsDetails => nameof(MSG_SpoolManager_GenerateSheets_LockedSpoolsDetails);
        internal static string MSG_SpoolManager_GenerateSheets_ExistingSheets => nameof(MSG_SpoolManager_GenerateSheets_ExistingSheets);
        /// <summary>
        /// The prefix and the status suffix are added as their full names, so a list line starts
        /// with "SpoolManager_GenerateSheets_ListPrefix".
        /// </summary>
        internal static string SpoolManager_GenerateSheets_ListPrefix => nameof(SpoolManager_GenerateSheets_ListPrefix);
        /// <summary>
        /// Used as a separator, the whole name goes between items: string.Join of "A" and "B" gives
        /// "ASpoolManager_GenerateSheets_ListSeparatorB".
        /// </summary>
        internal static string SpoolManager_GenerateSheets_ListSeparator => nameof(SpoolManager_GenerateSheets_ListSeparator);
        internal static string SpoolManager_GenerateSheets_StatusSuffix => nameof(SpoolManager_GenerateSheets_StatusSuffix);
        internal static string AdditionalAdjustmentValueTextEdit_EditMask => nameof(AdditionalAdjustmentValueTextEdit_EditMask);

        /// <summary>
        /// These parameter names are also the property names, so a lookup by name only finds a
        /// parameter called exactly ESC_SLEEVE_TYPE_COMPONENT or ESC_SLEEVE_SUBCOMPONENT.
        /// </summary>
        internal static class Params
        {
            internal static string ESC_SLEEVE_TYPE_COMPONENT => nameof(ESC_SLEEVE_TYPE_COMPONENT);
            internal static string ESC_SLEEVE_SUBCOMPONENT => nameof(ESC_SLEEVE_SUBCOMPONENT);
        }
    }
}
