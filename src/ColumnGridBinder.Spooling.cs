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

        /// <summary>
        /// The item type of the grid being bound. Every grid that reads the status columns (the
        /// Spool Manager's spools and packages, the data-table pick of untyped rows) binds its own
        /// item type, so the proxy stands for the binder's T.
        /// </summary>
        private static class UsedFormTypeHandle
        {
            internal static RuntimeTypeHandle GetTypeHandle() => typeof(T).TypeHandle;
        }
    }
}
