using System;
using DevExpress.XtraGrid.Columns;

namespace alleBex
{
    internal partial class ColumnGridBinder<T> where T : new()
    {
        /// <summary>
        /// Binds a read-only column through a getter under the column's own field name, formatted
        /// with the unit settings when they are given.
        /// </summary>
        public ColumnGridBinder<T> BindProperty<TValue>(GridColumn column, Func<T, TValue> getter, UnitSettings? unit = null)
        {
            return BindProperty(column, getter, null, column.FieldName, null, true, unit: unit);
        }
    }
}
