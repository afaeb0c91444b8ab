// Stand-in of DevExpress WinForms (skeleton) for building and running alleBex without DevExpress.

namespace DevExpress.Utils
{
}

namespace DevExpress.Utils.Menu
{
}

namespace DevExpress.Data
{
}

namespace DevExpress.LookAndFeel
{
}

namespace DevExpress.Skins
{
}

namespace DevExpress.XtraEditors
{
}

namespace DevExpress.XtraEditors.TableLayout
{
}

namespace DevExpress.XtraEditors.Mask
{
}

namespace DevExpress.XtraEditors.Controls
{
}

namespace DevExpress.XtraEditors.Repository
{
}

namespace DevExpress.XtraEditors.Registrator
{
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public class DXErrorProvider : System.ComponentModel.Component
    {
    }
}

namespace DevExpress.XtraEditors.ViewInfo
{
}

namespace DevExpress.XtraEditors.Drawing
{
}

namespace DevExpress.XtraPrinting
{
}

namespace DevExpress.XtraGrid
{
}

namespace DevExpress.XtraGrid.Columns
{
    public class LayoutViewColumn : GridColumn
    {
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
}

namespace DevExpress.XtraGrid.Views.Grid
{
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class BandedGridView : DevExpress.XtraGrid.Views.Grid.GridView
    {
    }

    public class BandedGridColumn : DevExpress.XtraGrid.Columns.GridColumn
    {
    }

    public class GridBand
    {
    }
}

namespace DevExpress.XtraGrid.Views.Layout
{
    public class LayoutView : DevExpress.XtraGrid.Views.Base.ColumnView
    {
    }
}

namespace DevExpress.XtraGrid.Views.Tile
{
    public class TileView : DevExpress.XtraGrid.Views.Base.ColumnView
    {
    }

    public class TileViewItemElement
    {
    }

    public enum TileViewLayoutMode
    {
    }
}

namespace DevExpress.XtraGrid.Menu
{
}

namespace DevExpress.XtraGrid.Localization
{
}

namespace DevExpress.XtraTab
{
}

namespace DevExpress.XtraBars
{
}

namespace DevExpress.XtraBars.Navigation
{
}

namespace DevExpress.XtraBars.Alerter
{
}

namespace DevExpress.XtraTreeList
{
    public class TreeList : System.Windows.Forms.TreeView
    {
    }

    public enum DefaultNodeCheckBoxStyle
    {
    }

    public enum ShowFilterPanelMode
    {
    }

    public enum ShowButtonModeEnum
    {
    }

    public class GetCustomNodeCellEditEventArgs : System.EventArgs
    {
    }

    public class AfterDropNodeEventArgs : System.EventArgs
    {
    }

    public class GetNodeDisplayValueEventArgs : System.EventArgs
    {
    }

    public class FilterPopupExcelPrepareTemplateEventArgs : System.EventArgs
    {
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode
    {
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListColumn
    {
    }
}

namespace DevExpress.XtraVerticalGrid
{
    public class VGridControl : System.Windows.Forms.Control
    {
    }
}

namespace DevExpress.XtraVerticalGrid.Rows
{
    public class BaseRow
    {
    }

    public class EditorRow : BaseRow
    {
    }

    public class CategoryRow : BaseRow
    {
    }
}

namespace DevExpress.XtraVerticalGrid.Events
{
    public class RowChangedEventArgs : System.EventArgs
    {
    }

    public enum RowChangeTypeEnum
    {
    }
}

namespace DevExpress.XtraReports.Expressions
{
    public class ReportCustomFunctionOperatorBase
    {
    }
}
