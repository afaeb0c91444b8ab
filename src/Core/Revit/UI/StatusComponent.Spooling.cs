using System.Linq;
using DevExpress.XtraGrid.Views.Grid;

namespace alleBex.Core.Revit.UI
{
    internal partial class StatusComponent
    {
        /// <summary>
        /// Fills the status editor with the names of the statuses in the binding source and paints
        /// the status cells of the given grid view too.
        /// </summary>
        public void SetSpoolStatusRepositoryComboBoxITems(GridView gridView)
        {
            SourceRepositoryItemComboBox.Items.Clear();
            object[] names = (SourceBindingSource?.List)?.OfType<StatusDefinition>().Select(x => x.Name).ToArray() ?? new object[0];
            SourceRepositoryItemComboBox.Items.AddRange(names);
            gridView.RowCellStyle += OnRowCellStyle;
        }
    }
}
