// Stands in for the missing resource file: each text returns its own name.
namespace alleBex.Core.Revit.UI
{
    /// <summary>
    /// Each text is its member name through nameof, class-style prefix included. DialogTitle_Format
    /// has no placeholders, so formatting it with a title still yields "DialogTitle_Format".
    /// </summary>
    internal static class Strings
    {
        internal static string TablesConfigurationDialog_NoTableSelected => nameof(TablesConfigurationDialog_NoTableSelected);
        internal static string TablesConfigurationDialog_TableInfoButtonItemClick_Line => nameof(TablesConfigurationDialog_TableInfoButtonItemClick_Line);
        internal static string DialogTitle_Format => nameof(DialogTitle_Format);
        internal static string TablesConfigurationDialog_SelectTable_Title => nameof(TablesConfigurationDialog_SelectTable_Title);
        internal static string TablesConfigurationDialog_OneOfTablesToExportIsReadOnly => nameof(TablesConfigurationDialog_OneOfTablesToExportIsReadOnly);
        internal static string TablesConfigurationDialog_ImportTemplates_Error_Title => nameof(TablesConfigurationDialog_ImportTemplates_Error_Title);
        internal static string ConfigurationReportingMenu_ClearReportingCache_Done_Message => nameof(ConfigurationReportingMenu_ClearReportingCache_Done_Message);
    }
}
