/*
 * Holds the designer state of a dockable Revit panel for browsing families. This part declares a
 * semicolon constant and private fields for the panel's DevExpress and WinForms controls. The
 * controls include a tab pane with a card page and a grid page, a GridControl with a GridView, and
 * a second GridControl with a TileView. There are checked combo boxes with labels for library,
 * manufacturer, category and subcategory, check buttons for grouping and for all, favorites or
 * recent, and a hyperlink label named for resetting grouping.
 */
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Tile;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Autodesk.Revit.UI;
using DevExpress.XtraGrid.Views.Grid;

using System.Collections.Concurrent;

namespace alleBex.Core.Revit.FamilyBrowser
{
    internal partial class FamilyBrowserControl : RevitDockablePanelBase
    {
        #region Constants 
        /// <summary>
        /// Being const, the semicolon is compiled into each use in this assembly, so any text split
        /// or joined on it must use this same character at both ends.
        /// </summary>
        const char SelectionSeparatorChar = ';';
        #endregion
        #region Design 
        /// <summary>
        /// Has no access modifier, so it is private like the other fields; its IContainer type lets
        /// the components it holds be disposed together.
        /// </summary>
        System.ComponentModel.IContainer components;

        private PicturePanelControl LogoGraphic;
        private DevExpress.Utils.ToolTipController ToolTipController;
        private DevExpress.XtraEditors.LabelControl ToggleFavoriteLabelControl;
        private DevExpress.XtraBars.Navigation.TabPane ViewTabPane;
        private DevExpress.XtraBars.Navigation.TabNavigationPage ViewTabPaneCardPage;
        private DevExpress.XtraBars.Navigation.TabNavigationPage ViewTabPaneGridPage;
        private DevExpress.XtraGrid.GridControl ContentGridViewControl;
        private DevExpress.XtraGrid.Views.Grid.GridView ContentGridView;
        private DevExpress.XtraGrid.Columns.GridColumn GridViewFamilyColumn;
        private DevExpress.XtraGrid.Columns.GridColumn GridViewManufacturerColumn;
        private DevExpress.XtraGrid.Columns.GridColumn GridViewModelColumn;
        private DevExpress.XtraGrid.Columns.GridColumn GridViewPathColumn;
        private DevExpress.XtraGrid.Columns.GridColumn GridViewLibraryColumn;
        private DevExpress.XtraGrid.Columns.GridColumn GridViewCategoryColumn;
        private DevExpress.XtraGrid.Columns.GridColumn GridViewSubCategoryColumn;
        private DevExpress.XtraGrid.Columns.GridColumn GridViewDescColumn;
        /// <summary>
        /// These grouping buttons are CheckButtons, so each keeps a checked state and acts as an
        /// on/off toggle rather than a one-shot click.
        /// </summary>
        private DevExpress.XtraEditors.CheckButton SubCategoryGroupCheckButton;
        private DevExpress.XtraEditors.CheckButton CategoryGroupCheckButton;
        private DevExpress.XtraEditors.CheckButton LibraryGroupCheckButton;
        /// <summary>
        /// A CheckedComboBoxEdit lets several items be checked at once, so one filter can hold more
        /// than one value.
        /// </summary>
        private DevExpress.XtraEditors.CheckedComboBoxEdit LibraryCheckedComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl LibraryLabelControl;
        private DevExpress.XtraEditors.CheckButton ManufacturerGroupCheckButton;
        private DevExpress.XtraEditors.GroupControl ContentGroupControl;
        private DevExpress.XtraGrid.GridControl ContentTileGridControl;
        private DevExpress.XtraGrid.Views.Tile.TileView ContentTileView;
        /// <summary>
        /// The tile view has separate library-name and image columns; the grid has a Library column
        /// and no image column.
        /// </summary>
        private DevExpress.XtraGrid.Columns.TileViewColumn LibraryNameColumn;
        private DevExpress.XtraGrid.Columns.TileViewColumn ImageColumn;
        private DevExpress.XtraGrid.Columns.TileViewColumn FamilyColumn;
        private DevExpress.XtraGrid.Columns.TileViewColumn DescriptionColumn;
        private DevExpress.XtraGrid.Columns.TileViewColumn ManufacturerColumn;
        private DevExpress.XtraGrid.Columns.TileViewColumn ModelColumn;
        private DevExpress.XtraGrid.Columns.TileViewColumn CategoryColumn;
        private DevExpress.XtraGrid.Columns.TileViewColumn SubCategoryColumn;

        private DevExpress.XtraEditors.CheckedComboBoxEdit ManufacturerCheckedComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl ManufacturerLabelControl;
        private DevExpress.XtraEditors.CheckedComboBoxEdit SubCategoryCheckedComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl SubCategoryLabelControl;
        private DevExpress.XtraEditors.CheckedComboBoxEdit CategoryCheckedComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl CategoryLabelControl;
        /// <summary>
        /// These three are CheckButtons, each with its own checked state; the declarations set no
        /// grouping, so any one-of-three behaviour depends on how they are configured.
        /// </summary>
        private DevExpress.XtraEditors.CheckButton RecentCheckButton;
        private DevExpress.XtraEditors.CheckButton FavoritesCheckButton;
        private DevExpress.XtraEditors.CheckButton AllCheckButton;
        /// <summary>
        /// Hardware finish, size and type, and the hot key column after them, exist only in the
        /// grid view, with no tile column to match.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn GridViewHardwareFinishColumn;
        private DevExpress.XtraGrid.Columns.GridColumn GridViewHardwareSizeColumn;
        private DevExpress.XtraGrid.Columns.GridColumn GridViewHardwareTypeColumn;
        private DevExpress.XtraGrid.Columns.GridColumn GridViewHotKeyColumn;
        private DevExpress.XtraEditors.HyperlinkLabelControl ResetGroupingHyperlinkLabelControl;
        /// <summary>
        /// Five generic custom columns in the grid, matched by five tile columns further down.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn GridViewCustom1Column;
        private DevExpress.XtraGrid.Columns.GridColumn GridViewCustom2Column;
        private DevExpress.XtraGrid.Columns.GridColumn GridViewCustom3Column;
        private DevExpress.XtraGrid.Columns.GridColumn GridViewCustom4Column;
        private DevExpress.XtraGrid.Columns.GridColumn GridViewCustom5Column;

        /// <summary>
        /// Tile counterparts of the five grid custom columns, so adding another custom field means
        /// declaring a column in both views.
        /// </summary>
        private DevExpress.XtraGrid.Columns.TileViewColumn Custom1Column;
        private DevExpress.XtraGrid.Columns.TileViewColumn Custom2Column;
        private DevExpress.XtraGrid.Columns.TileViewColumn Custom3Column;
        private DevExpress.XtraGrid.Columns.TileViewColumn Custom4Column;
        private DevExpress.XtraGrid.Columns.TileViewColumn Custom5Column;
        #endregion
    }
}
