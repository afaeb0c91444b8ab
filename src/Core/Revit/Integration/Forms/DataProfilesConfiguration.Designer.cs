namespace alleBex.Core.Revit.Integration.Forms
{
    internal partial class DataProfilesConfiguration
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataProfilesConfiguration));
            this.ProfilesSplitContainerControl = new DevExpress.XtraEditors.SplitContainerControl();
            this.ProfilesBarDockControl = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.BarManager = new DevExpress.XtraBars.BarManager(this.components);
            this.MainMenuBar = new DevExpress.XtraBars.Bar();
            this.ExportBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.ImportBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.ProfilesGridControl = new DevExpress.XtraGrid.GridControl();
            this.ProfilesGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.ProfileNameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ProfileDescriptionGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ProfileSelectionFilterGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ProfileSelectionFilterEditButton = new alleBex.SelectionFilterEditRepositoryItem();
            this.ProfileDirectionGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ProfileDirectionRepositoryItemLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.ProfileSelectionScope = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ProfileSelectionScopeRepositoryItemLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.ProfileExpansionOptionGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ProfileExpansionOptionRepositoryItemLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.ProfileColumnSelectionListGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ProfileColumnSelectionListRepositoryItemComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.ProfileGroupGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ProfileSubGroupGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.FieldsGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.PowerShellNoticeLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.FieldsGridControl = new DevExpress.XtraGrid.GridControl();
            this.FieldsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.FieldOrderGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.FieldColumnNameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.FieldColumnNamesRepositoryItemComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.FieldDescriptionGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.FieldParameterGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.FieldParameterRepositoryItemDynamicNameEdit = new alleBex.AutoCompleteRepositoryItem();
            this.FieldUseDisplayValueGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.FieldPowerShellScriptGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.PowerShellScriptRepositoryItemButtonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.FieldParameterRepositoryItemComboBoxEdit = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.ConfigurationFormAction = new alleBex.Core.Revit.UI.ConfigurationFormAction();
            this.ProfilesGroupControl = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.ProfilesSplitContainerControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProfilesSplitContainerControl.Panel1)).BeginInit();
            this.ProfilesSplitContainerControl.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ProfilesSplitContainerControl.Panel2)).BeginInit();
            this.ProfilesSplitContainerControl.Panel2.SuspendLayout();
            this.ProfilesSplitContainerControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProfilesGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProfilesGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProfileSelectionFilterEditButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProfileDirectionRepositoryItemLookUpEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProfileSelectionScopeRepositoryItemLookUpEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProfileExpansionOptionRepositoryItemLookUpEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProfileColumnSelectionListRepositoryItemComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FieldsGroupControl)).BeginInit();
            this.FieldsGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FieldsGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FieldsGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FieldColumnNamesRepositoryItemComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FieldParameterRepositoryItemDynamicNameEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PowerShellScriptRepositoryItemButtonEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FieldParameterRepositoryItemComboBoxEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProfilesGroupControl)).BeginInit();
            this.ProfilesGroupControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // ProfilesSplitContainerControl
            // 
            this.ProfilesSplitContainerControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.ProfilesSplitContainerControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ProfilesSplitContainerControl.Location = new System.Drawing.Point(2, 22);
            this.ProfilesSplitContainerControl.Margin = new System.Windows.Forms.Padding(0);
            this.ProfilesSplitContainerControl.Name = "ProfilesSplitContainerControl";
            this.ProfilesSplitContainerControl.Panel1.Controls.Add(this.ProfilesGridControl);
            this.ProfilesSplitContainerControl.Panel1.Controls.Add(this.ProfilesBarDockControl);
            this.ProfilesSplitContainerControl.Panel1.Padding = new System.Windows.Forms.Padding(2);
            this.ProfilesSplitContainerControl.Panel1.Text = "Panel1";
            this.ProfilesSplitContainerControl.Panel2.Controls.Add(this.FieldsGroupControl);
            this.ProfilesSplitContainerControl.Panel2.Text = "Panel2";
            this.ProfilesSplitContainerControl.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Panel1;
            this.ProfilesSplitContainerControl.SplitterPosition = 297;
            this.ProfilesSplitContainerControl.TabIndex = 1;
            this.ProfilesSplitContainerControl.Text = "splitContainerControl1";
            // 
            // ProfilesBarDockControl
            // 
            this.ProfilesBarDockControl.CausesValidation = false;
            this.ProfilesBarDockControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.ProfilesBarDockControl.Location = new System.Drawing.Point(2, 2);
            this.ProfilesBarDockControl.Manager = this.BarManager;
            this.ProfilesBarDockControl.Name = "ProfilesBarDockControl";
            this.ProfilesBarDockControl.Size = new System.Drawing.Size(291, 28);
            // 
            // BarManager
            // 
            this.BarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.MainMenuBar});
            this.BarManager.DockControls.Add(this.barDockControlTop);
            this.BarManager.DockControls.Add(this.barDockControlBottom);
            this.BarManager.DockControls.Add(this.barDockControlLeft);
            this.BarManager.DockControls.Add(this.barDockControlRight);
            this.BarManager.DockControls.Add(this.ProfilesBarDockControl);
            this.BarManager.Form = this;
            this.BarManager.Images = null;
            this.BarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ExportBarButtonItem,
            this.ImportBarButtonItem});
            this.BarManager.MainMenu = this.MainMenuBar;
            this.BarManager.MaxItemId = 2;
            // 
            // MainMenuBar
            // 
            this.MainMenuBar.AllowQuickCustomization = false;
            this.MainMenuBar.BarName = "Main menu";
            this.MainMenuBar.DockCol = 0;
            this.MainMenuBar.DockRow = 0;
            this.MainMenuBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.MainMenuBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.ExportBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.ImportBarButtonItem)});
            this.MainMenuBar.OptionsBar.AllowQuickCustomization = false;
            this.MainMenuBar.OptionsBar.DrawDragBorder = false;
            this.MainMenuBar.OptionsBar.UseWholeRow = true;
            this.MainMenuBar.StandaloneBarDockControl = this.ProfilesBarDockControl;
            this.MainMenuBar.Text = "Filtering Tools";
            // 
            // ExportBarButtonItem
            // 
            this.ExportBarButtonItem.Caption = "Export";
            this.ExportBarButtonItem.Id = 0;
            this.ExportBarButtonItem.ImageOptions.Image = global::alleBex.Core.Revit.Integration.Properties.Resources.Export32_Sm;
            this.ExportBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportPathToFile);
            this.ExportBarButtonItem.Name = "ExportBarButtonItem";
            // 
            // ImportBarButtonItem
            // 
            this.ImportBarButtonItem.Caption = "Import";
            this.ImportBarButtonItem.Id = 1;
            this.ImportBarButtonItem.ImageOptions.Image = global::alleBex.Core.Revit.Integration.Properties.Resources.Import32_Sm;
            this.ImportBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ImportPathFromFile);
            this.ImportBarButtonItem.Name = "ImportBarButtonItem";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(2, 22);
            this.barDockControlTop.Manager = this.BarManager;
            this.barDockControlTop.Margin = new System.Windows.Forms.Padding(4);
            this.barDockControlTop.Size = new System.Drawing.Size(297, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(2, 727);
            this.barDockControlBottom.Manager = this.BarManager;
            this.barDockControlBottom.Margin = new System.Windows.Forms.Padding(4);
            this.barDockControlBottom.Size = new System.Drawing.Size(297, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(2, 22);
            this.barDockControlLeft.Manager = this.BarManager;
            this.barDockControlLeft.Margin = new System.Windows.Forms.Padding(4);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 705);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(299, 22);
            this.barDockControlRight.Manager = this.BarManager;
            this.barDockControlRight.Margin = new System.Windows.Forms.Padding(4);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 705);
            // 
            // ProfilesGridControl
            // 
            this.ProfilesGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ProfilesGridControl.Location = new System.Drawing.Point(2, 30);
            this.ProfilesGridControl.MainView = this.ProfilesGridView;
            this.ProfilesGridControl.Margin = new System.Windows.Forms.Padding(4);
            this.ProfilesGridControl.MenuManager = this.BarManager;
            this.ProfilesGridControl.Name = "ProfilesGridControl";
            this.ProfilesGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ProfileSelectionFilterEditButton,
            this.ProfileColumnSelectionListRepositoryItemComboBox,
            this.ProfileExpansionOptionRepositoryItemLookUpEdit,
            this.ProfileSelectionScopeRepositoryItemLookUpEdit,
            this.ProfileDirectionRepositoryItemLookUpEdit});
            this.ProfilesGridControl.ShowOnlyPredefinedDetails = true;
            this.ProfilesGridControl.Size = new System.Drawing.Size(291, 263);
            this.ProfilesGridControl.TabIndex = 4;
            this.ProfilesGridControl.UseEmbeddedNavigator = true;
            this.ProfilesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ProfilesGridView});
            // 
            // ProfilesGridView
            // 
            this.ProfilesGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.ProfileNameGridColumn,
            this.ProfileDescriptionGridColumn,
            this.ProfileSelectionFilterGridColumn,
            this.ProfileDirectionGridColumn,
            this.ProfileSelectionScope,
            this.ProfileExpansionOptionGridColumn,
            this.ProfileColumnSelectionListGridColumn,
            this.ProfileGroupGridColumn,
            this.ProfileSubGroupGridColumn});
            this.ProfilesGridView.FixedLineWidth = 1;
            this.ProfilesGridView.GridControl = this.ProfilesGridControl;
            this.ProfilesGridView.Name = "ProfilesGridView";
            this.ProfilesGridView.OptionsBehavior.Editable = false;
            this.ProfilesGridView.OptionsBehavior.ReadOnly = true;
            this.ProfilesGridView.OptionsDetail.EnableMasterViewMode = false;
            this.ProfilesGridView.OptionsMenu.EnableGroupPanelMenu = false;
            this.ProfilesGridView.OptionsView.ShowGroupPanel = false;
            this.ProfilesGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.ProfilesGridView_FocusedRowChanged);
            // 
            // ProfileNameGridColumn
            // 
            this.ProfileNameGridColumn.AppearanceCell.Options.UseTextOptions = true;
            this.ProfileNameGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.ProfileNameGridColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.ProfileNameGridColumn.Caption = "Profile Name";
            this.ProfileNameGridColumn.FieldName = "ProfileName";
            this.ProfileNameGridColumn.MinWidth = 125;
            this.ProfileNameGridColumn.Name = "ProfileNameGridColumn";
            this.ProfileNameGridColumn.OptionsColumn.AllowShowHide = false;
            this.ProfileNameGridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.ProfileNameGridColumn.Visible = true;
            this.ProfileNameGridColumn.VisibleIndex = 0;
            this.ProfileNameGridColumn.Width = 125;
            // 
            // ProfileDescriptionGridColumn
            // 
            this.ProfileDescriptionGridColumn.AppearanceCell.Options.UseTextOptions = true;
            this.ProfileDescriptionGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.ProfileDescriptionGridColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.ProfileDescriptionGridColumn.Caption = "Profile Description";
            this.ProfileDescriptionGridColumn.FieldName = "Description";
            this.ProfileDescriptionGridColumn.MinWidth = 225;
            this.ProfileDescriptionGridColumn.Name = "ProfileDescriptionGridColumn";
            this.ProfileDescriptionGridColumn.OptionsColumn.AllowShowHide = false;
            this.ProfileDescriptionGridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.ProfileDescriptionGridColumn.Visible = true;
            this.ProfileDescriptionGridColumn.VisibleIndex = 1;
            this.ProfileDescriptionGridColumn.Width = 225;
            // 
            // ProfileSelectionFilterGridColumn
            // 
            this.ProfileSelectionFilterGridColumn.AppearanceCell.Options.UseTextOptions = true;
            this.ProfileSelectionFilterGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ProfileSelectionFilterGridColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.ProfileSelectionFilterGridColumn.Caption = "Filter";
            this.ProfileSelectionFilterGridColumn.ColumnEdit = this.ProfileSelectionFilterEditButton;
            this.ProfileSelectionFilterGridColumn.ColumnEditName = "SelectionNameRepositoryItemOnlyNameEdit";
            this.ProfileSelectionFilterGridColumn.FieldName = "SelectionFilterName";
            this.ProfileSelectionFilterGridColumn.MinWidth = 200;
            this.ProfileSelectionFilterGridColumn.Name = "ProfileSelectionFilterGridColumn";
            this.ProfileSelectionFilterGridColumn.OptionsColumn.AllowShowHide = false;
            this.ProfileSelectionFilterGridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.ProfileSelectionFilterGridColumn.Visible = true;
            this.ProfileSelectionFilterGridColumn.VisibleIndex = 2;
            this.ProfileSelectionFilterGridColumn.Width = 200;
            // 
            // ProfileSelectionFilterEditButton
            // 
            this.ProfileSelectionFilterEditButton.AutoHeight = false;
            this.ProfileSelectionFilterEditButton.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ProfileSelectionFilterEditButton.Name = "ProfileSelectionFilterEditButton";
            this.ProfileSelectionFilterEditButton.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.ProfileSelectionFilterEditButton.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ProfileSelectionEditButtonClick);
            // 
            // ProfileDirectionGridColumn
            // 
            this.ProfileDirectionGridColumn.AppearanceCell.Options.UseTextOptions = true;
            this.ProfileDirectionGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.ProfileDirectionGridColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.ProfileDirectionGridColumn.Caption = "Direction";
            this.ProfileDirectionGridColumn.ColumnEdit = this.ProfileDirectionRepositoryItemLookUpEdit;
            this.ProfileDirectionGridColumn.FieldName = "Direction";
            this.ProfileDirectionGridColumn.Name = "ProfileDirectionGridColumn";
            this.ProfileDirectionGridColumn.OptionsColumn.AllowShowHide = false;
            this.ProfileDirectionGridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.ProfileDirectionGridColumn.Visible = true;
            this.ProfileDirectionGridColumn.VisibleIndex = 3;
            this.ProfileDirectionGridColumn.Width = 80;
            // 
            // ProfileDirectionRepositoryItemLookUpEdit
            // 
            this.ProfileDirectionRepositoryItemLookUpEdit.AutoHeight = false;
            this.ProfileDirectionRepositoryItemLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(global::alleBex.Core.Revit.Integration.Properties.Resources.Info32_Editor, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None))});
            this.ProfileDirectionRepositoryItemLookUpEdit.Name = "ProfileDirectionRepositoryItemLookUpEdit";
            this.ProfileDirectionRepositoryItemLookUpEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ProfileDirectionButtonClick);
            // 
            // ProfileSelectionScope
            // 
            this.ProfileSelectionScope.AppearanceCell.Options.UseTextOptions = true;
            this.ProfileSelectionScope.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.ProfileSelectionScope.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.ProfileSelectionScope.Caption = "Scope";
            this.ProfileSelectionScope.ColumnEdit = this.ProfileSelectionScopeRepositoryItemLookUpEdit;
            this.ProfileSelectionScope.FieldName = "SelectionScope";
            this.ProfileSelectionScope.Name = "ProfileSelectionScope";
            this.ProfileSelectionScope.OptionsColumn.AllowShowHide = false;
            this.ProfileSelectionScope.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.ProfileSelectionScope.Visible = true;
            this.ProfileSelectionScope.VisibleIndex = 4;
            this.ProfileSelectionScope.Width = 80;
            // 
            // ProfileSelectionScopeRepositoryItemLookUpEdit
            // 
            this.ProfileSelectionScopeRepositoryItemLookUpEdit.AutoHeight = false;
            this.ProfileSelectionScopeRepositoryItemLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(global::alleBex.Core.Revit.Integration.Properties.Resources.Info32_Editor, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None))});
            this.ProfileSelectionScopeRepositoryItemLookUpEdit.Name = "ProfileSelectionScopeRepositoryItemLookUpEdit";
            this.ProfileSelectionScopeRepositoryItemLookUpEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ProfileSelectionScopeThresholdButtonClick);
            // 
            // ProfileExpansionOptionGridColumn
            // 
            this.ProfileExpansionOptionGridColumn.AppearanceCell.Options.UseTextOptions = true;
            this.ProfileExpansionOptionGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.ProfileExpansionOptionGridColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.ProfileExpansionOptionGridColumn.Caption = "Expansion Option";
            this.ProfileExpansionOptionGridColumn.ColumnEdit = this.ProfileExpansionOptionRepositoryItemLookUpEdit;
            this.ProfileExpansionOptionGridColumn.FieldName = "ExpansionOption";
            this.ProfileExpansionOptionGridColumn.MinWidth = 80;
            this.ProfileExpansionOptionGridColumn.Name = "ProfileExpansionOptionGridColumn";
            this.ProfileExpansionOptionGridColumn.OptionsColumn.AllowShowHide = false;
            this.ProfileExpansionOptionGridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.ProfileExpansionOptionGridColumn.Visible = true;
            this.ProfileExpansionOptionGridColumn.VisibleIndex = 5;
            this.ProfileExpansionOptionGridColumn.Width = 80;
            // 
            // ProfileExpansionOptionRepositoryItemLookUpEdit
            // 
            this.ProfileExpansionOptionRepositoryItemLookUpEdit.AutoHeight = false;
            this.ProfileExpansionOptionRepositoryItemLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(global::alleBex.Core.Revit.Integration.Properties.Resources.Info32_Editor, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None))});
            this.ProfileExpansionOptionRepositoryItemLookUpEdit.Name = "ProfileExpansionOptionRepositoryItemLookUpEdit";
            this.ProfileExpansionOptionRepositoryItemLookUpEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ProfileExpansionOptionButtonClick);
            // 
            // ProfileColumnSelectionListGridColumn
            // 
            this.ProfileColumnSelectionListGridColumn.AppearanceCell.Options.UseTextOptions = true;
            this.ProfileColumnSelectionListGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.ProfileColumnSelectionListGridColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.ProfileColumnSelectionListGridColumn.Caption = "Column Selection List";
            this.ProfileColumnSelectionListGridColumn.ColumnEdit = this.ProfileColumnSelectionListRepositoryItemComboBox;
            this.ProfileColumnSelectionListGridColumn.FieldName = "ColumnSelectionList";
            this.ProfileColumnSelectionListGridColumn.MinWidth = 80;
            this.ProfileColumnSelectionListGridColumn.Name = "ProfileColumnSelectionListGridColumn";
            this.ProfileColumnSelectionListGridColumn.OptionsColumn.AllowShowHide = false;
            this.ProfileColumnSelectionListGridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.ProfileColumnSelectionListGridColumn.Visible = true;
            this.ProfileColumnSelectionListGridColumn.VisibleIndex = 6;
            this.ProfileColumnSelectionListGridColumn.Width = 100;
            // 
            // ProfileColumnSelectionListRepositoryItemComboBox
            // 
            this.ProfileColumnSelectionListRepositoryItemComboBox.AutoHeight = false;
            this.ProfileColumnSelectionListRepositoryItemComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(global::alleBex.Core.Revit.Integration.Properties.Resources.Info32_Editor, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None))});
            this.ProfileColumnSelectionListRepositoryItemComboBox.Name = "ProfileColumnSelectionListRepositoryItemComboBox";
            this.ProfileColumnSelectionListRepositoryItemComboBox.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ProfileColumnSelectionListButtonClick);
            // 
            // ProfileGroupGridColumn
            // 
            this.ProfileGroupGridColumn.AppearanceCell.Options.UseTextOptions = true;
            this.ProfileGroupGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.ProfileGroupGridColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.ProfileGroupGridColumn.Caption = "Group";
            this.ProfileGroupGridColumn.FieldName = "Group";
            this.ProfileGroupGridColumn.MinWidth = 100;
            this.ProfileGroupGridColumn.Name = "ProfileGroupGridColumn";
            this.ProfileGroupGridColumn.OptionsColumn.AllowShowHide = false;
            this.ProfileGroupGridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.ProfileGroupGridColumn.Visible = true;
            this.ProfileGroupGridColumn.VisibleIndex = 7;
            this.ProfileGroupGridColumn.Width = 100;
            // 
            // ProfileSubGroupGridColumn
            // 
            this.ProfileSubGroupGridColumn.AppearanceCell.Options.UseTextOptions = true;
            this.ProfileSubGroupGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.ProfileSubGroupGridColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.ProfileSubGroupGridColumn.Caption = "Sub Group";
            this.ProfileSubGroupGridColumn.FieldName = "SubGroup";
            this.ProfileSubGroupGridColumn.MinWidth = 100;
            this.ProfileSubGroupGridColumn.Name = "ProfileSubGroupGridColumn";
            this.ProfileSubGroupGridColumn.OptionsColumn.AllowShowHide = false;
            this.ProfileSubGroupGridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.ProfileSubGroupGridColumn.Visible = true;
            this.ProfileSubGroupGridColumn.VisibleIndex = 8;
            this.ProfileSubGroupGridColumn.Width = 100;
            // 
            // FieldsGroupControl
            // 
            this.FieldsGroupControl.ContentImageOptions.ImageIndex = 0;
            this.FieldsGroupControl.Controls.Add(this.PowerShellNoticeLabelControl);
            this.FieldsGroupControl.Controls.Add(this.FieldsGridControl);
            this.FieldsGroupControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FieldsGroupControl.GroupStyle = DevExpress.Utils.GroupStyle.Title;
            this.FieldsGroupControl.HeaderImageOptions.Image = global::alleBex.Core.Revit.Integration.Properties.Resources.Components32_Sm;
            this.FieldsGroupControl.Location = new System.Drawing.Point(0, 0);
            this.FieldsGroupControl.Margin = new System.Windows.Forms.Padding(0);
            this.FieldsGroupControl.Name = "FieldsGroupControl";
            this.FieldsGroupControl.ShowCaption = false;
            this.FieldsGroupControl.Size = new System.Drawing.Size(288, 535);
            this.FieldsGroupControl.TabIndex = 5;
            this.FieldsGroupControl.Text = "Profiles";
            // 
            // PowerShellNoticeLabelControl
            // 
            this.PowerShellNoticeLabelControl.Appearance.FontSizeDelta = -1;
            this.PowerShellNoticeLabelControl.Appearance.Image = global::alleBex.Core.Revit.Integration.Properties.Resources.Info_16x16;
            this.PowerShellNoticeLabelControl.Appearance.Options.UseFont = true;
            this.PowerShellNoticeLabelControl.Appearance.Options.UseImage = true;
            this.PowerShellNoticeLabelControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PowerShellNoticeLabelControl.ImageOptions.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.PowerShellNoticeLabelControl.Location = new System.Drawing.Point(2, 487);
            this.PowerShellNoticeLabelControl.Margin = new System.Windows.Forms.Padding(4);
            this.PowerShellNoticeLabelControl.Name = "PowerShellNoticeLabelControl";
            this.PowerShellNoticeLabelControl.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.PowerShellNoticeLabelControl.Size = new System.Drawing.Size(284, 46);
            this.PowerShellNoticeLabelControl.TabIndex = 5;
            this.PowerShellNoticeLabelControl.Text = "PowerShell Scripting is Available for This Field as a Secondary Data Source";
            // 
            // FieldsGridControl
            // 
            this.FieldsGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FieldsGridControl.Location = new System.Drawing.Point(2, 22);
            this.FieldsGridControl.MainView = this.FieldsGridView;
            this.FieldsGridControl.Margin = new System.Windows.Forms.Padding(4);
            this.FieldsGridControl.MenuManager = this.BarManager;
            this.FieldsGridControl.Name = "FieldsGridControl";
            this.FieldsGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.FieldColumnNamesRepositoryItemComboBox,
            this.FieldParameterRepositoryItemDynamicNameEdit,
            this.FieldParameterRepositoryItemComboBoxEdit,
            this.PowerShellScriptRepositoryItemButtonEdit});
            this.FieldsGridControl.ShowOnlyPredefinedDetails = true;
            this.FieldsGridControl.Size = new System.Drawing.Size(284, 511);
            this.FieldsGridControl.TabIndex = 4;
            this.FieldsGridControl.UseEmbeddedNavigator = true;
            this.FieldsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.FieldsGridView});
            // 
            // FieldsGridView
            // 
            this.FieldsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.FieldOrderGridColumn,
            this.FieldColumnNameGridColumn,
            this.FieldDescriptionGridColumn,
            this.FieldParameterGridColumn,
            this.FieldUseDisplayValueGridColumn,
            this.FieldPowerShellScriptGridColumn});
            this.FieldsGridView.FixedLineWidth = 1;
            this.FieldsGridView.GridControl = this.FieldsGridControl;
            this.FieldsGridView.Name = "FieldsGridView";
            this.FieldsGridView.OptionsBehavior.Editable = false;
            this.FieldsGridView.OptionsBehavior.ReadOnly = true;
            this.FieldsGridView.OptionsDetail.EnableMasterViewMode = false;
            this.FieldsGridView.OptionsMenu.EnableGroupPanelMenu = false;
            this.FieldsGridView.OptionsNavigation.AutoMoveRowFocus = false;
            this.FieldsGridView.OptionsView.ShowGroupPanel = false;
            // 
            // FieldOrderGridColumn
            // 
            this.FieldOrderGridColumn.AppearanceCell.Options.UseTextOptions = true;
            this.FieldOrderGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.FieldOrderGridColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.FieldOrderGridColumn.Caption = "Order";
            this.FieldOrderGridColumn.FieldName = "Order";
            this.FieldOrderGridColumn.MinWidth = 40;
            this.FieldOrderGridColumn.Name = "FieldOrderGridColumn";
            this.FieldOrderGridColumn.OptionsColumn.AllowShowHide = false;
            this.FieldOrderGridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // FieldColumnNameGridColumn
            // 
            this.FieldColumnNameGridColumn.AppearanceCell.Options.UseTextOptions = true;
            this.FieldColumnNameGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.FieldColumnNameGridColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.FieldColumnNameGridColumn.Caption = "Column Name";
            this.FieldColumnNameGridColumn.ColumnEdit = this.FieldColumnNamesRepositoryItemComboBox;
            this.FieldColumnNameGridColumn.FieldName = "ColumnName";
            this.FieldColumnNameGridColumn.MinWidth = 125;
            this.FieldColumnNameGridColumn.Name = "FieldColumnNameGridColumn";
            this.FieldColumnNameGridColumn.OptionsColumn.AllowShowHide = false;
            this.FieldColumnNameGridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // FieldColumnNamesRepositoryItemComboBox
            // 
            this.FieldColumnNamesRepositoryItemComboBox.AutoHeight = false;
            this.FieldColumnNamesRepositoryItemComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None))});
            this.FieldColumnNamesRepositoryItemComboBox.Name = "FieldColumnNamesRepositoryItemComboBox";
            this.FieldColumnNamesRepositoryItemComboBox.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // FieldDescriptionGridColumn
            // 
            this.FieldDescriptionGridColumn.AppearanceCell.Options.UseTextOptions = true;
            this.FieldDescriptionGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.FieldDescriptionGridColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.FieldDescriptionGridColumn.Caption = "Field Description";
            this.FieldDescriptionGridColumn.FieldName = "Description";
            this.FieldDescriptionGridColumn.MinWidth = 200;
            this.FieldDescriptionGridColumn.Name = "FieldDescriptionGridColumn";
            this.FieldDescriptionGridColumn.OptionsColumn.AllowShowHide = false;
            this.FieldDescriptionGridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // FieldParameterGridColumn
            // 
            this.FieldParameterGridColumn.AppearanceCell.Options.UseTextOptions = true;
            this.FieldParameterGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.FieldParameterGridColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.FieldParameterGridColumn.Caption = "Parameter";
            this.FieldParameterGridColumn.ColumnEdit = this.FieldParameterRepositoryItemDynamicNameEdit;
            this.FieldParameterGridColumn.FieldName = "Parameter";
            this.FieldParameterGridColumn.MinWidth = 200;
            this.FieldParameterGridColumn.Name = "FieldParameterGridColumn";
            this.FieldParameterGridColumn.OptionsColumn.AllowShowHide = false;
            this.FieldParameterGridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // FieldParameterRepositoryItemDynamicNameEdit
            // 
            this.FieldParameterRepositoryItemDynamicNameEdit.AutoHeight = false;
            this.FieldParameterRepositoryItemDynamicNameEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(global::alleBex.Core.Revit.Integration.Properties.Resources.Info32_Editor, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None))});
            this.FieldParameterRepositoryItemDynamicNameEdit.Name = "FieldParameterRepositoryItemDynamicNameEdit";
            this.FieldParameterRepositoryItemDynamicNameEdit.ReadOnly = true;
            this.FieldParameterRepositoryItemDynamicNameEdit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.FieldParameterRepositoryItemDynamicNameEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.FieldParameterRepositoryItemDynamicNameButtonClick);
            // 
            // FieldUseDisplayValueGridColumn
            // 
            this.FieldUseDisplayValueGridColumn.AppearanceCell.Options.UseTextOptions = true;
            this.FieldUseDisplayValueGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.FieldUseDisplayValueGridColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.FieldUseDisplayValueGridColumn.Caption = "Use Display Value";
            this.FieldUseDisplayValueGridColumn.FieldName = "UseDisplayValue";
            this.FieldUseDisplayValueGridColumn.MinWidth = 75;
            this.FieldUseDisplayValueGridColumn.Name = "FieldUseDisplayValueGridColumn";
            this.FieldUseDisplayValueGridColumn.OptionsColumn.AllowShowHide = false;
            this.FieldUseDisplayValueGridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // FieldPowerShellScriptGridColumn
            // 
            this.FieldPowerShellScriptGridColumn.AppearanceCell.Options.UseTextOptions = true;
            this.FieldPowerShellScriptGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.FieldPowerShellScriptGridColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.FieldPowerShellScriptGridColumn.Caption = "PowerShell Script Filter";
            this.FieldPowerShellScriptGridColumn.ColumnEdit = this.PowerShellScriptRepositoryItemButtonEdit;
            this.FieldPowerShellScriptGridColumn.FieldName = "PowerShellScript";
            this.FieldPowerShellScriptGridColumn.MinWidth = 100;
            this.FieldPowerShellScriptGridColumn.Name = "FieldPowerShellScriptGridColumn";
            this.FieldPowerShellScriptGridColumn.OptionsColumn.AllowShowHide = false;
            this.FieldPowerShellScriptGridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // PowerShellScriptRepositoryItemButtonEdit
            // 
            this.PowerShellScriptRepositoryItemButtonEdit.AutoHeight = false;
            this.PowerShellScriptRepositoryItemButtonEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.PowerShellScriptRepositoryItemButtonEdit.Name = "PowerShellScriptRepositoryItemButtonEdit";
            this.PowerShellScriptRepositoryItemButtonEdit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // FieldParameterRepositoryItemComboBoxEdit
            // 
            this.FieldParameterRepositoryItemComboBoxEdit.AutoHeight = false;
            this.FieldParameterRepositoryItemComboBoxEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None))});
            this.FieldParameterRepositoryItemComboBoxEdit.Name = "FieldParameterRepositoryItemComboBoxEdit";
            this.FieldParameterRepositoryItemComboBoxEdit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // ConfigurationFormAction
            // 
            this.ConfigurationFormAction.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ConfigurationFormAction.Location = new System.Drawing.Point(2, 676);
            this.ConfigurationFormAction.Margin = new System.Windows.Forms.Padding(2);
            this.ConfigurationFormAction.Name = "ConfigurationFormAction";
            this.ConfigurationFormAction.Size = new System.Drawing.Size(297, 51);
            this.ConfigurationFormAction.TabIndex = 6;
            // 
            // ProfilesGroupControl
            // 
            this.ProfilesGroupControl.Controls.Add(this.ProfilesSplitContainerControl);
            this.ProfilesGroupControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ProfilesGroupControl.Location = new System.Drawing.Point(2, 22);
            this.ProfilesGroupControl.Margin = new System.Windows.Forms.Padding(0);
            this.ProfilesGroupControl.Name = "ProfilesGroupControl";
            this.ProfilesGroupControl.Size = new System.Drawing.Size(297, 654);
            this.ProfilesGroupControl.TabIndex = 7;
            this.ProfilesGroupControl.Text = "Profiles";
            // 
            // DataProfilesConfiguration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(301, 729);
            this.Controls.Add(this.ProfilesGroupControl);
            this.Controls.Add(this.ConfigurationFormAction);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(200, 500);
            this.Name = "DataProfilesConfiguration";
            this.Text = "alleBex Data Profiles Configuration";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.HandleLoad);
            ((System.ComponentModel.ISupportInitialize)(this.ProfilesSplitContainerControl.Panel1)).EndInit();
            this.ProfilesSplitContainerControl.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ProfilesSplitContainerControl.Panel2)).EndInit();
            this.ProfilesSplitContainerControl.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ProfilesSplitContainerControl)).EndInit();
            this.ProfilesSplitContainerControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProfilesGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProfilesGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProfileSelectionFilterEditButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProfileDirectionRepositoryItemLookUpEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProfileSelectionScopeRepositoryItemLookUpEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProfileExpansionOptionRepositoryItemLookUpEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProfileColumnSelectionListRepositoryItemComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FieldsGroupControl)).EndInit();
            this.FieldsGroupControl.ResumeLayout(false);
            this.FieldsGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FieldsGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FieldsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FieldColumnNamesRepositoryItemComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FieldParameterRepositoryItemDynamicNameEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PowerShellScriptRepositoryItemButtonEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FieldParameterRepositoryItemComboBoxEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProfilesGroupControl)).EndInit();
            this.ProfilesGroupControl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
