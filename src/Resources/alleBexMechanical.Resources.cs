// Stands in for the missing resource file: each text returns its own name.
namespace alleBexMechanical
{
    internal static class Resources
    {
        internal static string ElementSyncToRevit => nameof(ElementSyncToRevit);
        /// <summary>
        /// This filter holds no "|", so assigning it to FileDialog.Filter throws ArgumentException;
        /// the filter needs description|pattern pairs.
        /// </summary>
        internal static string ExportImportFileFilter => nameof(ExportImportFileFilter);
        internal static string ColorizerExportImportFilter => nameof(ColorizerExportImportFilter);
        internal static string MacroExportImportFilter => nameof(MacroExportImportFilter);
        internal static string ParameterSyncExportImportFilter => nameof(ParameterSyncExportImportFilter);
        internal static string WorksetExportImportFilter => nameof(WorksetExportImportFilter);
        internal static string ParameterSyncRulesDataEmpty => nameof(ParameterSyncRulesDataEmpty);
    }
}
