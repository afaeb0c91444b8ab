namespace alleBex.Core.Revit.Points.Forms
{
    internal partial class PointManager : ValidatedForm
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PointManager));
            CoordinatesGridControl = new DevExpress.XtraGrid.GridControl();
            GridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            NumberGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            XGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            YGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            ZGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            DescriptionGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            DocumentGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            HostGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            IsNestedGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            TypeNameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            LayerGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            StatusGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            ExportedDateGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            ConfigurationFormAction = new alleBex.Core.Revit.UI.ConfigurationFormAction();
            BarManager = new DevExpress.XtraBars.BarManager(components);
            Bar = new DevExpress.XtraBars.Bar();
            AutoButton = new DevExpress.XtraBars.BarButtonItem();
            ExportGridDataButton = new DevExpress.XtraBars.BarButtonItem();
            ImportPointsButtonItem = new DevExpress.XtraBars.BarButtonItem();
            ExportPointsButton = new DevExpress.XtraBars.BarButtonItem();
            SelectionScopeBarEditItem = new DevExpress.XtraBars.BarEditItem();
            SelectionScopeLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            OriginBarEditItem = new DevExpress.XtraBars.BarEditItem();
            OriginLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            UseTrueNorthBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
            IncludeDwgExportCheckItem = new DevExpress.XtraBars.BarCheckItem();
            ShowLinkedPointsBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)CoordinatesGridControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)GridView).BeginInit();
            ((System.ComponentModel.ISupportInitialize)BarManager).BeginInit();
            ((System.ComponentModel.ISupportInitialize)SelectionScopeLookUpEdit).BeginInit();
            ((System.ComponentModel.ISupportInitialize)OriginLookUpEdit).BeginInit();
            SuspendLayout();
            // 
            // CoordinatesGridControl
            // 
            resources.ApplyResources(CoordinatesGridControl, "CoordinatesGridControl");
            CoordinatesGridControl.EmbeddedNavigator.Margin = (System.Windows.Forms.Padding)resources.GetObject("CoordinatesGridControl.EmbeddedNavigator.Margin");
            CoordinatesGridControl.MainView = GridView;
            CoordinatesGridControl.Name = "CoordinatesGridControl";
            CoordinatesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[]
            {
                GridView
            });
            // 
            // GridView
            // 
            GridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[]
            {
                NumberGridColumn,
                XGridColumn,
                YGridColumn,
                ZGridColumn,
                DescriptionGridColumn,
                DocumentGridColumn,
                HostGridColumn,
                IsNestedGridColumn,
                TypeNameGridColumn,
                LayerGridColumn,
                StatusGridColumn,
                ExportedDateGridColumn
            });
            GridView.DetailHeight = 431;
            GridView.FixedLineWidth = 3;
            GridView.GridControl = CoordinatesGridControl;
            GridView.Name = "GridView";
            // 
            // NumberGridColumn
            // 
            resources.ApplyResources(NumberGridColumn, "NumberGridColumn");
            NumberGridColumn.Name = "NumberGridColumn";
            // 
            // XGridColumn
            // 
            resources.ApplyResources(XGridColumn, "XGridColumn");
            XGridColumn.Name = "XGridColumn";
            // 
            // YGridColumn
            // 
            resources.ApplyResources(YGridColumn, "YGridColumn");
            YGridColumn.Name = "YGridColumn";
            // 
            // ZGridColumn
            // 
            resources.ApplyResources(ZGridColumn, "ZGridColumn");
            ZGridColumn.Name = "ZGridColumn";
            // 
            // DescriptionGridColumn
            // 
            resources.ApplyResources(DescriptionGridColumn, "DescriptionGridColumn");
            DescriptionGridColumn.Name = "DescriptionGridColumn";
            // 
            // DocumentGridColumn
            // 
            resources.ApplyResources(DocumentGridColumn, "DocumentGridColumn");
            DocumentGridColumn.Name = "DocumentGridColumn";
            // 
            // HostGridColumn
            // 
            resources.ApplyResources(HostGridColumn, "HostGridColumn");
            HostGridColumn.Name = "HostGridColumn";
            // 
            // IsNestedGridColumn
            // 
            resources.ApplyResources(IsNestedGridColumn, "IsNestedGridColumn");
            IsNestedGridColumn.Name = "IsNestedGridColumn";
            // 
            // TypeNameGridColumn
            // 
            resources.ApplyResources(TypeNameGridColumn, "TypeNameGridColumn");
            TypeNameGridColumn.Name = "TypeNameGridColumn";
            // 
            // LayerGridColumn
            // 
            resources.ApplyResources(LayerGridColumn, "LayerGridColumn");
            LayerGridColumn.Name = "LayerGridColumn";
            // 
            // StatusGridColumn
            // 
            resources.ApplyResources(StatusGridColumn, "StatusGridColumn");
            StatusGridColumn.Name = "StatusGridColumn";
            // 
            // ExportedDateGridColumn
            // 
            resources.ApplyResources(ExportedDateGridColumn, "ExportedDateGridColumn");
            ExportedDateGridColumn.Name = "ExportedDateGridColumn";
            // 
            // ConfigurationFormAction
            // 
            resources.ApplyResources(ConfigurationFormAction, "ConfigurationFormAction");
            ConfigurationFormAction.CausesValidation = false;
            ConfigurationFormAction.Name = "ConfigurationFormAction";
            ConfigurationFormAction.TabStop = false;
            ConfigurationFormAction.UseWaitCursor = false;
            // 
            // BarManager
            // 
            BarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[]
            {
                Bar
            });
            BarManager.DockControls.Add(barDockControlTop);
            BarManager.DockControls.Add(barDockControlBottom);
            BarManager.DockControls.Add(barDockControlLeft);
            BarManager.DockControls.Add(barDockControlRight);
            BarManager.Form = this;
            BarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[]
            {
                AutoButton,
                ExportGridDataButton,
                ExportPointsButton,
                SelectionScopeBarEditItem,
                OriginBarEditItem,
                UseTrueNorthBarCheckItem,
                IncludeDwgExportCheckItem,
                ShowLinkedPointsBarCheckItem,
                ImportPointsButtonItem
            });
            BarManager.MaxItemId = 35;
            BarManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[]
            {
                OriginLookUpEdit,
                SelectionScopeLookUpEdit
            });
            // 
            // Bar
            // 
            Bar.BarName = "Tools";
            Bar.DockCol = 0;
            Bar.DockRow = 0;
            Bar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            Bar.FloatLocation = new System.Drawing.Point(95, 137);
            Bar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[]
            {
                new DevExpress.XtraBars.LinkPersistInfo(AutoButton),
                new DevExpress.XtraBars.LinkPersistInfo(ExportGridDataButton),
                new DevExpress.XtraBars.LinkPersistInfo(ImportPointsButtonItem),
                new DevExpress.XtraBars.LinkPersistInfo(ExportPointsButton),
                new DevExpress.XtraBars.LinkPersistInfo(SelectionScopeBarEditItem, true),
                new DevExpress.XtraBars.LinkPersistInfo(OriginBarEditItem, true),
                new DevExpress.XtraBars.LinkPersistInfo(UseTrueNorthBarCheckItem),
                new DevExpress.XtraBars.LinkPersistInfo(IncludeDwgExportCheckItem),
                new DevExpress.XtraBars.LinkPersistInfo(ShowLinkedPointsBarCheckItem)
            });
            resources.ApplyResources(Bar, "Bar");
            // 
            // AutoButton
            // 
            resources.ApplyResources(AutoButton, "AutoButton");
            AutoButton.Id = 28;
            AutoButton.Name = "AutoButton";
            // 
            // ExportGridDataButton
            // 
            resources.ApplyResources(ExportGridDataButton, "ExportGridDataButton");
            ExportGridDataButton.Id = 29;
            ExportGridDataButton.Name = "ExportGridDataButton";
            // 
            // ImportPointsButtonItem
            // 
            resources.ApplyResources(ImportPointsButtonItem, "ImportPointsButtonItem");
            ImportPointsButtonItem.Id = 33;
            ImportPointsButtonItem.Name = "ImportPointsButtonItem";
            // 
            // ExportPointsButton
            // 
            resources.ApplyResources(ExportPointsButton, "ExportPointsButton");
            ExportPointsButton.Id = 31;
            ExportPointsButton.Name = "ExportPointsButton";
            // 
            // SelectionScopeBarEditItem
            // 
            resources.ApplyResources(SelectionScopeBarEditItem, "SelectionScopeBarEditItem");
            SelectionScopeBarEditItem.Edit = SelectionScopeLookUpEdit;
            SelectionScopeBarEditItem.Id = 30;
            SelectionScopeBarEditItem.EditWidth = 175;
            SelectionScopeBarEditItem.Name = "SelectionScopeBarEditItem";
            SelectionScopeBarEditItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.Caption;
            // 
            // SelectionScopeLookUpEdit
            // 
            SelectionScopeLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
            {
                new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("SelectionScopeLookUpEdit.Buttons"))
            });
            SelectionScopeLookUpEdit.Name = "SelectionScopeLookUpEdit";
            // 
            // OriginBarEditItem
            // 
            resources.ApplyResources(OriginBarEditItem, "OriginBarEditItem");
            OriginBarEditItem.Edit = OriginLookUpEdit;
            OriginBarEditItem.Id = 31;
            OriginBarEditItem.EditWidth = 175;
            OriginBarEditItem.Name = "OriginBarEditItem";
            OriginBarEditItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.Caption;
            // 
            // OriginLookUpEdit
            // 
            resources.ApplyResources(OriginLookUpEdit, "OriginLookUpEdit");
            OriginLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
            {
                new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("OriginLookUpEdit.Buttons"))
            });
            OriginLookUpEdit.Name = "OriginLookUpEdit";
            // 
            // UseTrueNorthBarCheckItem
            // 
            resources.ApplyResources(UseTrueNorthBarCheckItem, "UseTrueNorthBarCheckItem");
            UseTrueNorthBarCheckItem.CheckBoxVisibility = DevExpress.XtraBars.CheckBoxVisibility.BeforeText;
            UseTrueNorthBarCheckItem.Id = 32;
            UseTrueNorthBarCheckItem.Name = "UseTrueNorthBarCheckItem";
            // 
            // IncludeDwgExportCheckItem
            // 
            resources.ApplyResources(IncludeDwgExportCheckItem, "IncludeDwgExportCheckItem");
            IncludeDwgExportCheckItem.CheckBoxVisibility = DevExpress.XtraBars.CheckBoxVisibility.BeforeText;
            IncludeDwgExportCheckItem.Id = 33;
            IncludeDwgExportCheckItem.Name = "IncludeDwgExportCheckItem";
            // 
            // ShowLinkedPointsBarCheckItem
            // 
            resources.ApplyResources(ShowLinkedPointsBarCheckItem, "ShowLinkedPointsBarCheckItem");
            ShowLinkedPointsBarCheckItem.CheckBoxVisibility = DevExpress.XtraBars.CheckBoxVisibility.BeforeText;
            ShowLinkedPointsBarCheckItem.Id = 34;
            ShowLinkedPointsBarCheckItem.Name = "ShowLinkedPointsBarCheckItem";
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            resources.ApplyResources(barDockControlTop, "barDockControlTop");
            barDockControlTop.Manager = BarManager;
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(barDockControlBottom, "barDockControlBottom");
            barDockControlBottom.Manager = BarManager;
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(barDockControlLeft, "barDockControlLeft");
            barDockControlLeft.Manager = BarManager;
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            resources.ApplyResources(barDockControlRight, "barDockControlRight");
            barDockControlRight.Manager = BarManager;
            // 
            // PointManager
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(ConfigurationFormAction);
            Controls.Add(CoordinatesGridControl);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "PointManager";
            Load += ConfigureGrid;
            ((System.ComponentModel.ISupportInitialize)CoordinatesGridControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)GridView).EndInit();
            ((System.ComponentModel.ISupportInitialize)BarManager).EndInit();
            ((System.ComponentModel.ISupportInitialize)SelectionScopeLookUpEdit).EndInit();
            ((System.ComponentModel.ISupportInitialize)OriginLookUpEdit).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
