/*
 * Builds the rules tree, category tree, option, name and toolbar controls, and wires their click
 * and Load handlers.
 */
namespace alleBex.Core.Revit.SelectionFilter.Forms
{
    internal partial class SelectionFilterDesigner
    {
        /// <summary>
        /// Every BeginInit is matched by an EndInit once all properties are set.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectionFilterDesigner));
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemLookUpEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.RulesTreeListPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.RulesTreeListPopupAddAndButton = new DevExpress.XtraBars.BarButtonItem();
            this.RulesTreeListPopupAddOrButton = new DevExpress.XtraBars.BarButtonItem();
            this.RulesTreeListPopupAddButton = new DevExpress.XtraBars.BarButtonItem();
            this.RulesTreeListPopupConvertAndButton = new DevExpress.XtraBars.BarButtonItem();
            this.RulesTreeListPopupConvertOrButton = new DevExpress.XtraBars.BarButtonItem();
            this.RulesTreeListPopupDeleteButton = new DevExpress.XtraBars.BarButtonItem();
            this.RulesTreeListPopupDuplicateButton = new DevExpress.XtraBars.BarButtonItem();
            this.RulesTreeListBarManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.DeleteButton = new DevExpress.XtraEditors.SimpleButton();
            this.DuplicateButton = new DevExpress.XtraEditors.SimpleButton();
            this.AddOrButton = new DevExpress.XtraEditors.SimpleButton();
            this.AddAndButton = new DevExpress.XtraEditors.SimpleButton();
            this.AddConditionButton = new DevExpress.XtraEditors.SimpleButton();
            this.RulesTreeList = new DevExpress.XtraTreeList.TreeList();
            this.RulesAndOrColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.RulesParameterColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.RulesParameterComboBoxEdit = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.RulesOperatorColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.RulesOperatorLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.RulesInputTypeColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.RulesInputTypeLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.RulesValueColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.RulesValueTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.PrecisionSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.PrecisionLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.ExpansionOptionsGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.IncludeNestedCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.ExpandAssembliesGroupsCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.IncludeInsulationCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.DefaultActionCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.DefaultActionComboEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.UncheckAllCategoriesButton = new DevExpress.XtraEditors.SimpleButton();
            this.CheckAllCategoriesButton = new DevExpress.XtraEditors.SimpleButton();
            this.HideUncheckedCategoriesCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.CategoryTreeList = new DevExpress.XtraTreeList.TreeList();
            this.CategoryListNameColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.ConfigurationFormAction = new alleBex.Core.Revit.UI.ConfigurationFormAction();
            this.NameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.NameGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.SubGroupTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.SubGroupLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.GroupTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.GroupLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.ToolBarManager = new DevExpress.XtraBars.BarManager(this.components);
            this.MainMenuBar = new DevExpress.XtraBars.Bar();
            this.CopyButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.ExportButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.ImportButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
            this.CategoriesGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.RulesGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.OptionsGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.EditPowerShellScript = new DevExpress.XtraEditors.SimpleButton();
            this.EnablePowerShellCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.ForceDotNotEvaulationCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.CaseSensitiveConditionsCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.DefaultActionGroupControl = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RulesTreeListPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RulesTreeListBarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RulesTreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RulesParameterComboBoxEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RulesOperatorLookUpEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RulesInputTypeLookUpEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RulesValueTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrecisionSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpansionOptionsGroupControl)).BeginInit();
            this.ExpansionOptionsGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IncludeNestedCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpandAssembliesGroupsCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IncludeInsulationCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DefaultActionCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DefaultActionComboEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HideUncheckedCategoriesCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CategoryTreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NameGroupControl)).BeginInit();
            this.NameGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SubGroupTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GroupTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToolBarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CategoriesGroupControl)).BeginInit();
            this.CategoriesGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RulesGroupControl)).BeginInit();
            this.RulesGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OptionsGroupControl)).BeginInit();
            this.OptionsGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EnablePowerShellCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ForceDotNotEvaulationCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CaseSensitiveConditionsCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DefaultActionGroupControl)).BeginInit();
            this.DefaultActionGroupControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // RepositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemComboBox1.Buttons1"))))});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // RepositoryItemLookUpEdit1
            // 
            this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemLookUpEdit1.Buttons1"))))});
            this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            // 
            // RepositoryItemLookUpEdit2
            // 
            this.repositoryItemLookUpEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemLookUpEdit2.Buttons1"))))});
            this.repositoryItemLookUpEdit2.Name = "repositoryItemLookUpEdit2";
            // 
            // RepositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // RulesTreeListPopupMenu
            // 
            this.RulesTreeListPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.RulesTreeListPopupAddAndButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.RulesTreeListPopupAddOrButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.RulesTreeListPopupAddButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.RulesTreeListPopupConvertAndButton, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.RulesTreeListPopupConvertOrButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.RulesTreeListPopupDeleteButton, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.RulesTreeListPopupDuplicateButton)});
            this.RulesTreeListPopupMenu.Manager = this.RulesTreeListBarManager;
            this.RulesTreeListPopupMenu.Name = "RulesTreeListPopupMenu";
            // 
            // RulesTreeListPopupAddAndButton
            // 
            resources.ApplyResources(this.RulesTreeListPopupAddAndButton, "RulesTreeListPopupAddAndButton");
            this.RulesTreeListPopupAddAndButton.Caption = "Add And";
            this.RulesTreeListPopupAddAndButton.Id = 4;
            this.RulesTreeListPopupAddAndButton.Name = "RulesTreeListPopupAddAndButton";
            // 
            // RulesTreeListPopupAddOrButton
            // 
            resources.ApplyResources(this.RulesTreeListPopupAddOrButton, "RulesTreeListPopupAddOrButton");
            this.RulesTreeListPopupAddOrButton.Caption = "Add Or";
            this.RulesTreeListPopupAddOrButton.Id = 5;
            this.RulesTreeListPopupAddOrButton.Name = "RulesTreeListPopupAddOrButton";
            // 
            // RulesTreeListPopupAddButton
            // 
            resources.ApplyResources(this.RulesTreeListPopupAddButton, "RulesTreeListPopupAddButton");
            this.RulesTreeListPopupAddButton.Caption = "Add Condition";
            this.RulesTreeListPopupAddButton.Id = 6;
            this.RulesTreeListPopupAddButton.Name = "RulesTreeListPopupAddButton";
            // 
            // RulesTreeListPopupConvertAndButton
            // 
            resources.ApplyResources(this.RulesTreeListPopupConvertAndButton, "RulesTreeListPopupConvertAndButton");
            this.RulesTreeListPopupConvertAndButton.Caption = "Is Conjunction (And)";
            this.RulesTreeListPopupConvertAndButton.CategoryGuid = new System.Guid("974aa05c-ad28-4b39-a880-ff034d403176");
            this.RulesTreeListPopupConvertAndButton.Id = 1;
            this.RulesTreeListPopupConvertAndButton.Name = "RulesTreeListPopupConvertAndButton";
            // 
            // RulesTreeListPopupConvertOrButton
            // 
            resources.ApplyResources(this.RulesTreeListPopupConvertOrButton, "RulesTreeListPopupConvertOrButton");
            this.RulesTreeListPopupConvertOrButton.Caption = "Convert To Disjunction (Or)";
            this.RulesTreeListPopupConvertOrButton.CategoryGuid = new System.Guid("974aa05c-ad28-4b39-a880-ff034d403176");
            this.RulesTreeListPopupConvertOrButton.Id = 0;
            this.RulesTreeListPopupConvertOrButton.Name = "RulesTreeListPopupConvertOrButton";
            // 
            // RulesTreeListPopupDeleteButton
            // 
            resources.ApplyResources(this.RulesTreeListPopupDeleteButton, "RulesTreeListPopupDeleteButton");
            this.RulesTreeListPopupDeleteButton.Caption = "Delete";
            this.RulesTreeListPopupDeleteButton.CategoryGuid = new System.Guid("d743682a-e1b0-44ae-b83d-caad2086f749");
            this.RulesTreeListPopupDeleteButton.Id = 2;
            this.RulesTreeListPopupDeleteButton.Name = "RulesTreeListPopupDeleteButton";
            // 
            // RulesTreeListPopupDuplicateButton
            // 
            resources.ApplyResources(this.RulesTreeListPopupDuplicateButton, "RulesTreeListPopupDuplicateButton");
            this.RulesTreeListPopupDuplicateButton.Caption = "Duplicate";
            this.RulesTreeListPopupDuplicateButton.CategoryGuid = new System.Guid("d743682a-e1b0-44ae-b83d-caad2086f749");
            this.RulesTreeListPopupDuplicateButton.Id = 3;
            this.RulesTreeListPopupDuplicateButton.Name = "RulesTreeListPopupDuplicateButton";
            // 
            // RulesTreeListBarManager
            // 
            this.RulesTreeListBarManager.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
            ((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("RulesTreeListBarManager.Categories"))),
            ((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("RulesTreeListBarManager.Categories1")))});
            this.RulesTreeListBarManager.DockControls.Add(this.barDockControlTop);
            this.RulesTreeListBarManager.DockControls.Add(this.barDockControlBottom);
            this.RulesTreeListBarManager.DockControls.Add(this.barDockControlLeft);
            this.RulesTreeListBarManager.DockControls.Add(this.barDockControlRight);
            this.RulesTreeListBarManager.Form = this;
            this.RulesTreeListBarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.RulesTreeListPopupConvertOrButton,
            this.RulesTreeListPopupConvertAndButton,
            this.RulesTreeListPopupDeleteButton,
            this.RulesTreeListPopupDuplicateButton,
            this.RulesTreeListPopupAddAndButton,
            this.RulesTreeListPopupAddOrButton,
            this.RulesTreeListPopupAddButton});
            this.RulesTreeListBarManager.MaxItemId = 7;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.RulesTreeListBarManager;
            this.barDockControlTop.Size = new System.Drawing.Size(954, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 380);
            this.barDockControlBottom.Manager = this.RulesTreeListBarManager;
            this.barDockControlBottom.Size = new System.Drawing.Size(954, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.RulesTreeListBarManager;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 380);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(954, 0);
            this.barDockControlRight.Manager = this.RulesTreeListBarManager;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 380);
            // 
            // DeleteButton
            // 
            resources.ApplyResources(this.DeleteButton, "DeleteButton");
            this.DeleteButton.Location = new System.Drawing.Point(542, 23);
            this.DeleteButton.MaximumSize = new System.Drawing.Size(90, 35);
            this.DeleteButton.MinimumSize = new System.Drawing.Size(90, 35);
            this.DeleteButton.Name = "DeleteButton";
            this.DeleteButton.Size = new System.Drawing.Size(90, 35);
            this.DeleteButton.TabIndex = 6;
            this.DeleteButton.Text = "&Delete";
            this.DeleteButton.ToolTipController = this.toolTipController;
            this.DeleteButton.Click += new System.EventHandler(this.OnEditOperationClick);
            // 
            // DuplicateButton
            // 
            resources.ApplyResources(this.DuplicateButton, "DuplicateButton");
            this.DuplicateButton.Location = new System.Drawing.Point(448, 23);
            this.DuplicateButton.MaximumSize = new System.Drawing.Size(90, 35);
            this.DuplicateButton.MinimumSize = new System.Drawing.Size(90, 35);
            this.DuplicateButton.Name = "DuplicateButton";
            this.DuplicateButton.Size = new System.Drawing.Size(90, 35);
            this.DuplicateButton.TabIndex = 5;
            this.DuplicateButton.Text = "&Duplicate";
            this.DuplicateButton.ToolTipController = this.toolTipController;
            this.DuplicateButton.Click += new System.EventHandler(this.ApplyOperations);
            // 
            // AddOrButton
            // 
            resources.ApplyResources(this.AddOrButton, "AddOrButton");
            this.AddOrButton.Location = new System.Drawing.Point(195, 23);
            this.AddOrButton.MaximumSize = new System.Drawing.Size(90, 35);
            this.AddOrButton.MinimumSize = new System.Drawing.Size(90, 35);
            this.AddOrButton.Name = "AddOrButton";
            this.AddOrButton.Size = new System.Drawing.Size(90, 35);
            this.AddOrButton.TabIndex = 2;
            this.AddOrButton.Text = "Add Or...";
            this.AddOrButton.ToolTipController = this.toolTipController;
            this.AddOrButton.Click += new System.EventHandler(this.OnAddGroupClick);
            // 
            // AddAndButton
            // 
            resources.ApplyResources(this.AddAndButton, "AddAndButton");
            this.AddAndButton.Location = new System.Drawing.Point(107, 23);
            this.AddAndButton.MaximumSize = new System.Drawing.Size(90, 35);
            this.AddAndButton.MinimumSize = new System.Drawing.Size(90, 35);
            this.AddAndButton.Name = "AddAndButton";
            this.AddAndButton.Size = new System.Drawing.Size(90, 35);
            this.AddAndButton.TabIndex = 1;
            this.AddAndButton.Text = "Add And...";
            this.AddAndButton.ToolTipController = this.toolTipController;
            this.AddAndButton.Click += new System.EventHandler(this.OnAddOperationClick);
            // 
            // AddConditionButton
            // 
            resources.ApplyResources(this.AddConditionButton, "AddConditionButton");
            this.AddConditionButton.Location = new System.Drawing.Point(10, 23);
            this.AddConditionButton.MaximumSize = new System.Drawing.Size(90, 35);
            this.AddConditionButton.MinimumSize = new System.Drawing.Size(90, 35);
            this.AddConditionButton.Name = "AddConditionButton";
            this.AddConditionButton.Size = new System.Drawing.Size(90, 35);
            this.AddConditionButton.TabIndex = 0;
            this.AddConditionButton.Text = "Add";
            this.AddConditionButton.ToolTipController = this.toolTipController;
            this.AddConditionButton.Click += new System.EventHandler(this.OnAddRuleClick);
            // 
            // RulesTreeList
            // 
            resources.ApplyResources(this.RulesTreeList, "RulesTreeList");
            this.RulesTreeList.Appearance.FocusedRow.BackColor = System.Drawing.Color.LightBlue;
            this.RulesTreeList.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.RulesTreeList.Appearance.FocusedRow.Options.UseForeColor = true;
            this.RulesTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.RulesAndOrColumn,
            this.RulesParameterColumn,
            this.RulesOperatorColumn,
            this.RulesInputTypeColumn,
            this.RulesValueColumn});
            this.RulesTreeList.Cursor = System.Windows.Forms.Cursors.Default;
            this.RulesTreeList.FocusedColumn = this.RulesParameterColumn;
            this.RulesTreeList.KeyFieldName = "Id";
            this.RulesTreeList.Location = new System.Drawing.Point(0, 69);
            this.RulesTreeList.LookAndFeel.SkinName = "DevExpress Style";
            this.RulesTreeList.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
            this.RulesTreeList.LookAndFeel.UseDefaultLookAndFeel = false;
            this.RulesTreeList.Name = "RulesTreeList";
            this.RulesTreeList.OptionsBehavior.AllowPixelScrolling = DevExpress.Utils.DefaultBoolean.True;
            this.RulesTreeList.OptionsMenu.EnableColumnMenu = false;
            this.RulesTreeList.OptionsMenu.EnableFooterMenu = false;
            this.RulesTreeList.OptionsSelection.CheckBoxSelectorColumnWidth = 60;
            this.RulesTreeList.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.RulesTreeList.OptionsView.CheckBoxStyle = DevExpress.XtraTreeList.DefaultNodeCheckBoxStyle.Check;
            this.RulesTreeList.OptionsView.ShowFilterPanelMode = DevExpress.XtraTreeList.ShowFilterPanelMode.Always;
            this.RulesTreeList.OptionsView.ShowIndicator = false;
            this.RulesTreeList.OptionsView.ShowRoot = false;
            this.RulesTreeList.ParentFieldName = "ParentId";
            this.RulesTreeList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.RulesParameterComboBoxEdit,
            this.RulesValueTextEdit,
            this.RulesOperatorLookUpEdit,
            this.RulesInputTypeLookUpEdit});
            this.RulesTreeList.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowForFocusedRow;
            this.RulesTreeList.Size = new System.Drawing.Size(650, 299);
            this.RulesTreeList.TabIndex = 0;
            this.RulesTreeList.ToolTipController = this.toolTipController;
            // 
            // RulesAndOrColumn
            // 
            resources.ApplyResources(this.RulesAndOrColumn, "RulesAndOrColumn");
            this.RulesAndOrColumn.Caption = " ";
            this.RulesAndOrColumn.MinWidth = 60;
            this.RulesAndOrColumn.Name = "RulesAndOrColumn";
            this.RulesAndOrColumn.Visible = true;
            this.RulesAndOrColumn.VisibleIndex = 0;
            this.RulesAndOrColumn.Width = 60;
            // 
            // RulesParameterColumn
            // 
            resources.ApplyResources(this.RulesParameterColumn, "RulesParameterColumn");
            this.RulesParameterColumn.Caption = "Parameter";
            this.RulesParameterColumn.ColumnEdit = this.RulesParameterComboBoxEdit;
            this.RulesParameterColumn.MinWidth = 60;
            this.RulesParameterColumn.Name = "RulesParameterColumn";
            this.RulesParameterColumn.Visible = true;
            this.RulesParameterColumn.VisibleIndex = 1;
            this.RulesParameterColumn.Width = 205;
            // 
            // RulesParameterComboBoxEdit
            // 
            resources.ApplyResources(this.RulesParameterComboBoxEdit, "RulesParameterComboBoxEdit");
            this.RulesParameterComboBoxEdit.AutoHeight = false;
            this.RulesParameterComboBoxEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.RulesParameterComboBoxEdit.Name = "RulesParameterComboBoxEdit";
            this.RulesParameterComboBoxEdit.NullValuePrompt = "Select a parameter ...";
            // 
            // RulesOperatorColumn
            // 
            resources.ApplyResources(this.RulesOperatorColumn, "RulesOperatorColumn");
            this.RulesOperatorColumn.Caption = "Operator";
            this.RulesOperatorColumn.ColumnEdit = this.RulesOperatorLookUpEdit;
            this.RulesOperatorColumn.MinWidth = 60;
            this.RulesOperatorColumn.Name = "RulesOperatorColumn";
            this.RulesOperatorColumn.Visible = true;
            this.RulesOperatorColumn.VisibleIndex = 2;
            this.RulesOperatorColumn.Width = 143;
            // 
            // RulesOperatorLookUpEdit
            // 
            resources.ApplyResources(this.RulesOperatorLookUpEdit, "RulesOperatorLookUpEdit");
            this.RulesOperatorLookUpEdit.AutoHeight = false;
            this.RulesOperatorLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.RulesOperatorLookUpEdit.Name = "RulesOperatorLookUpEdit";
            this.RulesOperatorLookUpEdit.NullText = "";
            this.RulesOperatorLookUpEdit.NullValuePrompt = "Select an operator ...";
            // 
            // RulesInputTypeColumn
            // 
            resources.ApplyResources(this.RulesInputTypeColumn, "RulesInputTypeColumn");
            this.RulesInputTypeColumn.Caption = "Dialog";
            this.RulesInputTypeColumn.ColumnEdit = this.RulesInputTypeLookUpEdit;
            this.RulesInputTypeColumn.MinWidth = 60;
            this.RulesInputTypeColumn.Name = "RulesInputTypeColumn";
            this.RulesInputTypeColumn.Visible = true;
            this.RulesInputTypeColumn.VisibleIndex = 3;
            this.RulesInputTypeColumn.Width = 123;
            // 
            // RulesInputTypeLookUpEdit
            // 
            resources.ApplyResources(this.RulesInputTypeLookUpEdit, "RulesInputTypeLookUpEdit");
            this.RulesInputTypeLookUpEdit.AutoHeight = false;
            this.RulesInputTypeLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.RulesInputTypeLookUpEdit.Name = "RulesInputTypeLookUpEdit";
            this.RulesInputTypeLookUpEdit.NullText = "";
            this.RulesInputTypeLookUpEdit.NullValuePrompt = "Select a dialog type ...";
            // 
            // RulesValueColumn
            // 
            resources.ApplyResources(this.RulesValueColumn, "RulesValueColumn");
            this.RulesValueColumn.Caption = "Value";
            this.RulesValueColumn.ColumnEdit = this.RulesValueTextEdit;
            this.RulesValueColumn.MinWidth = 60;
            this.RulesValueColumn.Name = "RulesValueColumn";
            this.RulesValueColumn.Visible = true;
            this.RulesValueColumn.VisibleIndex = 4;
            this.RulesValueColumn.Width = 84;
            // 
            // RulesValueTextEdit
            // 
            resources.ApplyResources(this.RulesValueTextEdit, "RulesValueTextEdit");
            this.RulesValueTextEdit.AutoHeight = false;
            this.RulesValueTextEdit.Mask.EditMask = "n";
            this.RulesValueTextEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.RulesValueTextEdit.Name = "RulesValueTextEdit";
            this.RulesValueTextEdit.NullValuePrompt = "Type the value ...";
            // 
            // PrecisionSpinEdit
            // 
            resources.ApplyResources(this.PrecisionSpinEdit, "PrecisionSpinEdit");
            this.PrecisionSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.PrecisionSpinEdit.Location = new System.Drawing.Point(493, 64);
            this.PrecisionSpinEdit.MaximumSize = new System.Drawing.Size(60, 320);
            this.PrecisionSpinEdit.MenuManager = this.RulesTreeListBarManager;
            this.PrecisionSpinEdit.MinimumSize = new System.Drawing.Size(90, 24);
            this.PrecisionSpinEdit.Name = "PrecisionSpinEdit";
            this.PrecisionSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.PrecisionSpinEdit.Properties.Mask.EditMask = "n0";
            this.PrecisionSpinEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.PrecisionSpinEdit.Properties.MaxValue = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.PrecisionSpinEdit.Size = new System.Drawing.Size(60, 24);
            this.PrecisionSpinEdit.TabIndex = 7;
            this.PrecisionSpinEdit.ToolTipController = this.toolTipController;
            // 
            // PrecisionLabelControl
            // 
            resources.ApplyResources(this.PrecisionLabelControl, "PrecisionLabelControl");
            this.PrecisionLabelControl.AllowHtmlString = true;
            this.PrecisionLabelControl.Location = new System.Drawing.Point(428, 68);
            this.PrecisionLabelControl.MaximumSize = new System.Drawing.Size(60, 24);
            this.PrecisionLabelControl.MinimumSize = new System.Drawing.Size(60, 24);
            this.PrecisionLabelControl.Name = "PrecisionLabelControl";
            this.PrecisionLabelControl.Size = new System.Drawing.Size(60, 24);
            this.PrecisionLabelControl.TabIndex = 0;
            this.PrecisionLabelControl.Text = "Decimal:";
            this.PrecisionLabelControl.ToolTipController = this.toolTipController;
            // 
            // ExpansionOptionsGroupControl
            // 
            resources.ApplyResources(this.ExpansionOptionsGroupControl, "ExpansionOptionsGroupControl");
            this.ExpansionOptionsGroupControl.Controls.Add(this.IncludeNestedCheckEdit);
            this.ExpansionOptionsGroupControl.Controls.Add(this.ExpandAssembliesGroupsCheckEdit);
            this.ExpansionOptionsGroupControl.Controls.Add(this.IncludeInsulationCheckEdit);
            this.ExpansionOptionsGroupControl.Location = new System.Drawing.Point(0, 97);
            this.ExpansionOptionsGroupControl.MaximumSize = new System.Drawing.Size(280, 120);
            this.ExpansionOptionsGroupControl.MinimumSize = new System.Drawing.Size(280, 120);
            this.ExpansionOptionsGroupControl.Name = "ExpansionOptionsGroupControl";
            this.ExpansionOptionsGroupControl.Size = new System.Drawing.Size(280, 120);
            this.ExpansionOptionsGroupControl.TabIndex = 6;
            this.ExpansionOptionsGroupControl.TabStop = true;
            this.ExpansionOptionsGroupControl.Text = "Expansion Options";
            // 
            // IncludeNestedCheckEdit
            // 
            resources.ApplyResources(this.IncludeNestedCheckEdit, "IncludeNestedCheckEdit");
            this.IncludeNestedCheckEdit.Location = new System.Drawing.Point(5, 28);
            this.IncludeNestedCheckEdit.MenuManager = this.RulesTreeListBarManager;
            this.IncludeNestedCheckEdit.Name = "IncludeNestedCheckEdit";
            this.IncludeNestedCheckEdit.Properties.Caption = "Include Nested";
            this.IncludeNestedCheckEdit.Size = new System.Drawing.Size(267, 24);
            this.IncludeNestedCheckEdit.TabIndex = 3;
            this.IncludeNestedCheckEdit.ToolTipController = this.toolTipController;
            // 
            // ExpandAssembliesGroupsCheckEdit
            // 
            resources.ApplyResources(this.ExpandAssembliesGroupsCheckEdit, "ExpandAssembliesGroupsCheckEdit");
            this.ExpandAssembliesGroupsCheckEdit.Location = new System.Drawing.Point(5, 56);
            this.ExpandAssembliesGroupsCheckEdit.MenuManager = this.RulesTreeListBarManager;
            this.ExpandAssembliesGroupsCheckEdit.Name = "ExpandAssembliesGroupsCheckEdit";
            this.ExpandAssembliesGroupsCheckEdit.Properties.Caption = "Expand Assemblies and Groups";
            this.ExpandAssembliesGroupsCheckEdit.Size = new System.Drawing.Size(267, 24);
            this.ExpandAssembliesGroupsCheckEdit.TabIndex = 4;
            this.ExpandAssembliesGroupsCheckEdit.ToolTipController = this.toolTipController;
            // 
            // IncludeInsulationCheckEdit
            // 
            resources.ApplyResources(this.IncludeInsulationCheckEdit, "IncludeInsulationCheckEdit");
            this.IncludeInsulationCheckEdit.Location = new System.Drawing.Point(5, 84);
            this.IncludeInsulationCheckEdit.MenuManager = this.RulesTreeListBarManager;
            this.IncludeInsulationCheckEdit.Name = "IncludeInsulationCheckEdit";
            this.IncludeInsulationCheckEdit.Properties.Caption = "Include Insulation";
            this.IncludeInsulationCheckEdit.Size = new System.Drawing.Size(267, 24);
            this.IncludeInsulationCheckEdit.TabIndex = 5;
            this.IncludeInsulationCheckEdit.ToolTipController = this.toolTipController;
            // 
            // DefaultActionCheckEdit
            // 
            resources.ApplyResources(this.DefaultActionCheckEdit, "DefaultActionCheckEdit");
            this.DefaultActionCheckEdit.Location = new System.Drawing.Point(5, 22);
            this.DefaultActionCheckEdit.MenuManager = this.RulesTreeListBarManager;
            this.DefaultActionCheckEdit.Name = "DefaultActionCheckEdit";
            this.DefaultActionCheckEdit.Properties.Caption = "Default Action";
            this.DefaultActionCheckEdit.Size = new System.Drawing.Size(260, 24);
            this.DefaultActionCheckEdit.TabIndex = 8;
            this.DefaultActionCheckEdit.ToolTipController = this.toolTipController;
            // 
            // DefaultActionComboEdit
            // 
            resources.ApplyResources(this.DefaultActionComboEdit, "DefaultActionComboEdit");
            this.DefaultActionComboEdit.Location = new System.Drawing.Point(5, 48);
            this.DefaultActionComboEdit.MenuManager = this.RulesTreeListBarManager;
            this.DefaultActionComboEdit.Name = "DefaultActionComboEdit";
            this.DefaultActionComboEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DefaultActionComboEdit.Size = new System.Drawing.Size(260, 24);
            this.DefaultActionComboEdit.TabIndex = 9;
            // 
            // UncheckAllCategoriesButton
            // 
            resources.ApplyResources(this.UncheckAllCategoriesButton, "UncheckAllCategoriesButton");
            this.UncheckAllCategoriesButton.Location = new System.Drawing.Point(72, 23);
            this.UncheckAllCategoriesButton.Name = "UncheckAllCategoriesButton";
            this.UncheckAllCategoriesButton.Size = new System.Drawing.Size(57, 35);
            this.UncheckAllCategoriesButton.TabIndex = 4;
            this.UncheckAllCategoriesButton.Text = "None";
            this.UncheckAllCategoriesButton.ToolTipController = this.toolTipController;
            // 
            // CheckAllCategoriesButton
            // 
            resources.ApplyResources(this.CheckAllCategoriesButton, "CheckAllCategoriesButton");
            this.CheckAllCategoriesButton.Location = new System.Drawing.Point(10, 23);
            this.CheckAllCategoriesButton.Name = "CheckAllCategoriesButton";
            this.CheckAllCategoriesButton.Size = new System.Drawing.Size(57, 35);
            this.CheckAllCategoriesButton.TabIndex = 3;
            this.CheckAllCategoriesButton.Text = "All";
            this.CheckAllCategoriesButton.ToolTipController = this.toolTipController;
            // 
            // HideUncheckedCategoriesCheckEdit
            // 
            resources.ApplyResources(this.HideUncheckedCategoriesCheckEdit, "HideUncheckedCategoriesCheckEdit");
            this.HideUncheckedCategoriesCheckEdit.Location = new System.Drawing.Point(142, 28);
            this.HideUncheckedCategoriesCheckEdit.MenuManager = this.RulesTreeListBarManager;
            this.HideUncheckedCategoriesCheckEdit.Name = "HideUncheckedCategoriesCheckEdit";
            this.HideUncheckedCategoriesCheckEdit.Properties.Caption = "Hide Unchecked";
            this.HideUncheckedCategoriesCheckEdit.Size = new System.Drawing.Size(170, 24);
            this.HideUncheckedCategoriesCheckEdit.TabIndex = 6;
            this.HideUncheckedCategoriesCheckEdit.ToolTipController = this.toolTipController;
            // 
            // CategoryTreeList
            // 
            resources.ApplyResources(this.CategoryTreeList, "CategoryTreeList");
            this.CategoryTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.CategoryListNameColumn});
            this.CategoryTreeList.Cursor = System.Windows.Forms.Cursors.Default;
            this.CategoryTreeList.KeyFieldName = "Id";
            this.CategoryTreeList.Location = new System.Drawing.Point(5, 56);
            this.CategoryTreeList.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CategoryTreeList.Name = "CategoryTreeList";
            this.CategoryTreeList.OptionsView.CheckBoxStyle = DevExpress.XtraTreeList.DefaultNodeCheckBoxStyle.Check;
            this.CategoryTreeList.OptionsView.KeepFilterNodesVisible = true;
            this.CategoryTreeList.OptionsView.ShowFilterPanelMode = DevExpress.XtraTreeList.ShowFilterPanelMode.Always;
            this.CategoryTreeList.OptionsView.ShowIndicator = false;
            this.CategoryTreeList.OptionsView.ShowRoot = false;
            this.CategoryTreeList.ParentFieldName = "ParentId";
            this.CategoryTreeList.Size = new System.Drawing.Size(307, 293);
            this.CategoryTreeList.TabIndex = 7;
            // 
            // CategoryListNameColumn
            // 
            resources.ApplyResources(this.CategoryListNameColumn, "CategoryListNameColumn");
            this.CategoryListNameColumn.Caption = "Name";
            this.CategoryListNameColumn.FieldName = "Name";
            this.CategoryListNameColumn.MinWidth = 60;
            this.CategoryListNameColumn.Name = "CategoryListNameColumn";
            this.CategoryListNameColumn.Visible = true;
            this.CategoryListNameColumn.VisibleIndex = 0;
            // 
            // ConfigurationFormAction
            // 
            resources.ApplyResources(this.ConfigurationFormAction, "ConfigurationFormAction");
            this.ConfigurationFormAction.Location = new System.Drawing.Point(641, 351);
            this.ConfigurationFormAction.Name = "ConfigurationFormAction";
            this.ConfigurationFormAction.Size = new System.Drawing.Size(931, 35);
            this.ConfigurationFormAction.TabIndex = 10;
            this.ConfigurationFormAction.Dock = System.Windows.Forms.DockStyle.Bottom;
            // 
            // NameTextEdit
            // 
            resources.ApplyResources(this.NameTextEdit, "NameTextEdit");
            this.NameTextEdit.Location = new System.Drawing.Point(5, 56);
            this.NameTextEdit.MenuManager = this.RulesTreeListBarManager;
            this.NameTextEdit.Name = "NameTextEdit";
            this.NameTextEdit.Size = new System.Drawing.Size(250, 24);
            this.NameTextEdit.TabIndex = 2;
            this.NameTextEdit.ToolTipController = this.toolTipController;
            // 
            // NameGroupControl
            // 
            resources.ApplyResources(this.NameGroupControl, "NameGroupControl");
            this.NameGroupControl.Controls.Add(this.SubGroupTextEdit);
            this.NameGroupControl.Controls.Add(this.SubGroupLabelControl);
            this.NameGroupControl.Controls.Add(this.GroupTextEdit);
            this.NameGroupControl.Controls.Add(this.GroupLabelControl);
            this.NameGroupControl.Controls.Add(this.NameTextEdit);
            this.NameGroupControl.Location = new System.Drawing.Point(672, 69);
            this.NameGroupControl.Name = "NameGroupControl";
            this.NameGroupControl.Size = new System.Drawing.Size(260, 293);
            this.NameGroupControl.TabIndex = 11;
            this.NameGroupControl.TabStop = true;
            this.NameGroupControl.Text = "Name";
            // 
            // SubGroupTextEdit
            // 
            resources.ApplyResources(this.SubGroupTextEdit, "SubGroupTextEdit");
            this.SubGroupTextEdit.Location = new System.Drawing.Point(5, 132);
            this.SubGroupTextEdit.MenuManager = this.RulesTreeListBarManager;
            this.SubGroupTextEdit.Name = "SubGroupTextEdit";
            this.SubGroupTextEdit.Size = new System.Drawing.Size(250, 24);
            this.SubGroupTextEdit.TabIndex = 5;
            this.SubGroupTextEdit.ToolTipController = this.toolTipController;
            // 
            // SubGroupLabelControl
            // 
            resources.ApplyResources(this.SubGroupLabelControl, "SubGroupLabelControl");
            this.SubGroupLabelControl.Location = new System.Drawing.Point(5, 110);
            this.SubGroupLabelControl.Name = "SubGroupLabelControl";
            this.SubGroupLabelControl.Size = new System.Drawing.Size(75, 16);
            this.SubGroupLabelControl.TabIndex = 4;
            this.SubGroupLabelControl.Text = "&Sub Group:";
            this.SubGroupLabelControl.ToolTipController = this.toolTipController;
            // 
            // GroupTextEdit
            // 
            resources.ApplyResources(this.GroupTextEdit, "GroupTextEdit");
            this.GroupTextEdit.Location = new System.Drawing.Point(5, 208);
            this.GroupTextEdit.MenuManager = this.RulesTreeListBarManager;
            this.GroupTextEdit.Name = "GroupTextEdit";
            this.GroupTextEdit.Size = new System.Drawing.Size(250, 24);
            this.GroupTextEdit.TabIndex = 7;
            this.GroupTextEdit.ToolTipController = this.toolTipController;
            // 
            // GroupLabelControl
            // 
            resources.ApplyResources(this.GroupLabelControl, "GroupLabelControl");
            this.GroupLabelControl.Location = new System.Drawing.Point(5, 186);
            this.GroupLabelControl.Name = "GroupLabelControl";
            this.GroupLabelControl.Size = new System.Drawing.Size(42, 16);
            this.GroupLabelControl.TabIndex = 6;
            this.GroupLabelControl.Text = "&Group:";
            this.GroupLabelControl.ToolTipController = this.toolTipController;
            // 
            // ToolBarManager
            // 
            this.ToolBarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.MainMenuBar});
            this.ToolBarManager.DockControls.Add(this.barDockControl1);
            this.ToolBarManager.DockControls.Add(this.barDockControl2);
            this.ToolBarManager.DockControls.Add(this.barDockControl3);
            this.ToolBarManager.DockControls.Add(this.barDockControl4);
            this.ToolBarManager.Form = this;
            this.ToolBarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ExportButtonItem,
            this.ImportButtonItem,
            this.CopyButtonItem});
            this.ToolBarManager.MaxItemId = 26;
            // 
            // MainMenuBar
            // 
            this.MainMenuBar.BarName = "Tools Actions";
            this.MainMenuBar.DockCol = 0;
            this.MainMenuBar.DockRow = 0;
            this.MainMenuBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.MainMenuBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.CopyButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.ExportButtonItem, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.ImportButtonItem)});
            resources.ApplyResources(this.MainMenuBar, "MainMenuBar");
            this.MainMenuBar.OptionsBar.AllowQuickCustomization = false;
            this.MainMenuBar.OptionsBar.MultiLine = true;
            this.MainMenuBar.OptionsBar.UseWholeRow = true;
            this.MainMenuBar.Text = "Tools Actions";
            // 
            // copyButtonItem
            // 
            resources.ApplyResources(this.CopyButtonItem, "CopyButtonItem");
            this.CopyButtonItem.Caption = "Copy";
            this.CopyButtonItem.Id = 25;
            this.CopyButtonItem.Name = "CopyButtonItem";
            this.CopyButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CopyFilter);
            // 
            // exportButtonItem
            // 
            resources.ApplyResources(this.ExportButtonItem, "ExportButtonItem");
            this.ExportButtonItem.Caption = "Export";
            this.ExportButtonItem.Id = 23;
            this.ExportButtonItem.Name = "ExportButtonItem";
            this.ExportButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportFilter);
            // 
            // importButtonItem
            // 
            resources.ApplyResources(this.ImportButtonItem, "ImportButtonItem");
            this.ImportButtonItem.Caption = "Import";
            this.ImportButtonItem.Id = 24;
            this.ImportButtonItem.Name = "ImportButtonItem";
            this.ImportButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ImportFilter);
            // 
            // barDockControl1
            // 
            this.barDockControl1.CausesValidation = false;
            resources.ApplyResources(this.barDockControl1, "barDockControl1");
            this.barDockControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControl1.Location = new System.Drawing.Point(0, 0);
            this.barDockControl1.Manager = this.ToolBarManager;
            this.barDockControl1.Size = new System.Drawing.Size(954, 0);
            // 
            // barDockControl2
            // 
            this.barDockControl2.CausesValidation = false;
            resources.ApplyResources(this.barDockControl2, "barDockControl2");
            this.barDockControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControl2.Location = new System.Drawing.Point(0, 380);
            this.barDockControl2.Manager = this.ToolBarManager;
            this.barDockControl2.Size = new System.Drawing.Size(954, 0);
            // 
            // barDockControl3
            // 
            this.barDockControl3.CausesValidation = false;
            resources.ApplyResources(this.barDockControl3, "barDockControl3");
            this.barDockControl3.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControl3.Location = new System.Drawing.Point(0, 0);
            this.barDockControl3.Manager = this.ToolBarManager;
            this.barDockControl3.Size = new System.Drawing.Size(0, 380);
            // 
            // barDockControl4
            // 
            this.barDockControl4.CausesValidation = false;
            resources.ApplyResources(this.barDockControl4, "barDockControl4");
            this.barDockControl4.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControl4.Location = new System.Drawing.Point(954, 0);
            this.barDockControl4.Manager = this.ToolBarManager;
            this.barDockControl4.Size = new System.Drawing.Size(0, 380);
            // 
            // CategoriesGroupControl
            // 
            resources.ApplyResources(this.CategoriesGroupControl, "CategoriesGroupControl");
            this.CategoriesGroupControl.Controls.Add(this.UncheckAllCategoriesButton);
            this.CategoriesGroupControl.Controls.Add(this.CheckAllCategoriesButton);
            this.CategoriesGroupControl.Controls.Add(this.CategoryTreeList);
            this.CategoriesGroupControl.Controls.Add(this.HideUncheckedCategoriesCheckEdit);
            this.CategoriesGroupControl.Location = new System.Drawing.Point(324, 69);
            this.CategoriesGroupControl.Name = "CategoriesGroupControl";
            this.CategoriesGroupControl.Size = new System.Drawing.Size(318, 293);
            this.CategoriesGroupControl.TabIndex = 0;
            this.CategoriesGroupControl.TabStop = true;
            this.CategoriesGroupControl.Text = "Categories";
            // 
            // RulesGroupControl
            // 
            resources.ApplyResources(this.RulesGroupControl, "RulesGroupControl");
            this.RulesGroupControl.Controls.Add(this.DeleteButton);
            this.RulesGroupControl.Controls.Add(this.DuplicateButton);
            this.RulesGroupControl.Controls.Add(this.RulesTreeList);
            this.RulesGroupControl.Controls.Add(this.AddAndButton);
            this.RulesGroupControl.Controls.Add(this.AddOrButton);
            this.RulesGroupControl.Controls.Add(this.AddConditionButton);
            this.RulesGroupControl.Location = new System.Drawing.Point(0, 0);
            this.RulesGroupControl.Name = "RulesGroupControl";
            this.RulesGroupControl.Size = new System.Drawing.Size(652, 380);
            this.RulesGroupControl.TabIndex = 1;
            this.RulesGroupControl.TabStop = true;
            this.RulesGroupControl.Text = "Rules";
            // 
            // OptionsGroupControl
            // 
            resources.ApplyResources(this.OptionsGroupControl, "OptionsGroupControl");
            this.OptionsGroupControl.Controls.Add(this.EditPowerShellScript);
            this.OptionsGroupControl.Controls.Add(this.EnablePowerShellCheckEdit);
            this.OptionsGroupControl.Controls.Add(this.ForceDotNotEvaulationCheckEdit);
            this.OptionsGroupControl.Controls.Add(this.CaseSensitiveConditionsCheckEdit);
            this.OptionsGroupControl.Controls.Add(this.DefaultActionGroupControl);
            this.OptionsGroupControl.Controls.Add(this.PrecisionSpinEdit);
            this.OptionsGroupControl.Controls.Add(this.PrecisionLabelControl);
            this.OptionsGroupControl.Controls.Add(this.ExpansionOptionsGroupControl);
            this.OptionsGroupControl.Location = new System.Drawing.Point(0, 0);
            this.OptionsGroupControl.MinimumSize = new System.Drawing.Size(640, 130);
            this.OptionsGroupControl.Name = "OptionsGroupControl";
            this.OptionsGroupControl.Size = new System.Drawing.Size(931, 222);
            this.OptionsGroupControl.TabIndex = 1;
            this.OptionsGroupControl.TabStop = true;
            this.OptionsGroupControl.Text = "Options";
            // 
            // EditPowerShellScript
            // 
            resources.ApplyResources(this.EditPowerShellScript, "EditPowerShellScript");
            this.EditPowerShellScript.Location = new System.Drawing.Point(289, 96);
            this.EditPowerShellScript.MinimumSize = new System.Drawing.Size(85, 30);
            this.EditPowerShellScript.Name = "EditPowerShellScript";
            this.EditPowerShellScript.Size = new System.Drawing.Size(85, 30);
            this.EditPowerShellScript.TabIndex = 15;
            this.EditPowerShellScript.ToolTip = "Will run only once, after a Marking session, and only if it expands to true.";
            this.EditPowerShellScript.ToolTipTitle = "Post Marking Scripting";
            this.EditPowerShellScript.Click += new System.EventHandler(this.ShowPowerShellScriptEditor);
            // 
            // EnablePowerShellCheckEdit
            // 
            resources.ApplyResources(this.EnablePowerShellCheckEdit, "EnablePowerShellCheckEdit");
            this.EnablePowerShellCheckEdit.Location = new System.Drawing.Point(289, 22);
            this.EnablePowerShellCheckEdit.MenuManager = this.RulesTreeListBarManager;
            this.EnablePowerShellCheckEdit.Name = "EnablePowerShellCheckEdit";
            this.EnablePowerShellCheckEdit.Properties.Caption = "Enable Post Marking Scripting";
            this.EnablePowerShellCheckEdit.Size = new System.Drawing.Size(232, 24);
            this.EnablePowerShellCheckEdit.TabIndex = 14;
            this.EnablePowerShellCheckEdit.ToolTip = "Will run only once, after a Marking session, and only if it expands to true.";
            this.EnablePowerShellCheckEdit.ToolTipTitle = "Post Marking Scripting";
            // 
            // ForceDotNotEvaulationCheckEdit
            // 
            resources.ApplyResources(this.ForceDotNotEvaulationCheckEdit, "ForceDotNotEvaulationCheckEdit");
            this.ForceDotNotEvaulationCheckEdit.Location = new System.Drawing.Point(289, 130);
            this.ForceDotNotEvaulationCheckEdit.MenuManager = this.RulesTreeListBarManager;
            this.ForceDotNotEvaulationCheckEdit.Name = "ForceDotNotEvaulationCheckEdit";
            this.ForceDotNotEvaulationCheckEdit.Properties.Caption = "Force Schedule Range";
            this.ForceDotNotEvaulationCheckEdit.Size = new System.Drawing.Size(253, 24);
            this.ForceDotNotEvaulationCheckEdit.TabIndex = 12;
            this.ForceDotNotEvaulationCheckEdit.ToolTip = "Forces revit to read the unit as it is displayed on behind the conditions.\nThus r" +
                "educes performance. Use it when values are not as displayed in Revit.";
            this.ForceDotNotEvaulationCheckEdit.ToolTipController = this.toolTipController;
            this.ForceDotNotEvaulationCheckEdit.ToolTipTitle = "Force Schedule Range";
            // 
            // CaseSensitiveConditionsCheckEdit
            // 
            resources.ApplyResources(this.CaseSensitiveConditionsCheckEdit, "CaseSensitiveConditionsCheckEdit");
            this.CaseSensitiveConditionsCheckEdit.Location = new System.Drawing.Point(289, 162);
            this.CaseSensitiveConditionsCheckEdit.MenuManager = this.RulesTreeListBarManager;
            this.CaseSensitiveConditionsCheckEdit.Name = "CaseSensitiveConditionsCheckEdit";
            this.CaseSensitiveConditionsCheckEdit.Properties.Caption = "Case Sensitive Matching";
            this.CaseSensitiveConditionsCheckEdit.Size = new System.Drawing.Size(253, 24);
            this.CaseSensitiveConditionsCheckEdit.TabIndex = 13;
            this.CaseSensitiveConditionsCheckEdit.ToolTip = "Will force all conditions to be checked in a case sensative manner";
            this.CaseSensitiveConditionsCheckEdit.ToolTipController = this.toolTipController;
            // 
            // DefaultActionGroupControl
            // 
            this.DefaultActionGroupControl.Controls.Add(this.DefaultActionCheckEdit);
            this.DefaultActionGroupControl.Controls.Add(this.DefaultActionComboEdit);
            resources.ApplyResources(this.DefaultActionGroupControl, "DefaultActionGroupControl");
            this.DefaultActionGroupControl.Location = new System.Drawing.Point(560, 29);
            this.DefaultActionGroupControl.Name = "DefaultActionGroupControl";
            this.DefaultActionGroupControl.Size = new System.Drawing.Size(270, 80);
            this.DefaultActionGroupControl.TabIndex = 10;
            this.DefaultActionGroupControl.TabStop = true;
            this.DefaultActionGroupControl.Text = "Default Action";
            // 
            // SelectionFilterDesigner
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.OptionsGroupControl);
            this.Controls.Add(this.RulesGroupControl);
            this.Controls.Add(this.CategoriesGroupControl);
            this.Controls.Add(this.NameGroupControl);
            this.Controls.Add(this.ConfigurationFormAction);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Controls.Add(this.barDockControl3);
            this.Controls.Add(this.barDockControl4);
            this.Controls.Add(this.barDockControl2);
            this.Controls.Add(this.barDockControl1);
            this.Name = "SelectionFilterDesigner";
            this.Load += new System.EventHandler(this.InitializeControls);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RulesTreeListPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RulesTreeListBarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RulesTreeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RulesParameterComboBoxEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RulesOperatorLookUpEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RulesInputTypeLookUpEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RulesValueTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrecisionSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpansionOptionsGroupControl)).EndInit();
            this.ExpansionOptionsGroupControl.ResumeLayout(false);
            this.ExpansionOptionsGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IncludeNestedCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpandAssembliesGroupsCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IncludeInsulationCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DefaultActionCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DefaultActionComboEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HideUncheckedCategoriesCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CategoryTreeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NameGroupControl)).EndInit();
            this.NameGroupControl.ResumeLayout(false);
            this.NameGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SubGroupTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GroupTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToolBarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CategoriesGroupControl)).EndInit();
            this.CategoriesGroupControl.ResumeLayout(false);
            this.CategoriesGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RulesGroupControl)).EndInit();
            this.RulesGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.OptionsGroupControl)).EndInit();
            this.OptionsGroupControl.ResumeLayout(false);
            this.OptionsGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EnablePowerShellCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ForceDotNotEvaulationCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CaseSensitiveConditionsCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DefaultActionGroupControl)).EndInit();
            this.DefaultActionGroupControl.ResumeLayout(false);
            this.DefaultActionGroupControl.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
