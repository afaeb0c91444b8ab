using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace alleBex.Core.Revit.Reporting.Forms
{
    /// <summary>
    /// Picks tables among those kept in a directory.
    /// </summary>
    internal static class SelectTableDataDialog
    {
        /// <summary>
        /// The tables named in selectedNames start selected. Null is returned when the dialog is
        /// cancelled or nothing is chosen.
        /// </summary>
        internal static TableInfo[] Show(IWin32Window owner, string directory, string[] selectedNames, bool allowMultipleSelection, bool showRowSelector)
        {
            TableInfo[] tables = TableInfo.ReadTables(directory);
            DataTable data = new DataTable();
            data.Columns.Add(nameof(TableInfo.Name));
            data.Columns.Add(nameof(TableInfo.Description));
            foreach (TableInfo table in tables)
            {
                data.Rows.Add(table.Name, table.Description);
            }
            DataRow[] rows = SelectFromDataTableDialog.SelectRows(owner, UI.Strings.TablesConfigurationDialog_SelectTable_Title, null, data, allowMultipleSelection,
                row => selectedNames.Contains(row[0] as string), showRowSelector);
            return rows.Length == 0 ? null : rows.Select(row => tables[data.Rows.IndexOf(row)]).ToArray();
        }

        /// <summary>
        /// Picks one table among those kept in the data tables directory.
        /// </summary>
        internal static TableInfo[] GetTableInfo(IWin32Window owner)
        {
            return Show(owner, ResourceSource.DataTablesDirectory, System.Array.Empty<string>(), false, true);
        }
    }
}
