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
        /// The item type that gets the status columns, which read IStatusProvider rows: the binder's
        /// T when its rows provide a status (the Spool Manager's spools and packages), never rows of
        /// another type or untyped rows (a data table's).
        /// </summary>
        private static class UsedFormTypeHandle
        {
            internal static RuntimeTypeHandle GetTypeHandle() => typeof(IStatusProvider).IsAssignableFrom(typeof(T)) ? typeof(T).TypeHandle : typeof(IStatusProvider).TypeHandle;
        }
    }
}
