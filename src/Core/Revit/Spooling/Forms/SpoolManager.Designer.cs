namespace alleBex.Core.Revit.Spooling.Forms
{
    partial class SpoolManager<T>
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraGrid.GridControl SpoolsGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView SpoolsGridView;
        private DevExpress.XtraGrid.Columns.GridColumn ConditionColumn;
        private DevExpress.XtraGrid.Columns.GridColumn SpoolNameColumn;
        private DevExpress.XtraGrid.Columns.GridColumn LevelColumn;
        private UI.ConfigurationFormAction ConfigurationFormAction;
        private DevExpress.XtraGrid.Columns.GridColumn TitleBlockColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox TitleBlockColumnComboBox;
        private DevExpress.XtraBars.BarManager BarManager;
        private DevExpress.XtraBars.Bar SpoolsBar;
        private DevExpress.XtraBars.BarButtonItem GenerateSheetsButton;
        private DevExpress.XtraBars.BarButtonItem RenameButton;
        private DevExpress.XtraBars.BarButtonItem OpenButton;
        private DevExpress.XtraBars.BarButtonItem CreateViewSheetSetButton;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraTab.XtraTabControl TabControl;
        private DevExpress.XtraTab.XtraTabPage SpoolsTabPage;
        private DevExpress.XtraTab.XtraTabPage PreFabPackagesTabPage;
        private DevExpress.XtraGrid.Columns.GridColumn SpoolPreFabPackageColumn;
        private DevExpress.XtraGrid.GridControl PreFabPackagesGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView PreFabPackagesGridView;
        private DevExpress.XtraGrid.Columns.GridColumn PreFabPackageConditionGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn PreFabPackageStatusGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn PreFabPackageNameGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn PreFabPackageLevelGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn PreFabPackageTitleBlockGridColumn;
        private DevExpress.XtraBars.BarButtonItem CreatePreFabPackageButton;
        private DevExpress.XtraBars.BarButtonItem UnpackageButton;
        private DevExpress.XtraBars.StandaloneBarDockControl SpoolsBarDockControl;
        private DevExpress.XtraBars.StandaloneBarDockControl PreFabPackagesBarDockControl;
        private DevExpress.XtraBars.Bar PreFabPackagesBar;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox PreFabPackagesRepositoryItemComboBox;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox StatusRepositoryItemComboBox;
        private UI.StatusComponent SpoolStatusComponent;
        private System.Windows.Forms.BindingSource StatusBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn StatusColumn;
        private DevExpress.XtraBars.BarButtonItem RenamePackagesButton;
        private DevExpress.XtraGrid.Columns.GridColumn TitleBlockTypeColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox TitleBlockTypeComboBox;
        private DevExpress.XtraGrid.Columns.GridColumn PreFabPackageTitleBlockTypeGridColumn;
        private FamilyTypeEditor SpoolFamilyTypeNamesComponent;
    }
}
