// Stands in for the missing family browser settings: values kept for the session, plain defaults.
namespace alleBex.Core.Revit.FamilyBrowser
{
    /// <summary>
    /// Values live only in memory for this process and are not saved. Current is the one shared
    /// instance, created when the type is first initialized.
    /// </summary>
    internal sealed class FamilyBrowserSettings
    {
        internal static FamilyBrowserSettings Current { get; } = new FamilyBrowserSettings();

        internal string CustomLibraryPath { get; set; } = "";

        internal bool DisableDefaultLibrary { get; set; }

        /// <summary>
        /// CustomColumns has no setter, so callers change the column names in place. All five names
        /// start as empty strings.
        /// </summary>
        internal CustomColumnNames CustomColumns { get; } = new CustomColumnNames();

        internal sealed class CustomColumnNames
        {
            internal string Custom1Name { get; set; } = "";
            internal string Custom2Name { get; set; } = "";
            internal string Custom3Name { get; set; } = "";
            internal string Custom4Name { get; set; } = "";
            internal string Custom5Name { get; set; } = "";
        }
    }
}
