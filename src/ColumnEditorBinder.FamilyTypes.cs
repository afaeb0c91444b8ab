using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace alleBex
{
    internal static partial class ColumnEditorBinder
    {
        /// <summary>
        /// Writes the value into the row's cell of the column.
        /// </summary>
        public static void SetCellValue(GridView gridView, int rowHandle, GridColumn column, object value)
        {
            gridView.SetRowCellValue(rowHandle, column, value);
        }
    }
}
