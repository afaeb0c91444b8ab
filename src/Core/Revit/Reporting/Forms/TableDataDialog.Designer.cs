namespace alleBex.Core.Revit.Reporting.Forms
{
    partial class TableDataDialog
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private alleBex.Core.Revit.UI.ConfigurationFormAction ConfigurationFormAction;

        private DevExpress.XtraGrid.GridControl DataGridControl;

        private DevExpress.XtraGrid.Views.Grid.GridView DataGridView;

        private DevExpress.XtraBars.BarManager BarManager;

        private DevExpress.XtraBars.BarDockControl barDockControlTop;

        private DevExpress.XtraBars.BarDockControl barDockControlBottom;

        private DevExpress.XtraBars.BarDockControl barDockControlLeft;

        private DevExpress.XtraBars.BarDockControl barDockControlRight;

        private DevExpress.XtraBars.Bar bar1;

        private DevExpress.XtraBars.BarButtonItem AddColumnBarButtonItem;

        private DevExpress.XtraBars.BarButtonItem RemoveColumnBarButtonItem;

        private DevExpress.XtraBars.BarButtonItem ImportFromExcelBarButtonItem;

        private DevExpress.XtraBars.BarButtonItem ColumnInfoBarButtonItem;

        private DevExpress.XtraBars.BarButtonItem MetadataBarButtonItem;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TableDataDialog));
            this.ConfigurationFormAction = new alleBex.Core.Revit.UI.ConfigurationFormAction();
            this.DataGridControl = new DevExpress.XtraGrid.GridControl();
            this.DataGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.BarManager = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.AddColumnBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.RemoveColumnBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.ImportFromExcelBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.ColumnInfoBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.MetadataBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BarManager)).BeginInit();
            this.SuspendLayout();
            // 
            // ConfigurationFormAction
            // 
            resources.ApplyResources(this.ConfigurationFormAction, "ConfigurationFormAction");
            this.ConfigurationFormAction.LoadConfigurationEnabled = true;
            this.ConfigurationFormAction.LoadFormParameters = true;
            this.ConfigurationFormAction.LoadWindowState = true;
            this.ConfigurationFormAction.Name = "ConfigurationFormAction";
            this.ConfigurationFormAction.SaveConfiguration = true;
            this.ConfigurationFormAction.SaveWindowState = true;
            // 
            // DataGridControl
            // 
            resources.ApplyResources(this.DataGridControl, "DataGridControl");
            this.DataGridControl.MainView = this.DataGridView;
            this.DataGridControl.Name = "DataGridControl";
            this.DataGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.DataGridView});
            // 
            // DataGridView
            // 
            this.DataGridView.GridControl = this.DataGridControl;
            this.DataGridView.Name = "DataGridView";
            // 
            // BarManager
            // 
            this.BarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
                this.bar1});
            this.BarManager.DockControls.Add(this.barDockControlTop);
            this.BarManager.DockControls.Add(this.barDockControlBottom);
            this.BarManager.DockControls.Add(this.barDockControlLeft);
            this.BarManager.DockControls.Add(this.barDockControlRight);
            this.BarManager.Form = this;
            this.BarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
                this.AddColumnBarButtonItem,
                this.RemoveColumnBarButtonItem,
                this.ImportFromExcelBarButtonItem,
                this.ColumnInfoBarButtonItem,
                this.MetadataBarButtonItem});
            this.BarManager.MainMenu = this.bar1;
            this.BarManager.MaxItemId = 5;
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                new DevExpress.XtraBars.LinkPersistInfo(this.AddColumnBarButtonItem),
                new DevExpress.XtraBars.LinkPersistInfo(this.RemoveColumnBarButtonItem),
                new DevExpress.XtraBars.LinkPersistInfo(this.ImportFromExcelBarButtonItem, true),
                new DevExpress.XtraBars.LinkPersistInfo(this.ColumnInfoBarButtonItem, true),
                new DevExpress.XtraBars.LinkPersistInfo(this.MetadataBarButtonItem, true)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            resources.ApplyResources(this.bar1, "bar1");
            // 
            // AddColumnBarButtonItem
            // 
            resources.ApplyResources(this.AddColumnBarButtonItem, "AddColumnBarButtonItem");
            this.AddColumnBarButtonItem.Id = 0;
            this.AddColumnBarButtonItem.Name = "AddColumnBarButtonItem";
            this.AddColumnBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.AddColumnBarButtonItem_ItemClick);
            // 
            // RemoveColumnBarButtonItem
            // 
            resources.ApplyResources(this.RemoveColumnBarButtonItem, "RemoveColumnBarButtonItem");
            this.RemoveColumnBarButtonItem.Id = 1;
            this.RemoveColumnBarButtonItem.Name = "RemoveColumnBarButtonItem";
            this.RemoveColumnBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.RemoveColumnBarButtonItem_ItemClick);
            // 
            // ImportFromExcelBarButtonItem
            // 
            resources.ApplyResources(this.ImportFromExcelBarButtonItem, "ImportFromExcelBarButtonItem");
            this.ImportFromExcelBarButtonItem.Id = 2;
            this.ImportFromExcelBarButtonItem.Name = "ImportFromExcelBarButtonItem";
            this.ImportFromExcelBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ImportFromExcelBarButtonItem_ItemClick);
            // 
            // ColumnInfoBarButtonItem
            // 
            resources.ApplyResources(this.ColumnInfoBarButtonItem, "ColumnInfoBarButtonItem");
            this.ColumnInfoBarButtonItem.Id = 3;
            this.ColumnInfoBarButtonItem.Name = "ColumnInfoBarButtonItem";
            this.ColumnInfoBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ColumnInfoBarButtonItem_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.Manager = this.BarManager;
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.Manager = this.BarManager;
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.Manager = this.BarManager;
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.Manager = this.BarManager;
            // 
            // MetadataBarButtonItem
            // 
            resources.ApplyResources(this.MetadataBarButtonItem, "MetadataBarButtonItem");
            this.MetadataBarButtonItem.Id = 4;
            this.MetadataBarButtonItem.Name = "MetadataBarButtonItem";
            this.MetadataBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MetadataBarButtonItem_ItemClick);
            // 
            // TableDataDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.DataGridControl);
            this.Controls.Add(this.ConfigurationFormAction);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "TableDataDialog";
            this.Load += new System.EventHandler(this.Form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BarManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
