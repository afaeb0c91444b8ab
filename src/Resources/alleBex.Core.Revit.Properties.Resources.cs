// Stands in for the missing resource file: each text returns its own name.
using alleBex.Resources;

namespace alleBex.Core.Revit.Properties
{
    /// <summary>
    /// Every string is the name of its property through nameof. Format texts such as
    /// ExportFileNameFormat hold no placeholders, so string.Format returns them unchanged and
    /// ignores extra arguments.
    /// </summary>
    internal static class Resources
    {
        internal static System.Drawing.Bitmap reset_icon => BlankImage.Bitmap;
        internal static string NoLocationsFound => nameof(NoLocationsFound);
        internal static string ExportFileNameFormat => nameof(ExportFileNameFormat);
        internal static string NoLocationsSelected => nameof(NoLocationsSelected);
        internal static string LocationsAssigned => nameof(LocationsAssigned);
        internal static string OverwriteConflictMessage => nameof(OverwriteConflictMessage);
        internal static string SkipConflictMessage => nameof(SkipConflictMessage);
        internal static string RenameConflictMessage => nameof(RenameConflictMessage);
        internal static string GenerateSheetsCaption => nameof(GenerateSheetsCaption);
        internal static string GenerateSheetsCancelled => nameof(GenerateSheetsCancelled);
        internal static string SheetsNotFound => nameof(SheetsNotFound);
        internal static string ApplyingLocationChanges => nameof(ApplyingLocationChanges);
        internal static string LocationStatusGroupFormat => nameof(LocationStatusGroupFormat);
        internal static string DialogTitle => nameof(DialogTitle);
        internal static string ActionResultFormat => nameof(ActionResultFormat);
        internal static string FilterNotFound => nameof(FilterNotFound);
        internal static string SettingsSaveError_Title => nameof(SettingsSaveError_Title);
        internal static string FiltersLoadError => nameof(FiltersLoadError);
        internal static string SelectionFilterHotKeyInValid => nameof(SelectionFilterHotKeyInValid);
        internal static string FilterReadOnly => nameof(FilterReadOnly);
        internal static string DeleteFilterQuestion => nameof(DeleteFilterQuestion);
        internal static string ExportNothingWarning => nameof(ExportNothingWarning);
        /// <summary>
        /// A new Font is built on every read, so each caller owns the font it gets and should
        /// dispose it. Two reads give two separate fonts.
        /// </summary>
        internal static System.Drawing.Font alleBexViewerDefaultFont_Italic => new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont, System.Drawing.FontStyle.Italic);
        internal static string NetworkFiltersNotFound => nameof(NetworkFiltersNotFound);
        internal static string AllElements => nameof(AllElements);
        internal static string ByRun => nameof(ByRun);
        internal static string ByZone => nameof(ByZone);
        internal static string RenumberDialogTitle => nameof(RenumberDialogTitle);
        internal static string RequiredValueFormat => nameof(RequiredValueFormat);
        internal static string FindReplaceAlgorithmName => nameof(FindReplaceAlgorithmName);
    }
}
