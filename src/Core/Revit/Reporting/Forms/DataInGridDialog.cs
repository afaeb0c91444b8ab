using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using alleBex.Core.Revit.Integration;

namespace alleBex.Core.Revit.Reporting.Forms
{
    /// <summary>
    /// Shows element data, one row per element unique ID, before it is written.
    /// </summary>
    internal class DataInGridDialog : XtraForm
    {
        private readonly GridControl DataGridControl;
        private readonly GridView DataGridView;

        internal LabelControl InfoLabelControl { get; }

        public DataInGridDialog(Dictionary<string, Dictionary<string, string>> data, bool showSelection)
        {
            InfoLabelControl = new LabelControl { Dock = DockStyle.Top };
            DataGridControl = new GridControl { Dock = DockStyle.Fill };
            DataGridView = new GridView(DataGridControl);
            DataGridControl.MainView = DataGridView;
            // Without multi-select, SelectedIds yields at most one ID.
            DataGridView.OptionsSelection.MultiSelect = showSelection;
            DataGridControl.DataSource = Integration.API.GetAsDataTable(data, Text);
            // The Fill grid is added before the Top label so the label docks first and the grid
            // takes the remaining space.
            Controls.Add(DataGridControl);
            Controls.Add(InfoLabelControl);
        }

        /// <summary>
        /// The unique IDs of the selected rows.
        /// </summary>
        internal string[] SelectedIds => DataGridView.GetSelectedRows()
            .Select(rowHandle => DataGridView.GetRowCellValue(rowHandle, Integration.API.IdColumnName)?.ToString())
            .Where(id => id != null).ToArray();
    }
}
