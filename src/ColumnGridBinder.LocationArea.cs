using System.Collections.Generic;
using DevExpress.XtraGrid.Columns;

namespace alleBex
{
    internal partial class ColumnGridBinder<T> where T : new()
    {
        /// <summary>
        /// Makes the columns of every given set read-only; a null set is skipped.
        /// </summary>
        public ColumnGridBinder<T> SetReadOnlyColumns(params IEnumerable<GridColumn>[] columnSets)
        {
            foreach (IEnumerable<GridColumn> columns in columnSets)
            {
                if (columns == null)
                {
                    continue;
                }
                foreach (GridColumn column in columns)
                {
                    column.OptionsColumn.ReadOnly = true;
                }
            }
            return this;
        }
    }
}
