/*
 * Sets up the family browser panel. It loads every catalog entry, drops those with an empty
 * library name and logs a warning with their count, then stores the rest as a shared read-only
 * list. A copy of that list is bound to a grid control that is shown both as a vertical tile list
 * and as a grid view. Columns in both views are mapped to entry properties and grouped by
 * category. Each view gets a find panel that stays visible, and the views are wired to mouse, edit
 * and tooltip handlers.
 */
using Autodesk.Revit.DB;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Layout.Events;
using DevExpress.XtraGrid.Views.Tile;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FCL = alleBex.Core.Library.FamilyCatalogsLibrary;
namespace alleBex.Core.Revit.FamilyBrowser
{
    internal partial class FamilyBrowserControl : RevitDockablePanelBase
    {
        public FamilyBrowserControl()
        {
            // Must run first, because the designer code creates every view, column and controller
            // that the later steps use.
            InitializeComponent();

            // view mode
            ContentTileView.OptionsTiles.LayoutMode = TileViewLayoutMode.List;
            ContentTileView.OptionsTiles.Orientation = System.Windows.Forms.Orientation.Vertical;

            // The entries are copied into a list so that RemoveAll can filter them in place and
            // return how many it removed.
            var testList = ContentCatalog.EnumerateContentItems().ToList();

            // For example, if 3 of 500 entries have an empty LibraryName, 497 remain and the
            // warning reports 3.
            var libraryErrors = testList.RemoveAll(x => x.LibraryName == "");

            if (libraryErrors > 0)
            {
                var message = $@"The Library Name column is missing a library name on {libraryErrors} families in the database.";

                Logger.Warn(message, $"{new TransactionLabels().DialogStyle}");
            }

            // The filtered entries are published as a read-only list on the static library class,
            // where other code reads them.
            FCL.EquipmentData = testList.AsReadOnly();

            // The grid is bound to a new BindingList built from a copy of EquipmentData, so adding
            // or removing rows in the grid leaves the published list unchanged.
            ContentGridViewControl.DataSource = new System.ComponentModel.BindingList<FamilyEntry>(FCL.EquipmentData.ToList());

            InitializeControls();

            // Both the tile-view columns and the grid-view columns are mapped to FamilyEntry
            // properties, so one binder serves both views; some properties, such as CategoryId,
            // feed two columns.
            GridBinder.Create<FamilyEntry>(ContentGridView)
                .WithColumn(LibraryNameColumn, x => x.LibraryName)
                .WithColumn(ImageColumn, x => x.Image)
                .WithColumn(FamilyColumn, x => x.Name)
                .WithColumn(DescriptionColumn, x => x.TypeDisplay)
                .WithColumn(ManufacturerColumn, x => x.Manufacturer)
                .WithColumn(ModelColumn, x => x.Model)
                .WithColumn(CategoryColumn, x => x.CategoryId)
                .WithColumn(SubCategoryColumn, x => x.SubCategoryId)
                .WithColumn(Custom1Column, x => x.Custom1)
                .WithColumn(Custom2Column, x => x.Custom2)
                .WithColumn(Custom3Column, x => x.Custom3)
                .WithColumn(Custom4Column, x => x.Custom4)
                .WithColumn(Custom5Column, x => x.Custom5)
                .WithColumn(GridViewCategoryColumn, x => x.CategoryId)
                .WithColumn(GridViewSubCategoryColumn, x => x.SubCategoryId)
                .WithColumn(GridViewFamilyColumn, x => x.Name)
                .WithColumn(GridViewManufacturerColumn, x => x.Manufacturer)
                .WithColumn(GridViewLibraryColumn, x => x.LibraryName)
                .WithColumn(GridViewDescColumn, x => x.TypeDisplay)
                .WithColumn(GridViewModelColumn, x => x.Model)
                .WithColumn(GridViewPathColumn, x => x.FilePath)
                .WithColumn(GridViewHardwareFinishColumn, x => x.HardwareFinish)
                .WithColumn(GridViewHardwareSizeColumn, x => x.HardwareSize)
                .WithColumn(GridViewHardwareTypeColumn, x => x.HardwareType)
                .WithColumn(GridViewHotKeyColumn, x => x.HotKey)
                .WithColumn(GridViewCustom1Column, x => x.Custom1)
                .WithColumn(GridViewCustom2Column, x => x.Custom2)
                .WithColumn(GridViewCustom3Column, x => x.Custom3)
                .WithColumn(GridViewCustom4Column, x => x.Custom4)
                .WithColumn(GridViewCustom5Column, x => x.Custom5)
                .Bind();

            // Each grid custom column stores the matching custom property setting in its Tag, one
            // setting per column.
            GridViewCustom1Column.Tag = FCL.Current.Settings.CustomProperty1;
            GridViewCustom2Column.Tag = FCL.Current.Settings.CustomProperty2;
            GridViewCustom3Column.Tag = FCL.Current.Settings.CustomProperty3;
            GridViewCustom4Column.Tag = FCL.Current.Settings.CustomProperty4;
            GridViewCustom5Column.Tag = FCL.Current.Settings.CustomProperty5;


            // The tile view groups its tiles by category, and the grid view does the same through
            // its own category column.
            ContentTileView.ColumnSet.GroupColumn = CategoryColumn;
            GridViewCategoryColumn.Group();

            // Each column except the hot key column gets the current visible count as its index,
            // which appends it at the end. Visible order therefore follows the order of the
            // Columns collection, and the hot key column keeps its designer visibility.
            ContentGridView.Columns.AsEnumerable().Except(GridViewHotKeyColumn.Yield()).ForEach(x => x.VisibleIndex = x.View.VisibleColumns.Count);

            ContentTileView.OptionsFind.AlwaysVisible = true;
            ContentTileView.ShowFindPanel();
            // The grid view's find panel is placed in the panel area and, like the tile view's,
            // stays shown.
            ContentGridView.OptionsFind.FindPanelLocation = GridFindPanelLocation.Panel;
            ContentGridView.OptionsFind.AlwaysVisible = true;
            ContentGridView.ShowFindPanel();

            // Both views share one mouse-down handler; cell edits are handled only for the grid
            // view.
            ContentTileView.MouseDown += new MouseEventHandler(OnContentMouseDown);
            ContentGridView.MouseDown += new MouseEventHandler(OnContentMouseDown);
            ContentGridView.CellValueChanged += new CellValueChangedEventHandler(OnCellValueChanged);
            ToolTipController.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(OnToolTipRequested);

            foreach (var checkButton in this.GetRecursiveControls<CheckButton>())
            {
                checkButton.CheckedChanged += (sender, args) =>
                {
                    CheckButton button = (CheckButton)sender;
                };
            }

            foreach (var checkButton in this.GetRecursiveControls<CheckButton>())
            {
                checkButton.CheckedChanged += (sender, args) =>
                {
                    CheckButton button = (CheckButton)sender;
                };
            }

        }
    }
}
