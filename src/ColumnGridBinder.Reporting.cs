using System;
using DevExpress.XtraGrid.Columns;

namespace alleBex
{
    internal partial class ColumnGridBinder<T> where T : new()
    {
        /// <summary>
        /// Binds a column through a getter and setter under the column's own field name.
        /// </summary>
        public ColumnGridBinder<T> BindProperty<TValue>(GridColumn column, Func<T, TValue> getter, Action<T, TValue> setter)
        {
            return BindProperty(column, getter, setter, column.FieldName);
        }
    }
}
