// Stand-in of DevExpress WinForms (banded, layout and tile views of the grid) for building and running alleBex without DevExpress.

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.TableLayout;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Tile.ViewInfo;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    /// <summary>
    /// A column of a banded view, shown in the band that holds it.
    /// </summary>
    public class BandedGridColumn : GridColumn
    {
        public new BandedGridView View => (BandedGridView)base.View;

        internal GridBand OwnerBand { get; set; }

        public int RowIndex { get; set; }
    }

    public class BandedGridColumnCollection : Collection<BandedGridColumn>
    {
        private readonly GridBand band;

        internal BandedGridColumnCollection(GridBand band)
        {
            this.band = band;
        }

        protected override void InsertItem(int index, BandedGridColumn item)
        {
            item.OwnerBand?.Columns.Remove(item);
            item.OwnerBand = band;
            base.InsertItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            this[index].OwnerBand = null;
            base.RemoveItem(index);
        }
    }

    /// <summary>
    /// A caption over a group of columns.
    /// </summary>
    public class GridBand
    {
        public GridBand()
        {
            Columns = new BandedGridColumnCollection(this);
        }

        public string Name { get; set; }

        public string Caption { get; set; } = string.Empty;

        public int Width { get; set; }

        public int VisibleIndex { get; set; }

        public bool Visible { get; set; } = true;

        public BandedGridColumnCollection Columns { get; }

        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
    }

    public class GridBandCollection : ItemCollection<GridBand>
    {
        public GridBand AddBand(string caption)
        {
            GridBand band = new GridBand { Caption = caption };
            Add(band);
            return band;
        }
    }

    /// <summary>
    /// A grid view whose columns stand in bands; the rows are shown as in a grid view.
    /// </summary>
    public class BandedGridView : GridView
    {
        public BandedGridView()
        {
        }

        public BandedGridView(GridControl gridControl)
            : base(gridControl)
        {
        }

        public GridBandCollection Bands { get; } = new GridBandCollection();

        internal override GridColumn CreateColumn()
        {
            return new BandedGridColumn();
        }
    }
}

namespace DevExpress.XtraGrid.Views.Layout
{
    /// <summary>
    /// A view of cards; the rows are shown as in a grid.
    /// </summary>
    public class LayoutView : ColumnView
    {
    }
}

namespace DevExpress.XtraGrid.Views.Layout.ViewInfo
{
    internal static class NamespaceDoc
    {
    }
}

namespace DevExpress.XtraGrid.Views.Layout.Events
{
    internal static class NamespaceDoc
    {
    }
}

namespace DevExpress.XtraEditors
{
    public enum TileControlHitTest
    {
        None,
        Item,
        Group,
        ItemElement
    }

    public enum ImageLocation
    {
        Default,
        TopLeft,
        TopCenter,
        TopRight,
        MiddleLeft,
        MiddleCenter,
        MiddleRight,
        BottomLeft,
        BottomCenter,
        BottomRight
    }
}

namespace DevExpress.XtraGrid.Views.Tile
{
    public enum TileViewLayoutMode
    {
        Default,
        List,
        Kanban
    }

    public class TileViewElementImageOptions : ImageOptions
    {
        public new TileItemContentAlignment ImageAlignment { get; set; }

        public new TileItemImageScaleMode ImageScaleMode { get; set; }
    }

    /// <summary>
    /// A part of a tile: the value of a column placed in a cell of the tile's table.
    /// </summary>
    public class TileViewItemElement
    {
        public GridColumn Column { get; set; }

        public string Text { get; set; }

        public int ColumnIndex { get; set; }

        public int RowIndex { get; set; }

        public TileItemContentAlignment TextAlignment { get; set; }

        public StateAppearances Appearance { get; } = new StateAppearances();

        public TileViewElementImageOptions ImageOptions { get; } = new TileViewElementImageOptions();
    }

    public class TileViewItemElementCollection : Collection<TileViewItemElement>
    {
    }

    public class TileViewColumns
    {
        public GridColumn GroupColumn { get; set; }
    }

    public class TileViewOptionsTiles
    {
        public bool HighlightFocusedTileOnGridLoad { get; set; }

        public int IndentBetweenGroups { get; set; }

        public int IndentBetweenItems { get; set; }

        public Padding ItemPadding { get; set; }

        public Size ItemSize { get; set; }

        public Padding Padding { get; set; }

        public int RowCount { get; set; }

        public TileViewLayoutMode LayoutMode { get; set; }

        public Orientation Orientation { get; set; }
    }

    /// <summary>
    /// A view of tiles built from TileTemplate; the stand-in shows the rows as in a grid, and a
    /// hit on a row is a hit on its tile, whose elements carry the texts of their columns.
    /// </summary>
    public class TileView : ColumnView
    {
        public TileViewItemElementCollection TileTemplate { get; } = new TileViewItemElementCollection();

        public Collection<TableColumnDefinition> TileColumns { get; } = new Collection<TableColumnDefinition>();

        public Collection<TableRowDefinition> TileRows { get; } = new Collection<TableRowDefinition>();

        public Collection<TableSpan> TileSpans { get; } = new Collection<TableSpan>();

        public TileViewColumns ColumnSet { get; } = new TileViewColumns();

        public TileViewOptionsTiles OptionsTiles { get; } = new TileViewOptionsTiles();

        public TileViewHitInfo CalcHitInfo(Point point)
        {
            Grid.ViewInfo.GridHitInfo gridHit = CalcHitInfoCore(point);
            TileViewHitInfo info = new TileViewHitInfo { RowHandle = gridHit.RowHandle };
            if (gridHit.InRow)
            {
                info.HitTest = TileControlHitTest.Item;
                TileViewItemInfo item = new TileViewItemInfo();
                foreach (TileViewItemElement element in TileTemplate)
                {
                    string text = element.Column == null ? element.Text : GetRowCellDisplayText(gridHit.RowHandle, element.Column);
                    item.Elements.Add(new TileItemElementViewInfo(element, text));
                }
                info.ItemInfo = item;
            }
            return info;
        }
    }
}

namespace DevExpress.XtraGrid.Views.Tile.ViewInfo
{
    /// <summary>
    /// The hit kinds of a tile view; they are those of the tile control.
    /// </summary>
    public static class TileViewHitTest
    {
        public const TileControlHitTest None = TileControlHitTest.None;

        public const TileControlHitTest Item = TileControlHitTest.Item;
    }

    public class TileItemElementViewInfo
    {
        public TileItemElementViewInfo(TileViewItemElement element, string text)
        {
            Element = element;
            Text = text;
        }

        public TileViewItemElement Element { get; }

        public string Text { get; }

        public Rectangle TextBounds { get; set; }
    }

    public class TileViewItemInfo
    {
        public List<TileItemElementViewInfo> Elements { get; } = new List<TileItemElementViewInfo>();
    }

    public class TileViewHitInfo
    {
        public int RowHandle { get; set; } = GridControl.InvalidRowHandle;

        public TileControlHitTest HitTest { get; set; }

        public TileViewItemInfo ItemInfo { get; set; }
    }
}
