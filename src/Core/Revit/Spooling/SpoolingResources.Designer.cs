namespace alleBex.Core.Revit.Spooling {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    internal class SpoolingResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal SpoolingResources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("alleBex.Core.Revit.Spooling.SpoolingResources", typeof(SpoolingResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string AddRemoveElementsFromSpoolUpdaterDescription {
            get {
                return ResourceManager.GetString("AddRemoveElementsFromSpoolUpdaterDescription", resourceCulture);
            }
        }

        internal static string AddRemoveElementsFromSpoolUpdaterFailureMessage {
            get {
                return ResourceManager.GetString("AddRemoveElementsFromSpoolUpdaterFailureMessage", resourceCulture);
            }
        }

        internal static string AddRemoveElementsFromSpoolUpdaterName {
            get {
                return ResourceManager.GetString("AddRemoveElementsFromSpoolUpdaterName", resourceCulture);
            }
        }

        internal static string AddRemoveSpoolElementsEventName {
            get {
                return ResourceManager.GetString("AddRemoveSpoolElementsEventName", resourceCulture);
            }
        }

        internal static string BlockedByPackageNotice {
            get {
                return ResourceManager.GetString("BlockedByPackageNotice", resourceCulture);
            }
        }

        internal static string BlockedByPackageTitle {
            get {
                return ResourceManager.GetString("BlockedByPackageTitle", resourceCulture);
            }
        }

        internal static string BulkOpenSheetsNotice {
            get {
                return ResourceManager.GetString("BulkOpenSheetsNotice", resourceCulture);
            }
        }

        internal static string BulkOpenSheetsTitle {
            get {
                return ResourceManager.GetString("BulkOpenSheetsTitle", resourceCulture);
            }
        }

        internal static string CannotDeleteActiveSheetViewError {
            get {
                return ResourceManager.GetString("CannotDeleteActiveSheetViewError", resourceCulture);
            }
        }

        internal static string CouldNotDetermineBoundingBoxError {
            get {
                return ResourceManager.GetString("CouldNotDetermineBoundingBoxError", resourceCulture);
            }
        }

        internal static string CreateDialogPackageLabelText {
            get {
                return ResourceManager.GetString("CreateDialogPackageLabelText", resourceCulture);
            }
        }

        internal static string CreateDialogPackageText {
            get {
                return ResourceManager.GetString("CreateDialogPackageText", resourceCulture);
            }
        }

        internal static string CreateDialogSpoolLabelText {
            get {
                return ResourceManager.GetString("CreateDialogSpoolLabelText", resourceCulture);
            }
        }

        internal static string CreateDialogSpoolText {
            get {
                return ResourceManager.GetString("CreateDialogSpoolText", resourceCulture);
            }
        }

        internal static string CreatePackageError {
            get {
                return ResourceManager.GetString("CreatePackageError", resourceCulture);
            }
        }

        internal static string CreatePackageSheetsEventName {
            get {
                return ResourceManager.GetString("CreatePackageSheetsEventName", resourceCulture);
            }
        }

        internal static string CreateSpoolSheetsEventName {
            get {
                return ResourceManager.GetString("CreateSpoolSheetsEventName", resourceCulture);
            }
        }

        internal static string CreateSpoolSheetTransactionName {
            get {
                return ResourceManager.GetString("CreateSpoolSheetTransactionName", resourceCulture);
            }
        }

        internal static string CreateSpoolTransactionName {
            get {
                return ResourceManager.GetString("CreateSpoolTransactionName", resourceCulture);
            }
        }

        internal static string DeletePackagesConfirm {
            get {
                return ResourceManager.GetString("DeletePackagesConfirm", resourceCulture);
            }
        }

        internal static string DeleteSelectedPackageConfirm {
            get {
                return ResourceManager.GetString("DeleteSelectedPackageConfirm", resourceCulture);
            }
        }

        internal static string DeleteSheetsFromRemovedPackagesConfirm {
            get {
                return ResourceManager.GetString("DeleteSheetsFromRemovedPackagesConfirm", resourceCulture);
            }
        }

        internal static string DeleteSheetViewError {
            get {
                return ResourceManager.GetString("DeleteSheetViewError", resourceCulture);
            }
        }

        internal static string DeleteSpoolUpdaterDescription {
            get {
                return ResourceManager.GetString("DeleteSpoolUpdaterDescription", resourceCulture);
            }
        }

        internal static string DeleteSpoolUpdaterFailureMessage {
            get {
                return ResourceManager.GetString("DeleteSpoolUpdaterFailureMessage", resourceCulture);
            }
        }

        internal static string DeleteSpoolUpdaterName {
            get {
                return ResourceManager.GetString("DeleteSpoolUpdaterName", resourceCulture);
            }
        }

        internal static string ElementsFromMultiplePackagesNotice {
            get {
                return ResourceManager.GetString("ElementsFromMultiplePackagesNotice", resourceCulture);
            }
        }

        internal static string ElementsFromMultiplePackagesTitle {
            get {
                return ResourceManager.GetString("ElementsFromMultiplePackagesTitle", resourceCulture);
            }
        }

        internal static string GeneratingSheetsProgressDescription {
            get {
                return ResourceManager.GetString("GeneratingSheetsProgressDescription", resourceCulture);
            }
        }

        internal static string GeneratingSheetsProgressTitle {
            get {
                return ResourceManager.GetString("GeneratingSheetsProgressTitle", resourceCulture);
            }
        }

        internal static string ModifySelectionForDesiredPackagePrompt {
            get {
                return ResourceManager.GetString("ModifySelectionForDesiredPackagePrompt", resourceCulture);
            }
        }

        internal static string ModifySelectionForDesiredSpoolPrompt {
            get {
                return ResourceManager.GetString("ModifySelectionForDesiredSpoolPrompt", resourceCulture);
            }
        }

        internal static string ModifySpoolInPackageConfirm {
            get {
                return ResourceManager.GetString("ModifySpoolInPackageConfirm", resourceCulture);
            }
        }

        internal static string NoSpoolPartsSelectedError {
            get {
                return ResourceManager.GetString("NoSpoolPartsSelectedError", resourceCulture);
            }
        }

        internal static string Package {
            get {
                return ResourceManager.GetString("Package", resourceCulture);
            }
        }

        internal static string PackageSheetName {
            get {
                return ResourceManager.GetString("PackageSheetName", resourceCulture);
            }
        }

        internal static string PackageSheetRegenerationTransactionName {
            get {
                return ResourceManager.GetString("PackageSheetRegenerationTransactionName", resourceCulture);
            }
        }

        internal static string PrepareForPackageUpdaterName {
            get {
                return ResourceManager.GetString("PrepareForPackageUpdaterName", resourceCulture);
            }
        }

        internal static string PreventSpoolingPackageElementsUpdaterDescription {
            get {
                return ResourceManager.GetString("PreventSpoolingPackageElementsUpdaterDescription", resourceCulture);
            }
        }

        internal static string PreventSpoolingPackageElementsUpdaterFailureMessage {
            get {
                return ResourceManager.GetString("PreventSpoolingPackageElementsUpdaterFailureMessage", resourceCulture);
            }
        }

        internal static string RebuildSpoolSheetPrompt {
            get {
                return ResourceManager.GetString("RebuildSpoolSheetPrompt", resourceCulture);
            }
        }

        internal static string RebuildSpoolSheetTitle {
            get {
                return ResourceManager.GetString("RebuildSpoolSheetTitle", resourceCulture);
            }
        }

        internal static string RecreateViewSheetPrompt {
            get {
                return ResourceManager.GetString("RecreateViewSheetPrompt", resourceCulture);
            }
        }

        internal static string RegenerateSheetsForModifiedPackagesConfirm {
            get {
                return ResourceManager.GetString("RegenerateSheetsForModifiedPackagesConfirm", resourceCulture);
            }
        }

        internal static string RenameNoChangesNotice {
            get {
                return ResourceManager.GetString("RenameNoChangesNotice", resourceCulture);
            }
        }

        internal static string RenameOperationCollisionError {
            get {
                return ResourceManager.GetString("RenameOperationCollisionError", resourceCulture);
            }
        }

        internal static string RenameOption_FindReplaceDisplay {
            get {
                return ResourceManager.GetString("RenameOption_FindReplaceDisplay", resourceCulture);
            }
        }

        internal static string RenameOption_InOrderDisplay {
            get {
                return ResourceManager.GetString("RenameOption_InOrderDisplay", resourceCulture);
            }
        }

        internal static string RenameProgressItemDescription {
            get {
                return ResourceManager.GetString("RenameProgressItemDescription", resourceCulture);
            }
        }

        internal static string RenameProgressPreparing {
            get {
                return ResourceManager.GetString("RenameProgressPreparing", resourceCulture);
            }
        }

        internal static string RenamingPreFabPackagesProgressTitle {
            get {
                return ResourceManager.GetString("RenamingPreFabPackagesProgressTitle", resourceCulture);
            }
        }

        internal static string RenamingSpoolsProgressTitle {
            get {
                return ResourceManager.GetString("RenamingSpoolsProgressTitle", resourceCulture);
            }
        }

        internal static string ResetSpoolUpdaterDescription {
            get {
                return ResourceManager.GetString("ResetSpoolUpdaterDescription", resourceCulture);
            }
        }

        internal static string ResetSpoolUpdaterName {
            get {
                return ResourceManager.GetString("ResetSpoolUpdaterName", resourceCulture);
            }
        }

        internal static string SelectItemsForPackagePrompt {
            get {
                return ResourceManager.GetString("SelectItemsForPackagePrompt", resourceCulture);
            }
        }

        internal static string SelectPackagesToDeletePrompt {
            get {
                return ResourceManager.GetString("SelectPackagesToDeletePrompt", resourceCulture);
            }
        }

        internal static string SelectPackageToModifyPrompt {
            get {
                return ResourceManager.GetString("SelectPackageToModifyPrompt", resourceCulture);
            }
        }

        internal static string SelectSpoolToModifyPrompt {
            get {
                return ResourceManager.GetString("SelectSpoolToModifyPrompt", resourceCulture);
            }
        }

        internal static string SequentialCurrentItemAssignmentNumberText {
            get {
                return ResourceManager.GetString("SequentialCurrentItemAssignmentNumberText", resourceCulture);
            }
        }

        internal static string SequentialItemsWereSkippedNotice {
            get {
                return ResourceManager.GetString("SequentialItemsWereSkippedNotice", resourceCulture);
            }
        }

        internal static string SequentialNextItemAssigmentNumberText {
            get {
                return ResourceManager.GetString("SequentialNextItemAssigmentNumberText", resourceCulture);
            }
        }

        internal static string SequentialPackageNumbersSkippedNotice {
            get {
                return ResourceManager.GetString("SequentialPackageNumbersSkippedNotice", resourceCulture);
            }
        }

        internal static string SheetCreated {
            get {
                return ResourceManager.GetString("SheetCreated", resourceCulture);
            }
        }

        internal static string SheetNotCreated {
            get {
                return ResourceManager.GetString("SheetNotCreated", resourceCulture);
            }
        }

        internal static string SpoolManagerCouldNotUpdateDataError {
            get {
                return ResourceManager.GetString("SpoolManagerCouldNotUpdateDataError", resourceCulture);
            }
        }

        internal static string SpoolManagerErrorsDuringSaveText {
            get {
                return ResourceManager.GetString("SpoolManagerErrorsDuringSaveText", resourceCulture);
            }
        }

        internal static string SpoolManagerErrorsDuringSaveTitle {
            get {
                return ResourceManager.GetString("SpoolManagerErrorsDuringSaveTitle", resourceCulture);
            }
        }

        internal static string SpoolManagerLoadingProgressDescription {
            get {
                return ResourceManager.GetString("SpoolManagerLoadingProgressDescription", resourceCulture);
            }
        }

        internal static string SpoolManagerLoadingSpoolProgressDescription {
            get {
                return ResourceManager.GetString("SpoolManagerLoadingSpoolProgressDescription", resourceCulture);
            }
        }

        internal static string SpoolManagerNoSheetExistsNotice {
            get {
                return ResourceManager.GetString("SpoolManagerNoSheetExistsNotice", resourceCulture);
            }
        }

        internal static string SpoolManagerRegenerateSheetsConfirm {
            get {
                return ResourceManager.GetString("SpoolManagerRegenerateSheetsConfirm", resourceCulture);
            }
        }

        internal static string SpoolManagerSaveChangesFirstNotice {
            get {
                return ResourceManager.GetString("SpoolManagerSaveChangesFirstNotice", resourceCulture);
            }
        }

        internal static string SpoolManagerSheetCreateFailedError {
            get {
                return ResourceManager.GetString("SpoolManagerSheetCreateFailedError", resourceCulture);
            }
        }

        internal static string SpoolManagerSpoolAlreadyAssignedToPackageError {
            get {
                return ResourceManager.GetString("SpoolManagerSpoolAlreadyAssignedToPackageError", resourceCulture);
            }
        }

        internal static string SpoolManagerTitleBlockIsInvalidError {
            get {
                return ResourceManager.GetString("SpoolManagerTitleBlockIsInvalidError", resourceCulture);
            }
        }

        internal static string SpoolManagerUnsavedParameterChangesNotice {
            get {
                return ResourceManager.GetString("SpoolManagerUnsavedParameterChangesNotice", resourceCulture);
            }
        }

        internal static string SpoolManagerUnsavedParameterChangesTitle {
            get {
                return ResourceManager.GetString("SpoolManagerUnsavedParameterChangesTitle", resourceCulture);
            }
        }

        internal static string SpoolNotCreatedTitle {
            get {
                return ResourceManager.GetString("SpoolNotCreatedTitle", resourceCulture);
            }
        }

        internal static string SpoolRename_Increment {
            get {
                return ResourceManager.GetString("SpoolRename_Increment", resourceCulture);
            }
        }

        internal static string SpoolRename_Replace {
            get {
                return ResourceManager.GetString("SpoolRename_Replace", resourceCulture);
            }
        }

        internal static string SpoolRenameInsertedNameInUsePrompt {
            get {
                return ResourceManager.GetString("SpoolRenameInsertedNameInUsePrompt", resourceCulture);
            }
        }

        internal static string SpoolRenameInsertedNameInUseTitle {
            get {
                return ResourceManager.GetString("SpoolRenameInsertedNameInUseTitle", resourceCulture);
            }
        }

        internal static string SpoolSelectionErrorTitle {
            get {
                return ResourceManager.GetString("SpoolSelectionErrorTitle", resourceCulture);
            }
        }

        internal static string TrySelectionAgain {
            get {
                return ResourceManager.GetString("TrySelectionAgain", resourceCulture);
            }
        }

        internal static string ViewName_Ortho3d {
            get {
                return ResourceManager.GetString("ViewName_Ortho3d", resourceCulture);
            }
        }

        internal static string ViewName_Plan {
            get {
                return ResourceManager.GetString("ViewName_Plan", resourceCulture);
            }
        }

        internal static string WriteToParameterError {
            get {
                return ResourceManager.GetString("WriteToParameterError", resourceCulture);
            }
        }
    }
}
