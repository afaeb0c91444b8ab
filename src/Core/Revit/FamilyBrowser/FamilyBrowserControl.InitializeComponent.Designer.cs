namespace alleBex.Core.Revit.FamilyBrowser
{
    internal partial class FamilyBrowserControl : RevitDockablePanelBase
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FamilyBrowserControl));
            DevExpress.XtraEditors.TableLayout.TableColumnDefinition tableColumnDefinition1 = new DevExpress.XtraEditors.TableLayout.TableColumnDefinition();
            DevExpress.XtraEditors.TableLayout.TableColumnDefinition tableColumnDefinition2 = new DevExpress.XtraEditors.TableLayout.TableColumnDefinition();
            DevExpress.XtraEditors.TableLayout.TableRowDefinition tableRowDefinition1 = new DevExpress.XtraEditors.TableLayout.TableRowDefinition();
            DevExpress.XtraEditors.TableLayout.TableRowDefinition tableRowDefinition2 = new DevExpress.XtraEditors.TableLayout.TableRowDefinition();
            DevExpress.XtraEditors.TableLayout.TableRowDefinition tableRowDefinition3 = new DevExpress.XtraEditors.TableLayout.TableRowDefinition();
            DevExpress.XtraEditors.TableLayout.TableSpan tableSpan1 = new DevExpress.XtraEditors.TableLayout.TableSpan();
            DevExpress.XtraEditors.TableLayout.TableSpan tableSpan2 = new DevExpress.XtraEditors.TableLayout.TableSpan();
            DevExpress.XtraGrid.Views.Tile.TileViewItemElement tileViewItemElement1 = new DevExpress.XtraGrid.Views.Tile.TileViewItemElement();
            DevExpress.XtraGrid.Views.Tile.TileViewItemElement tileViewItemElement2 = new DevExpress.XtraGrid.Views.Tile.TileViewItemElement();
            DevExpress.XtraGrid.Views.Tile.TileViewItemElement tileViewItemElement3 = new DevExpress.XtraGrid.Views.Tile.TileViewItemElement();
            ImageColumn = new DevExpress.XtraGrid.Columns.TileViewColumn();
            SubCategoryColumn = new DevExpress.XtraGrid.Columns.TileViewColumn();
            DescriptionColumn = new DevExpress.XtraGrid.Columns.TileViewColumn();
            ToolTipController = new DevExpress.Utils.ToolTipController(this.components);
            LogoGraphic = new alleBex.PicturePanelControl();
            ToggleFavoriteLabelControl = new DevExpress.XtraEditors.LabelControl();
            ViewTabPane = new DevExpress.XtraBars.Navigation.TabPane();
            ViewTabPaneCardPage = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            ResetGroupingHyperlinkLabelControl = new DevExpress.XtraEditors.HyperlinkLabelControl();
            SubCategoryGroupCheckButton = new DevExpress.XtraEditors.CheckButton();
            CategoryGroupCheckButton = new DevExpress.XtraEditors.CheckButton();
            LibraryGroupCheckButton = new DevExpress.XtraEditors.CheckButton();
            LibraryCheckedComboBoxEdit = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            LibraryLabelControl = new DevExpress.XtraEditors.LabelControl();
            ManufacturerGroupCheckButton = new DevExpress.XtraEditors.CheckButton();
            ContentGroupControl = new DevExpress.XtraEditors.GroupControl();
            ContentTileGridControl = new DevExpress.XtraGrid.GridControl();
            ContentTileView = new DevExpress.XtraGrid.Views.Tile.TileView();
            LibraryNameColumn = new DevExpress.XtraGrid.Columns.TileViewColumn();
            FamilyColumn = new DevExpress.XtraGrid.Columns.TileViewColumn();
            ManufacturerColumn = new DevExpress.XtraGrid.Columns.TileViewColumn();
            ModelColumn = new DevExpress.XtraGrid.Columns.TileViewColumn();
            CategoryColumn = new DevExpress.XtraGrid.Columns.TileViewColumn();
            Custom1Column = new DevExpress.XtraGrid.Columns.TileViewColumn();
            Custom2Column = new DevExpress.XtraGrid.Columns.TileViewColumn();
            Custom3Column = new DevExpress.XtraGrid.Columns.TileViewColumn();
            Custom4Column = new DevExpress.XtraGrid.Columns.TileViewColumn();
            Custom5Column = new DevExpress.XtraGrid.Columns.TileViewColumn();
            ManufacturerCheckedComboBoxEdit = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            ManufacturerLabelControl = new DevExpress.XtraEditors.LabelControl();
            SubCategoryCheckedComboBoxEdit = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            SubCategoryLabelControl = new DevExpress.XtraEditors.LabelControl();
            CategoryCheckedComboBoxEdit = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            CategoryLabelControl = new DevExpress.XtraEditors.LabelControl();
            ViewTabPaneGridPage = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            ContentGridViewControl = new DevExpress.XtraGrid.GridControl();
            ContentGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            GridViewCategoryColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            GridViewDescColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            GridViewSubCategoryColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            GridViewManufacturerColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            GridViewFamilyColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            GridViewHardwareFinishColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            GridViewHardwareTypeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            GridViewLibraryColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            GridViewModelColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            GridViewPathColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            GridViewHardwareSizeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            GridViewHotKeyColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            GridViewCustom1Column = new DevExpress.XtraGrid.Columns.GridColumn();
            GridViewCustom2Column = new DevExpress.XtraGrid.Columns.GridColumn();
            GridViewCustom3Column = new DevExpress.XtraGrid.Columns.GridColumn();
            GridViewCustom4Column = new DevExpress.XtraGrid.Columns.GridColumn();
            GridViewCustom5Column = new DevExpress.XtraGrid.Columns.GridColumn();
            RecentCheckButton = new DevExpress.XtraEditors.CheckButton();
            FavoritesCheckButton = new DevExpress.XtraEditors.CheckButton();
            AllCheckButton = new DevExpress.XtraEditors.CheckButton();
            ((System.ComponentModel.ISupportInitialize)(this.ViewTabPane)).BeginInit();
            this.ViewTabPane.SuspendLayout();
            this.ViewTabPaneCardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LibraryCheckedComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ContentGroupControl)).BeginInit();
            this.ContentGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ContentTileGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ContentTileView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ManufacturerCheckedComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SubCategoryCheckedComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CategoryCheckedComboBoxEdit.Properties)).BeginInit();
            this.ViewTabPaneGridPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ContentGridViewControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ContentGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // ImageColumn
            // 
            this.ImageColumn.Name = "ImageColumn";
            resources.ApplyResources(this.ImageColumn, "ImageColumn");
            // 
            // SubCategoryColumn
            // 
            this.SubCategoryColumn.Name = "SubCategoryColumn";
            resources.ApplyResources(this.SubCategoryColumn, "SubCategoryColumn");
            // 
            // DescriptionColumn
            // 
            this.DescriptionColumn.Name = "DescriptionColumn";
            resources.ApplyResources(this.DescriptionColumn, "DescriptionColumn");
            // 
            // LogoGraphic
            // 
            resources.ApplyResources(this.LogoGraphic, "LogoGraphic");
            this.LogoGraphic.Name = "LogoGraphic";
            // 
            // ToggleFavoriteLabelControl
            // 
            resources.ApplyResources(this.ToggleFavoriteLabelControl, "ToggleFavoriteLabelControl");
            this.ToggleFavoriteLabelControl.Name = "ToggleFavoriteLabelControl";
            // 
            // ViewTabPane
            // 
            resources.ApplyResources(this.ViewTabPane, "ViewTabPane");
            this.ViewTabPane.Controls.Add(this.ViewTabPaneCardPage);
            this.ViewTabPane.Controls.Add(this.ViewTabPaneGridPage);
            this.ViewTabPane.Name = "ViewTabPane";
            this.ViewTabPane.Pages.AddRange(new DevExpress.XtraBars.Navigation.NavigationPageBase[] {
            this.ViewTabPaneCardPage,
            this.ViewTabPaneGridPage});
            this.ViewTabPane.RegularSize = new System.Drawing.Size(657, 774);
            this.ViewTabPane.SelectedPage = this.ViewTabPaneGridPage;
            // 
            // ViewTabPaneCardPage
            // 
            resources.ApplyResources(this.ViewTabPaneCardPage, "ViewTabPaneCardPage");
            this.ViewTabPaneCardPage.Controls.Add(this.ResetGroupingHyperlinkLabelControl);
            this.ViewTabPaneCardPage.Controls.Add(this.SubCategoryGroupCheckButton);
            this.ViewTabPaneCardPage.Controls.Add(this.CategoryGroupCheckButton);
            this.ViewTabPaneCardPage.Controls.Add(this.LibraryGroupCheckButton);
            this.ViewTabPaneCardPage.Controls.Add(this.LibraryCheckedComboBoxEdit);
            this.ViewTabPaneCardPage.Controls.Add(this.LibraryLabelControl);
            this.ViewTabPaneCardPage.Controls.Add(this.ManufacturerGroupCheckButton);
            this.ViewTabPaneCardPage.Controls.Add(this.ContentGroupControl);
            this.ViewTabPaneCardPage.Controls.Add(this.ManufacturerCheckedComboBoxEdit);
            this.ViewTabPaneCardPage.Controls.Add(this.ManufacturerLabelControl);
            this.ViewTabPaneCardPage.Controls.Add(this.SubCategoryCheckedComboBoxEdit);
            this.ViewTabPaneCardPage.Controls.Add(this.SubCategoryLabelControl);
            this.ViewTabPaneCardPage.Controls.Add(this.CategoryCheckedComboBoxEdit);
            this.ViewTabPaneCardPage.Controls.Add(this.CategoryLabelControl);
            this.ViewTabPaneCardPage.Name = "ViewTabPaneCardPage";
            // 
            // ResetGroupingHyperlinkLabelControl
            // 
            resources.ApplyResources(this.ResetGroupingHyperlinkLabelControl, "ResetGroupingHyperlinkLabelControl");
            this.ResetGroupingHyperlinkLabelControl.Appearance.Options.UseTextOptions = true;
            this.ResetGroupingHyperlinkLabelControl.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.ResetGroupingHyperlinkLabelControl.Name = "ResetGroupingHyperlinkLabelControl";
            this.ResetGroupingHyperlinkLabelControl.Click += new System.EventHandler(this.ApplyFilterGroupState);
            // 
            // SubCategoryGroupCheckButton
            // 
            resources.ApplyResources(this.SubCategoryGroupCheckButton, "SubCategoryGroupCheckButton");
            this.SubCategoryGroupCheckButton.Name = "SubCategoryGroupCheckButton";
            // 
            // CategoryGroupCheckButton
            // 
            resources.ApplyResources(this.CategoryGroupCheckButton, "CategoryGroupCheckButton");
            this.CategoryGroupCheckButton.Name = "CategoryGroupCheckButton";
            // 
            // LibraryGroupCheckButton
            // 
            resources.ApplyResources(this.LibraryGroupCheckButton, "LibraryGroupCheckButton");
            this.LibraryGroupCheckButton.Name = "LibraryGroupCheckButton";
            // 
            // LibraryCheckedComboBoxEdit
            // 
            resources.ApplyResources(this.LibraryCheckedComboBoxEdit, "LibraryCheckedComboBoxEdit");
            this.LibraryCheckedComboBoxEdit.Name = "LibraryCheckedComboBoxEdit";
            this.LibraryCheckedComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("LibraryCheckedComboBoxEdit.Properties.Buttons"))))});
            // 
            // LibraryLabelControl
            // 
            resources.ApplyResources(this.LibraryLabelControl, "LibraryLabelControl");
            this.LibraryLabelControl.Name = "LibraryLabelControl";
            // 
            // ManufacturerGroupCheckButton
            // 
            resources.ApplyResources(this.ManufacturerGroupCheckButton, "ManufacturerGroupCheckButton");
            this.ManufacturerGroupCheckButton.Name = "ManufacturerGroupCheckButton";
            // 
            // ContentGroupControl
            // 
            resources.ApplyResources(this.ContentGroupControl, "ContentGroupControl");
            this.ContentGroupControl.Controls.Add(this.ContentTileGridControl);
            this.ContentGroupControl.Name = "ContentGroupControl";
            // 
            // ContentTileGridControl
            // 
            resources.ApplyResources(this.ContentTileGridControl, "ContentTileGridControl");
            this.ContentTileGridControl.MainView = this.ContentTileView;
            this.ContentTileGridControl.Name = "ContentTileGridControl";
            this.ContentTileGridControl.ToolTipController = this.ToolTipController;
            this.ContentTileGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ContentTileView});
            // 
            // ContentTileView
            // 
            this.ContentTileView.Appearance.ItemNormal.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ContentTileView.Appearance.ItemNormal.Options.UseBackColor = true;
            this.ContentTileView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.LibraryNameColumn,
            this.ImageColumn,
            this.FamilyColumn,
            this.DescriptionColumn,
            this.ManufacturerColumn,
            this.ModelColumn,
            this.CategoryColumn,
            this.SubCategoryColumn,
            this.Custom1Column,
            this.Custom2Column,
            this.Custom3Column,
            this.Custom4Column,
            this.Custom5Column});
            this.ContentTileView.GridControl = this.ContentTileGridControl;
            this.ContentTileView.Name = "ContentTileView";
            this.ContentTileView.OptionsBehavior.AllowSmoothScrolling = true;
            this.ContentTileView.OptionsTiles.HighlightFocusedTileOnGridLoad = true;
            this.ContentTileView.OptionsTiles.IndentBetweenGroups = 0;
            this.ContentTileView.OptionsTiles.IndentBetweenItems = 4;
            this.ContentTileView.OptionsTiles.ItemPadding = new System.Windows.Forms.Padding(8);
            this.ContentTileView.OptionsTiles.ItemSize = new System.Drawing.Size(320, 100);
            this.ContentTileView.OptionsTiles.Padding = new System.Windows.Forms.Padding(6);
            this.ContentTileView.OptionsTiles.RowCount = 0;
            tableColumnDefinition1.Length.Type = DevExpress.XtraEditors.TableLayout.TableDefinitionLengthType.Pixel;
            tableColumnDefinition1.Length.Value = 100D;
            tableColumnDefinition2.Length.Value = 100D;
            this.ContentTileView.TileColumns.Add(tableColumnDefinition1);
            this.ContentTileView.TileColumns.Add(tableColumnDefinition2);
            this.ContentTileView.TileRows.Add(tableRowDefinition1);
            this.ContentTileView.TileRows.Add(tableRowDefinition2);
            this.ContentTileView.TileRows.Add(tableRowDefinition3);
            tableSpan1.RowSpan = 3;
            tableSpan2.ColumnIndex = 1;
            tableSpan2.RowIndex = 1;
            tableSpan2.RowSpan = 2;
            this.ContentTileView.TileSpans.Add(tableSpan1);
            this.ContentTileView.TileSpans.Add(tableSpan2);
            tileViewItemElement1.Column = this.ImageColumn;
            tileViewItemElement1.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            tileViewItemElement1.ImageOptions.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.ZoomInside;
            tileViewItemElement1.RowIndex = 1;
            resources.ApplyResources(tileViewItemElement1, "tileViewItemElement1");
            tileViewItemElement1.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            tileViewItemElement2.Appearance.Normal.Font = ((System.Drawing.Font)(resources.GetObject("tileViewItemElement2.Appearance.Normal.Font")));
            tileViewItemElement2.Appearance.Normal.Options.UseFont = true;
            tileViewItemElement2.Column = this.SubCategoryColumn;
            tileViewItemElement2.ColumnIndex = 1;
            tileViewItemElement2.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            tileViewItemElement2.ImageOptions.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.ZoomInside;
            resources.ApplyResources(tileViewItemElement2, "tileViewItemElement2");
            tileViewItemElement2.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopLeft;
            tileViewItemElement3.Appearance.Normal.Options.UseTextOptions = true;
            tileViewItemElement3.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            tileViewItemElement3.Column = this.DescriptionColumn;
            tileViewItemElement3.ColumnIndex = 1;
            tileViewItemElement3.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            tileViewItemElement3.ImageOptions.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.ZoomInside;
            tileViewItemElement3.RowIndex = 1;
            resources.ApplyResources(tileViewItemElement3, "tileViewItemElement3");
            tileViewItemElement3.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopLeft;
            this.ContentTileView.TileTemplate.Add(tileViewItemElement1);
            this.ContentTileView.TileTemplate.Add(tileViewItemElement2);
            this.ContentTileView.TileTemplate.Add(tileViewItemElement3);
            // 
            // LibraryNameColumn
            // 
            this.LibraryNameColumn.Name = "LibraryNameColumn";
            resources.ApplyResources(this.LibraryNameColumn, "LibraryNameColumn");
            // 
            // FamilyColumn
            // 
            this.FamilyColumn.Name = "FamilyColumn";
            resources.ApplyResources(this.FamilyColumn, "FamilyColumn");
            // 
            // ManufacturerColumn
            // 
            this.ManufacturerColumn.Name = "ManufacturerColumn";
            resources.ApplyResources(this.ManufacturerColumn, "ManufacturerColumn");
            // 
            // ModelColumn
            // 
            this.ModelColumn.Name = "ModelColumn";
            resources.ApplyResources(this.ModelColumn, "ModelColumn");
            // 
            // CategoryColumn
            // 
            this.CategoryColumn.Name = "CategoryColumn";
            resources.ApplyResources(this.CategoryColumn, "CategoryColumn");
            // 
            // Custom1Column
            // 
            resources.ApplyResources(this.Custom1Column, "Custom1Column");
            this.Custom1Column.Name = "Custom1Column";
            // 
            // Custom2Column
            // 
            resources.ApplyResources(this.Custom2Column, "Custom2Column");
            this.Custom2Column.Name = "Custom2Column";
            // 
            // Custom3Column
            // 
            resources.ApplyResources(this.Custom3Column, "Custom3Column");
            this.Custom3Column.Name = "Custom3Column";
            // 
            // Custom4Column
            // 
            resources.ApplyResources(this.Custom4Column, "Custom4Column");
            this.Custom4Column.Name = "Custom4Column";
            // 
            // Custom5Column
            // 
            resources.ApplyResources(this.Custom5Column, "Custom5Column");
            this.Custom5Column.Name = "Custom5Column";
            // 
            // ManufacturerCheckedComboBoxEdit
            // 
            resources.ApplyResources(this.ManufacturerCheckedComboBoxEdit, "ManufacturerCheckedComboBoxEdit");
            this.ManufacturerCheckedComboBoxEdit.Name = "ManufacturerCheckedComboBoxEdit";
            this.ManufacturerCheckedComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ManufacturerCheckedComboBoxEdit.Properties.Buttons"))))});
            // 
            // ManufacturerLabelControl
            // 
            resources.ApplyResources(this.ManufacturerLabelControl, "ManufacturerLabelControl");
            this.ManufacturerLabelControl.Name = "ManufacturerLabelControl";
            // 
            // SubCategoryCheckedComboBoxEdit
            // 
            resources.ApplyResources(this.SubCategoryCheckedComboBoxEdit, "SubCategoryCheckedComboBoxEdit");
            this.SubCategoryCheckedComboBoxEdit.Name = "SubCategoryCheckedComboBoxEdit";
            this.SubCategoryCheckedComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("SubCategoryCheckedComboBoxEdit.Properties.Buttons"))))});
            // 
            // SubCategoryLabelControl
            // 
            resources.ApplyResources(this.SubCategoryLabelControl, "SubCategoryLabelControl");
            this.SubCategoryLabelControl.Name = "SubCategoryLabelControl";
            // 
            // CategoryCheckedComboBoxEdit
            // 
            resources.ApplyResources(this.CategoryCheckedComboBoxEdit, "CategoryCheckedComboBoxEdit");
            this.CategoryCheckedComboBoxEdit.Name = "CategoryCheckedComboBoxEdit";
            this.CategoryCheckedComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("CategoryCheckedComboBoxEdit.Properties.Buttons"))))});
            // 
            // CategoryLabelControl
            // 
            resources.ApplyResources(this.CategoryLabelControl, "CategoryLabelControl");
            this.CategoryLabelControl.Name = "CategoryLabelControl";
            // 
            // ViewTabPaneGridPage
            // 
            resources.ApplyResources(this.ViewTabPaneGridPage, "ViewTabPaneGridPage");
            this.ViewTabPaneGridPage.Controls.Add(this.ContentGridViewControl);
            this.ViewTabPaneGridPage.Name = "ViewTabPaneGridPage";
            // 
            // ContentGridViewControl
            // 
            resources.ApplyResources(this.ContentGridViewControl, "ContentGridViewControl");
            this.ContentGridViewControl.MainView = this.ContentGridView;
            this.ContentGridViewControl.Name = "ContentGridViewControl";
            this.ContentGridViewControl.ToolTipController = this.ToolTipController;
            this.ContentGridViewControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ContentGridView});
            // 
            // ContentGridView
            // 
            this.ContentGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.GridViewCategoryColumn,
            this.GridViewDescColumn,
            this.GridViewSubCategoryColumn,
            this.GridViewManufacturerColumn,
            this.GridViewFamilyColumn,
            this.GridViewHardwareFinishColumn,
            this.GridViewHardwareTypeColumn,
            this.GridViewLibraryColumn,
            this.GridViewModelColumn,
            this.GridViewPathColumn,
            this.GridViewHardwareSizeColumn,
            this.GridViewHotKeyColumn,
            this.GridViewCustom1Column,
            this.GridViewCustom2Column,
            this.GridViewCustom3Column,
            this.GridViewCustom4Column,
            this.GridViewCustom5Column});
            this.ContentGridView.GridControl = this.ContentGridViewControl;
            this.ContentGridView.Name = "ContentGridView";
            this.ContentGridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.ContentGridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            // 
            // GridViewCategoryColumn
            // 
            resources.ApplyResources(this.GridViewCategoryColumn, "GridViewCategoryColumn");
            this.GridViewCategoryColumn.Name = "GridViewCategoryColumn";
            // 
            // GridViewDescColumn
            // 
            resources.ApplyResources(this.GridViewDescColumn, "GridViewDescColumn");
            this.GridViewDescColumn.Name = "GridViewDescColumn";
            // 
            // GridViewSubCategoryColumn
            // 
            resources.ApplyResources(this.GridViewSubCategoryColumn, "GridViewSubCategoryColumn");
            this.GridViewSubCategoryColumn.Name = "GridViewSubCategoryColumn";
            // 
            // GridViewManufacturerColumn
            // 
            resources.ApplyResources(this.GridViewManufacturerColumn, "GridViewManufacturerColumn");
            this.GridViewManufacturerColumn.Name = "GridViewManufacturerColumn";
            this.GridViewManufacturerColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            // 
            // GridViewFamilyColumn
            // 
            resources.ApplyResources(this.GridViewFamilyColumn, "GridViewFamilyColumn");
            this.GridViewFamilyColumn.Name = "GridViewFamilyColumn";
            this.GridViewFamilyColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            // 
            // GridViewHardwareFinishColumn
            // 
            resources.ApplyResources(this.GridViewHardwareFinishColumn, "GridViewHardwareFinishColumn");
            this.GridViewHardwareFinishColumn.Name = "GridViewHardwareFinishColumn";
            this.GridViewHardwareFinishColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            // 
            // GridViewHardwareTypeColumn
            // 
            resources.ApplyResources(this.GridViewHardwareTypeColumn, "GridViewHardwareTypeColumn");
            this.GridViewHardwareTypeColumn.Name = "GridViewHardwareTypeColumn";
            this.GridViewHardwareTypeColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            // 
            // GridViewLibraryColumn
            // 
            resources.ApplyResources(this.GridViewLibraryColumn, "GridViewLibraryColumn");
            this.GridViewLibraryColumn.Name = "GridViewLibraryColumn";
            // 
            // GridViewModelColumn
            // 
            resources.ApplyResources(this.GridViewModelColumn, "GridViewModelColumn");
            this.GridViewModelColumn.Name = "GridViewModelColumn";
            this.GridViewModelColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            // 
            // GridViewPathColumn
            // 
            resources.ApplyResources(this.GridViewPathColumn, "GridViewPathColumn");
            this.GridViewPathColumn.Name = "GridViewPathColumn";
            this.GridViewPathColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            // 
            // GridViewHardwareSizeColumn
            // 
            resources.ApplyResources(this.GridViewHardwareSizeColumn, "GridViewHardwareSizeColumn");
            this.GridViewHardwareSizeColumn.Name = "GridViewHardwareSizeColumn";
            this.GridViewHardwareSizeColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            // 
            // GridViewHotKeyColumn
            // 
            resources.ApplyResources(this.GridViewHotKeyColumn, "GridViewHotKeyColumn");
            this.GridViewHotKeyColumn.Name = "GridViewHotKeyColumn";
            // 
            // GridViewCustom1Column
            // 
            resources.ApplyResources(this.GridViewCustom1Column, "GridViewCustom1Column");
            this.GridViewCustom1Column.Name = "GridViewCustom1Column";
            // 
            // GridViewCustom2Column
            // 
            resources.ApplyResources(this.GridViewCustom2Column, "GridViewCustom2Column");
            this.GridViewCustom2Column.Name = "GridViewCustom2Column";
            // 
            // GridViewCustom3Column
            // 
            resources.ApplyResources(this.GridViewCustom3Column, "GridViewCustom3Column");
            this.GridViewCustom3Column.Name = "GridViewCustom3Column";
            // 
            // GridViewCustom4Column
            // 
            resources.ApplyResources(this.GridViewCustom4Column, "GridViewCustom4Column");
            this.GridViewCustom4Column.Name = "GridViewCustom4Column";
            // 
            // GridViewCustom5Column
            // 
            resources.ApplyResources(this.GridViewCustom5Column, "GridViewCustom5Column");
            this.GridViewCustom5Column.Name = "GridViewCustom5Column";
            // 
            // RecentCheckButton
            // 
            resources.ApplyResources(this.RecentCheckButton, "RecentCheckButton");
            this.RecentCheckButton.GroupIndex = 4;
            this.RecentCheckButton.Name = "RecentCheckButton";
            this.RecentCheckButton.TabStop = false;
            // 
            // FavoritesCheckButton
            // 
            resources.ApplyResources(this.FavoritesCheckButton, "FavoritesCheckButton");
            this.FavoritesCheckButton.GroupIndex = 4;
            this.FavoritesCheckButton.Name = "FavoritesCheckButton";
            this.FavoritesCheckButton.TabStop = false;
            // 
            // AllCheckButton
            // 
            resources.ApplyResources(this.AllCheckButton, "AllCheckButton");
            this.AllCheckButton.Checked = true;
            this.AllCheckButton.GroupIndex = 4;
            this.AllCheckButton.Name = "AllCheckButton";
            // 
            // AppControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.RecentCheckButton);
            this.Controls.Add(this.FavoritesCheckButton);
            this.Controls.Add(this.AllCheckButton);
            this.Controls.Add(this.ViewTabPane);
            this.Controls.Add(this.ToggleFavoriteLabelControl);
            this.Controls.Add(this.LogoGraphic);
            this.Name = "AppControl";
            ((System.ComponentModel.ISupportInitialize)(this.ViewTabPane)).EndInit();
            this.ViewTabPane.ResumeLayout(false);
            this.ViewTabPaneCardPage.ResumeLayout(false);
            this.ViewTabPaneCardPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LibraryCheckedComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ContentGroupControl)).EndInit();
            this.ContentGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ContentTileGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ContentTileView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ManufacturerCheckedComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SubCategoryCheckedComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CategoryCheckedComboBoxEdit.Properties)).EndInit();
            this.ViewTabPaneGridPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ContentGridViewControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ContentGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
