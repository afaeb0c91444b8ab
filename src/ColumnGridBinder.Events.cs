/*
 * Event handlers and fluent setup for a grid binder whose rows are of type T. Each grid column
 * maps to a binding record that ResolveColumnInfo creates on first use, and sorting, unbound data,
 * editor choice and renumbering all read that record. Columns marked as sequences are kept
 * numbered from 1 upward. An edited sequence cell triggers a renumbering of every row, and an item
 * added to the bound list gets the highest existing number plus one. Columns with units sort by
 * the number parsed from their display text, and the With methods return the same binder so calls
 * can be chained.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using Autodesk.Revit.DB;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace alleBex
{
    internal partial class ColumnGridBinder<T> where T : new()

    {
        #region Public Constructor, Methods & Properties

        /// <summary>
        /// Compares two cells by the numbers parsed from their display text under the column's
        /// units and the resource document, not as text.
        /// </summary>
        private void CompareCustomColumn(object sender, CustomColumnSortEventArgs e)
        {
            var metadata = ResolveColumnInfo(e.Column);

            var units = metadata.Units;

            // Columns without units are left to the grid's default sort.
            if (units == null) return;

            var document = ResourceSource.Document;

            var value1 = e.Value1;
            var unit1 = value1 == null
                ? (double?)null
                : RevitExtensions.ParseDisplayValue(value1.ToString(), document, units.Value);

            var value2 = e.Value2;
            var unit2 = value2 == null
                ? (double?)null
                : RevitExtensions.ParseDisplayValue(value2.ToString(), document, units.Value);

            // If either side is null or parses to null, Handled stays false and the grid compares
            // the raw values itself.
            if (unit1 == null || unit2 == null) return;

            e.Result = Comparer.Default.Compare(unit1, unit2);

            e.Handled = true;
        }

        /// <summary>
        /// After a sequence cell is edited, rewrites the column so that values run 1, 2, 3 and so
        /// on in the new order.
        /// </summary>
        private void OnCellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (View.GetRow(e.RowHandle) is not T) return;

            var metadata = ResolveColumnInfo(e.Column);

            if (metadata.IsSequence is false) return;

            View.BeginUpdate();

            var rows = new List<(int rowHandle, int value, object item)>();

            var handle = 0;
            while (View.IsValidRowHandle(handle))
            {
                // The cast assumes every row holds an int in a sequence column.
                var cellValue = (int)View.GetRowCellValue(handle, e.Column);
                rows.Add((handle, cellValue, View.GetRow(handle)));
                handle++;
            }

            var number = 1;

            // Among equal values the edited row comes first, so it takes the number it was given.
            // For example, with A=1, B=2, C=3, setting C to 2 gives the order A, C, B, and B is
            // rewritten to 3.
            var orderedRows = rows
                .OrderBy(x => x.value)
                .ThenBy(x => x.rowHandle == e.RowHandle ? 0 : 1);

            foreach (var (rowHandle, value, item) in orderedRows)
            {
                var current = number;
                number++;

                if (value == current) continue;

                // A read-only row keeps its value, and the number is taken back so the next
                // writable row receives it.
                if (IsReadOnly(metadata.Column, (T)item))
                    number--;
                else
                    View.SetRowCellValue(rowHandle, e.Column, current);
            }

            View.EndUpdate();
        }


        /// <summary>
        /// Gives each newly added item the next number in every sequence column.
        /// </summary>
        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType is not ListChangedType.ItemAdded) return;

            var source = (BindingList<T>)sender;

            var sourceObjType = typeof(T);

            var columns = Columns
                .Where(x => x.Value.IsSequence);

            foreach (var (column, metadata) in columns)
            {
                var property = sourceObjType.GetProperty(column.FieldName);

                // The new item is excluded from the maximum, and an empty remainder counts as 0,
                // so the first item gets 1. The value comes from the column's getter when it has
                // one, otherwise from the property named by the field.
                var rowHandle = QueryHelpers.WithIndex(source)
                    .Where(x => x.Key != e.NewIndex)
                    .Select(x => metadata.Getter != null ? metadata.Getter(x.Value) : property.GetValue(x.Value))
                    .Cast<int>()
                    .DefaultIfEmpty(0)
                    .Max() + 1;

                if (metadata.Setter != null) metadata.Setter(
                    source[e.NewIndex],
                    rowHandle
                    );
                else property.SetValue(
                        source[e.NewIndex],
                        rowHandle
                    );
            }
        }

        /// <summary>
        /// The binding record is created on the first request and returned for every later request
        /// for that column.
        /// </summary>
        private ColumnBinding ResolveColumnInfo(GridColumn column) =>
            Columns.GetOrAdd(column, x => new ColumnBinding(x));

        /// <summary>
        /// Keeps the focused row selected after the data source changes.
        /// </summary>
        private void OnDataSourceChangedSelectRow(object sender, EventArgs e)
        {
            View.SelectRow(View.FocusedRowHandle);
        }

        /// <summary>
        /// Routes unbound column reads and writes through the binding's getter and setter. Writes
        /// are dropped while the column's ReadOnly option is set.
        /// </summary>
        private void OnCustomColumnData(object sender, CustomColumnDataEventArgs e)
        {
            var value = e.Row;

            if (value is T eObj)
            {
                var metadata = ResolveColumnInfo(e.Column);

                if (e.IsGetData && metadata.Getter != null)
                {
                    e.Value = metadata.Getter(eObj);
                    return;
                }

                if (e.IsSetData && !metadata.Column.OptionsColumn.ReadOnly && metadata.Setter != null)
                    metadata.Setter(eObj, e.Value);
            }

        }

        private void OnCustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            var value = View.GetRow(e.RowHandle);

            if (value is T editorObj)
            {
                // Read-only and the custom editor are both taken from the event's column and row.
                if (!IsReadOnly(e.Column, editorObj))
                {
                    var metadata = ResolveColumnInfo(e.Column);

                    // With no editor factory, the grid keeps its default editor.
                    if (metadata.ColumnEdit != null)
                        e.RepositoryItem = metadata.ColumnEdit(editorObj);
                }
                else e.RepositoryItem = RepositoryItemHolder.RepositoryItem;
            }
        }


        public ColumnGridBinder<T> WithStatusColumns()
        {
            var defaultColumns = new[] { PendingStatusColumn, ErrorStatusColumn };

            // Applies FocusColumn to both the pending status column and the error status column.
            QueryHelpers.ForEach(defaultColumns, FocusColumn);

            return this;
        }

        public ColumnGridBinder<T> WithDimReadOnlyColumns()
        {
            DimReadOnlyColumnsValue = true;
            return this;
        }

        public ColumnGridBinder<T> WithItemReadOnlyPredicate(Func<T, bool> itemReadOnlyPredicate)
        {
            ItemReadOnlyPredicate = itemReadOnlyPredicate;

            return this;
        }

        #endregion

        /// <summary>
        /// Binds a column to the property named in the expression and hands the remaining options
        /// to ApplyBinding.
        /// </summary>
        public ColumnGridBinder<T> WithColumn<TResult>
        (
            GridColumn column,
            Expression<Func<T, TResult>> delegateExpr,
            Func<T, RepositoryItem> columnEdit = null,
            bool isReadOnly = false,
            bool isHidden = false,
            bool addSetter = false,
            bool addGetter = false,
            StorageType? revitType = null,
            ParameterSpec? sensorType = null,
            UnitSettings? forgeTypedId = null)
        {
            var columnType = ResolveColumnInfo(column);

            var (propertyInfo, _, _) = GridBinder.GetAccessors(delegateExpr);

            // The grid looks up cell values by this name, so the expression must point at a
            // property.
            column.FieldName = propertyInfo.Name;

            return ApplyBinding(columnType, columnEdit, isReadOnly, isHidden, addSetter, addGetter, revitType, sensorType,
                forgeTypedId);
        }
    }
}
