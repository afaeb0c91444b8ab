using System;
using System.Drawing;
using System.Linq;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace alleBex
{
    internal partial class ColumnGridBinder<T> where T : new()
    {
        public ColumnGridBinder<T> Bind() => ConfigureView();

        /// <summary>
        /// A cell cannot be edited when its column is a status column or is read-only, or when its
        /// row is read-only.
        /// </summary>
        private bool IsReadOnly(GridColumn column, T item)
            => column != null && (IsStatusColumn(column) || column.OptionsColumn.ReadOnly) || IsItemReadOnly(item);

        private bool IsRowLocked(GridColumn column, T item) => IsReadOnly(column, item);

        private bool IsDuplicateCandidate(T item) => item != null;

        /// <summary>
        /// Status columns are left out of exported tables.
        /// </summary>
        private bool IsExportColumn(GridColumn column) => !IsStatusColumn(column);

        /// <summary>
        /// A lookup column shows a text other than its value.
        /// </summary>
        private bool HasDisplayTitle(GridColumn column) => column.ColumnEdit is RepositoryItemLookUpEditBase;

        /// <summary>
        /// Colours the status columns, or the whole row when there are none, by the row's change
        /// state, and greys read-only cells when asked.
        /// </summary>
        private void OnRowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            object row = View.GetRow(e.RowHandle);
            if (row is IStatusProvider statusProvider)
            {
                e.ApplyCellStyle(statusProvider.GetChangeState(), PendingStatusColumn == null ? null : new[] { PendingStatusColumn, ErrorStatusColumn });
            }
            if (DimReadOnlyColumnsValue && row is T item && IsReadOnly(e.Column, item))
            {
                e.Appearance.ForeColor = SystemColors.GrayText;
            }
        }

        /// <summary>
        /// A grid that keeps grid states but has no grid-state button on its navigator still gets
        /// its saved layout when its form or pane is shown.
        /// </summary>
        private void EnableGridStates()
        {
            if (HasGridStates && View is GridView
                && !Grid.EmbeddedNavigator.Buttons.CustomButtons.Any(button => Equals(button.Tag, ElementButtons.GridStates)))
            {
                GridStateButtonAction(null);
            }
        }

        /// <summary>
        /// In a dockable pane the rows are exported from Revit's external event.
        /// </summary>
        private void ExportGridToProcessorWhileInDocPane()
        {
            PaneRegistrar.Instance.Enqueue(ToDataTableButton.Hint, ExportSelectedTables);
        }

        /// <summary>
        /// Leaving the grid ends the edit of the focused row, so the change reaches its item.
        /// </summary>
        private void LBVC_Leave(object sender, EventArgs e)
        {
            View.CloseEditor();
            View.UpdateCurrentRow();
        }
    }
}
