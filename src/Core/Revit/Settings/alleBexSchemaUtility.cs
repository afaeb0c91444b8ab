using Autodesk.Revit.DB;
using alleBex.Core.Revit.Reporting;

using System.Data;
using System.Linq;

namespace alleBex.Core.Revit.Settings
{
    /// <summary>
    /// Keeps a report table among the document's tables, where ReportingApplication.GetTable finds it by name; the
    /// records' JSON that LoadTable gives goes with it as its description.
    /// </summary>
    internal static class alleBexSchemaUtility
    {
        internal static void UpdateExtensibleStorageSchema(Document document, string tableName, string sheetTitle, bool byPassCheckIn, DataTable table, string fieldName)
        {
            TablesConfigurationData tables = document.GetConfiguration<TablesConfigurationData>();
            TableInfo tableInfo = tables.FindTable(tableName);
            if (tableInfo == null)
            {
                tableInfo = new TableInfo() { Name = tableName };
                tables.TableSources = tables.TableSources.Concat(new[] { tableInfo }).ToArray();
            }
            tableInfo.Description = fieldName;
            tableInfo.DataTable = table;
            document.StoreConfigurationData(tables);
        }

        internal static DataTable GetSchemaDefinition(Document document, string tableName, out string fieldName)
        {
            TableInfo tableInfo = document.GetConfiguration<TablesConfigurationData>().FindTable(tableName);
            fieldName = tableInfo?.Description;
            return tableInfo?.DataTable;
        }
    }
}
