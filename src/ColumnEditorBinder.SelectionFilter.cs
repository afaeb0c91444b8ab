using DevExpress.XtraGrid.Views.Grid;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    internal static partial class ColumnEditorBinder
    {
        /// <summary>
        /// The row objects of the selected rows; group rows and rows of another type are left out.
        /// </summary>
        public static IEnumerable<T> GetSelectedRows<T>(this GridView thisGridView) where T : class
        {
            return thisGridView.GetSelectedRows()
                .Where(rowHandle => !thisGridView.IsGroupRow(rowHandle))
                .Select(rowHandle => thisGridView.GetRow(rowHandle) as T)
                .Where(row => row != null)
                .ToArray();
        }

        /// <summary>
        /// The grid's row count with the selected part of it, e.g. "2 / 15".
        /// </summary>
        public static string GetSummary(GridView thisGridView)
        {
            return string.Concat(thisGridView.GetSelectedRows().Length, " / ", thisGridView.RowCount);
        }
    }
}
