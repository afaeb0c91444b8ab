namespace alleBex.Core.Revit.LocationArea.Forms
{
    partial class LocationBreakdownManager
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.BindingSource StatusBindingSource;
        private UI.StatusComponent StatusComponent;
        private DevExpress.XtraGrid.Columns.GridColumn LocationIdColumn;
        private DevExpress.XtraGrid.Columns.GridColumn TitleBlockTypeColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox TitleBlockTypeComboBox;
        private UI.ConfigurationFormAction ConfigurationFormAction;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit LayoutCheckEdit;
        private DevExpress.XtraGrid.GridControl LocationBreakdownGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView LocationManagerGridView;
        private DevExpress.XtraGrid.Columns.GridColumn LocationNameColumn;
        private DevExpress.XtraGrid.Columns.GridColumn LocationTypeColumn;
        private DevExpress.XtraGrid.Columns.GridColumn LayoutColumn;
        private DevExpress.XtraGrid.Columns.GridColumn StatusColumn;
        private DevExpress.XtraGrid.Columns.GridColumn TitleBlockColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox TitleBlockColumnComboBox;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox StatusComboBox;
        private DevExpress.XtraBars.BarManager BarManager;
        private DevExpress.XtraBars.Bar Bar;
        private DevExpress.XtraBars.BarButtonItem GenerateSheetsButton;
        private DevExpress.XtraBars.BarButtonItem OpenSheetsButton;
        private DevExpress.XtraBars.BarButtonItem CreateViewSheetSetButton;
        private DevExpress.XtraBars.BarButtonItem ExportDataButton;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraGrid.Columns.GridColumn ScopeBoxColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ScopeBoxRepositoryItemComboBox;
        private FamilyTypeEditor FamilyTypeNamesComponent;
        private DevExpress.XtraBars.BarButtonItem AssignLocationButton;
        private DevExpress.XtraGrid.Columns.GridColumn ElementFilterColumn;
        private SelectionFilterEditRepositoryItem SelectionFilterRepositoryItemEditButton;
        private DevExpress.XtraGrid.Columns.GridColumn LorbenixLocationIdColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit LorbenixLocationRepositoryItemLookUpEdit;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LocationBreakdownManager));
            this.LayoutCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.ConfigurationFormAction = new UI.ConfigurationFormAction();
            this.LocationBreakdownGridControl = new DevExpress.XtraGrid.GridControl();
            this.LocationManagerGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.LocationNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.LocationIdColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ElementFilterColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.SelectionFilterRepositoryItemEditButton = new SelectionFilterEditRepositoryItem();
            this.LayoutColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.StatusColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.StatusComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.ScopeBoxColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ScopeBoxRepositoryItemComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.LocationTypeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TitleBlockColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TitleBlockColumnComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.TitleBlockTypeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TitleBlockTypeComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.BarManager = new DevExpress.XtraBars.BarManager(this.components);
            this.Bar = new DevExpress.XtraBars.Bar();
            this.GenerateSheetsButton = new DevExpress.XtraBars.BarButtonItem();
            this.AssignLocationButton = new DevExpress.XtraBars.BarButtonItem();
            this.OpenSheetsButton = new DevExpress.XtraBars.BarButtonItem();
            this.CreateViewSheetSetButton = new DevExpress.XtraBars.BarButtonItem();
            this.ExportDataButton = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.StatusBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.StatusComponent = new UI.StatusComponent(this.components);
            this.FamilyTypeNamesComponent = new FamilyTypeEditor(this.components);
            this.LorbenixLocationIdColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.LorbenixLocationRepositoryItemLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutCheckEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LocationBreakdownGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LocationManagerGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SelectionFilterRepositoryItemEditButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ScopeBoxRepositoryItemComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TitleBlockColumnComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TitleBlockTypeComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusComponent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FamilyTypeNamesComponent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LorbenixLocationRepositoryItemLookUpEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // LayoutCheckEdit
            // 
            resources.ApplyResources(this.LayoutCheckEdit, "LayoutCheckEdit");
            this.LayoutCheckEdit.Name = "LayoutCheckEdit";
            // 
            // ConfigurationFormAction
            // 
            resources.ApplyResources(this.ConfigurationFormAction, "ConfigurationFormAction");
            this.ConfigurationFormAction.ApplyVisible = true;
            this.ConfigurationFormAction.CancelVisible = true;
            this.ConfigurationFormAction.Name = "ConfigurationFormAction";
            this.ConfigurationFormAction.OkVisible = true;
            this.ConfigurationFormAction.SettingsVisible = true;
            // 
            // LocationBreakdownGridControl
            // 
            resources.ApplyResources(this.LocationBreakdownGridControl, "LocationBreakdownGridControl");
            this.LocationBreakdownGridControl.MainView = this.LocationManagerGridView;
            this.LocationBreakdownGridControl.Name = "LocationBreakdownGridControl";
            this.LocationBreakdownGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.TitleBlockColumnComboBox,
            this.StatusComboBox,
            this.ScopeBoxRepositoryItemComboBox,
            this.TitleBlockTypeComboBox,
            this.SelectionFilterRepositoryItemEditButton,
            this.LorbenixLocationRepositoryItemLookUpEdit});
            this.LocationBreakdownGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.LocationManagerGridView});
            // 
            // LocationManagerGridView
            // 
            this.LocationManagerGridView.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(217, 217, 217);
            this.LocationManagerGridView.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.LocationManagerGridView.AppearancePrint.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(217, 217, 217);
            this.LocationManagerGridView.AppearancePrint.HeaderPanel.Options.UseBackColor = true;
            this.LocationManagerGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.LocationNameColumn,
            this.LocationIdColumn,
            this.LorbenixLocationIdColumn,
            this.ElementFilterColumn,
            this.LayoutColumn,
            this.StatusColumn,
            this.ScopeBoxColumn,
            this.LocationTypeColumn,
            this.TitleBlockColumn,
            this.TitleBlockTypeColumn});
            this.LocationManagerGridView.GridControl = this.LocationBreakdownGridControl;
            this.LocationManagerGridView.Name = "LocationManagerGridView";
            // 
            // LocationNameColumn
            // 
            resources.ApplyResources(this.LocationNameColumn, "LocationNameColumn");
            this.LocationNameColumn.MinWidth = 100;
            this.LocationNameColumn.Name = "LocationNameColumn";
            // 
            // LocationIdColumn
            // 
            resources.ApplyResources(this.LocationIdColumn, "LocationIdColumn");
            this.LocationIdColumn.Name = "LocationIdColumn";
            // 
            // ElementFilterColumn
            // 
            resources.ApplyResources(this.ElementFilterColumn, "ElementFilterColumn");
            this.ElementFilterColumn.ColumnEdit = this.SelectionFilterRepositoryItemEditButton;
            this.ElementFilterColumn.Name = "ElementFilterColumn";
            // 
            // SelectionFilterRepositoryItemEditButton
            // 
            resources.ApplyResources(this.SelectionFilterRepositoryItemEditButton, "SelectionFilterRepositoryItemEditButton");
            this.SelectionFilterRepositoryItemEditButton.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.SelectionFilterRepositoryItemEditButton.NullText = "";
            this.SelectionFilterRepositoryItemEditButton.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
            this.SelectionFilterRepositoryItemEditButton.CategoryAllowedInFilter = null;
            this.SelectionFilterRepositoryItemEditButton.Name = "SelectionFilterRepositoryItemEditButton";
            // 
            // LayoutColumn
            // 
            resources.ApplyResources(this.LayoutColumn, "LayoutColumn");
            this.LayoutColumn.ColumnEdit = this.LayoutCheckEdit;
            this.LayoutColumn.MinWidth = 50;
            this.LayoutColumn.Name = "LayoutColumn";
            // 
            // StatusColumn
            // 
            resources.ApplyResources(this.StatusColumn, "StatusColumn");
            this.StatusColumn.ColumnEdit = this.StatusComboBox;
            this.StatusColumn.MinWidth = 100;
            this.StatusColumn.Name = "StatusColumn";
            // 
            // StatusComboBox
            // 
            resources.ApplyResources(this.StatusComboBox, "StatusComboBox");
            this.StatusComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.StatusComboBox.Name = "StatusComboBox";
            this.StatusComboBox.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // ScopeBoxColumn
            // 
            resources.ApplyResources(this.ScopeBoxColumn, "ScopeBoxColumn");
            this.ScopeBoxColumn.ColumnEdit = this.ScopeBoxRepositoryItemComboBox;
            this.ScopeBoxColumn.Name = "ScopeBoxColumn";
            // 
            // ScopeBoxRepositoryItemComboBox
            // 
            resources.ApplyResources(this.ScopeBoxRepositoryItemComboBox, "ScopeBoxRepositoryItemComboBox");
            this.ScopeBoxRepositoryItemComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ScopeBoxRepositoryItemComboBox.Name = "ScopeBoxRepositoryItemComboBox";
            // 
            // LocationTypeColumn
            // 
            resources.ApplyResources(this.LocationTypeColumn, "LocationTypeColumn");
            this.LocationTypeColumn.MinWidth = 100;
            this.LocationTypeColumn.Name = "LocationTypeColumn";
            // 
            // TitleBlockColumn
            // 
            resources.ApplyResources(this.TitleBlockColumn, "TitleBlockColumn");
            this.TitleBlockColumn.ColumnEdit = this.TitleBlockColumnComboBox;
            this.TitleBlockColumn.MinWidth = 100;
            this.TitleBlockColumn.Name = "TitleBlockColumn";
            // 
            // TitleBlockColumnComboBox
            // 
            resources.ApplyResources(this.TitleBlockColumnComboBox, "TitleBlockColumnComboBox");
            this.TitleBlockColumnComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.TitleBlockColumnComboBox.Name = "TitleBlockColumnComboBox";
            this.TitleBlockColumnComboBox.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // TitleBlockTypeColumn
            // 
            resources.ApplyResources(this.TitleBlockTypeColumn, "TitleBlockTypeColumn");
            this.TitleBlockTypeColumn.ColumnEdit = this.TitleBlockTypeComboBox;
            this.TitleBlockTypeColumn.Name = "TitleBlockTypeColumn";
            // 
            // TitleBlockTypeComboBox
            // 
            resources.ApplyResources(this.TitleBlockTypeComboBox, "TitleBlockTypeComboBox");
            this.TitleBlockTypeComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.TitleBlockTypeComboBox.Name = "TitleBlockTypeComboBox";
            // 
            // BarManager
            // 
            this.BarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.Bar});
            this.BarManager.DockControls.Add(this.barDockControlTop);
            this.BarManager.DockControls.Add(this.barDockControlBottom);
            this.BarManager.DockControls.Add(this.barDockControlLeft);
            this.BarManager.DockControls.Add(this.barDockControlRight);
            this.BarManager.Form = this;
            this.BarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.GenerateSheetsButton,
            this.OpenSheetsButton,
            this.CreateViewSheetSetButton,
            this.ExportDataButton,
            this.AssignLocationButton});
            this.BarManager.MaxItemId = 5;
            // 
            // Bar
            // 
            this.Bar.BarName = "Tools";
            this.Bar.DockCol = 0;
            this.Bar.DockRow = 0;
            this.Bar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.Bar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.GenerateSheetsButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.AssignLocationButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.OpenSheetsButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.CreateViewSheetSetButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.ExportDataButton)});
            resources.ApplyResources(this.Bar, "Bar");
            // 
            // GenerateSheetsButton
            // 
            resources.ApplyResources(this.GenerateSheetsButton, "GenerateSheetsButton");
            this.GenerateSheetsButton.Id = 0;
            this.GenerateSheetsButton.Name = "GenerateSheetsButton";
            // 
            // AssignLocationButton
            // 
            resources.ApplyResources(this.AssignLocationButton, "AssignLocationButton");
            this.AssignLocationButton.Id = 4;
            this.AssignLocationButton.Name = "AssignLocationButton";
            // 
            // OpenSheetsButton
            // 
            resources.ApplyResources(this.OpenSheetsButton, "OpenSheetsButton");
            this.OpenSheetsButton.Id = 1;
            this.OpenSheetsButton.Name = "OpenSheetsButton";
            // 
            // CreateViewSheetSetButton
            // 
            resources.ApplyResources(this.CreateViewSheetSetButton, "CreateViewSheetSetButton");
            this.CreateViewSheetSetButton.Id = 2;
            this.CreateViewSheetSetButton.Name = "CreateViewSheetSetButton";
            // 
            // ExportDataButton
            // 
            resources.ApplyResources(this.ExportDataButton, "ExportDataButton");
            this.ExportDataButton.Id = 3;
            this.ExportDataButton.Name = "ExportDataButton";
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
            // StatusComponent
            // 
            this.StatusComponent.SourceBindingSource = this.StatusBindingSource;
            this.StatusComponent.SourceGridView = this.LocationManagerGridView;
            this.StatusComponent.SourceRepositoryItemComboBox = this.StatusComboBox;
            // 
            // FamilyTypeNamesComponent
            // 
            this.FamilyTypeNamesComponent.FamilyFilePathBrowseButton = null;
            this.FamilyTypeNamesComponent.FamilyFilePathColumn = null;
            this.FamilyTypeNamesComponent.FamilyNameColumn = this.TitleBlockColumn;
            this.FamilyTypeNamesComponent.FamilyTypeColumn = this.TitleBlockTypeColumn;
            this.FamilyTypeNamesComponent.FamilyTypeComboBox = this.TitleBlockTypeComboBox;
            // 
            // LorbenixLocationIdColumn
            // 
            resources.ApplyResources(this.LorbenixLocationIdColumn, "LorbenixLocationIdColumn");
            this.LorbenixLocationIdColumn.ColumnEdit = this.LorbenixLocationRepositoryItemLookUpEdit;
            this.LorbenixLocationIdColumn.Name = "LorbenixLocationIdColumn";
            // 
            // LorbenixLocationRepositoryItemLookUpEdit
            // 
            resources.ApplyResources(this.LorbenixLocationRepositoryItemLookUpEdit, "LorbenixLocationRepositoryItemLookUpEdit");
            this.LorbenixLocationRepositoryItemLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.LorbenixLocationRepositoryItemLookUpEdit.Name = "LorbenixLocationRepositoryItemLookUpEdit";
            // 
            // LocationBreakdownManager
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.LocationBreakdownGridControl);
            this.Controls.Add(this.ConfigurationFormAction);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "LocationBreakdownManager";
            ((System.ComponentModel.ISupportInitialize)(this.LayoutCheckEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LocationBreakdownGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LocationManagerGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SelectionFilterRepositoryItemEditButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ScopeBoxRepositoryItemComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TitleBlockColumnComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TitleBlockTypeComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusComponent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FamilyTypeNamesComponent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LorbenixLocationRepositoryItemLookUpEdit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
