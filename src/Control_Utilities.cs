using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace alleBex
{
    /// <summary>
    /// Set-up of grid controls.
    /// </summary>
    internal static class Control_Utilities
    {
        /// <summary>
        /// Makes the view the grid's main view.
        /// </summary>
        internal static void LoadGridControl(GridControl gridControl, GridView gridView)
        {
            gridControl.MainView = gridView;
            gridView.GridControl = gridControl;
        }

        internal static void GridViewAllowCellMerge(GridView gridView, bool allowCellMerge)
        {
            gridView.OptionsView.AllowCellMerge = allowCellMerge;
        }
    }
}
