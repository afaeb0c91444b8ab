using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using alleBex.Core.Revit.ParameterSync.Forms.RepositoryItems;

namespace alleBex.Core.Revit.ParameterSync.Forms
{
    internal partial class ParameterSyncConfiguration<TConfigData>
        where TConfigData : ParameterSyncData, new()
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ParameterSyncConfiguration<TConfigData>));
            RulesGridControl = new DevExpress.XtraGrid.GridControl();
            RulesGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            GroupColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            SubGroupColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            RankGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            RunLastGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            NameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            DescriptionGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            DescriptionRepositoryItemMemoExEdit = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            SelectionFilterGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            SelectionFilterEditButton = new SelectionFilterEditRepositoryItem();
            CopyFromGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            CopyFromParameterRepositoryItemDynamicNameTextEdit = new AutoCompleteRepositoryItem();
            PowerShellScriptGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            PowerShellScriptRepositoryItemButtonEdit = new RepositoryItemButtonEdit();
            CopyToGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            CopyToParameterRepositoryItemComboBoxEdit = new RepositoryItemComboBox();
            ViewSelectionGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            ForegroundColorGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            ForegroundPatternGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            BackgroundColorGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            BackgroundPatternGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            ClearColorizerGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            ExecuteOnGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            ExecuteOnRepositoryItemLookUpEdit = new RepositoryItemExecuteOnLookUpEdit();
            AllowMultipleProcessingGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            IsEnabledGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            IsSystemGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            ConfigurationFormAction = new alleBex.Core.Revit.UI.ConfigurationFormAction();
            PowerShellNoticeLabelControl = new DevExpress.XtraEditors.LabelControl();
            BarManager = new DevExpress.XtraBars.BarManager(components);
            Bar = new DevExpress.XtraBars.Bar();
            RefreshViewButton = new DevExpress.XtraBars.BarButtonItem();
            RefreshProjectButton = new DevExpress.XtraBars.BarButtonItem();
            ExportBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            ImportBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ProcessNestedGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)RulesGridControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)RulesGridView).BeginInit();
            ((System.ComponentModel.ISupportInitialize)DescriptionRepositoryItemMemoExEdit).BeginInit();
            ((System.ComponentModel.ISupportInitialize)SelectionFilterEditButton).BeginInit();
            ((System.ComponentModel.ISupportInitialize)CopyFromParameterRepositoryItemDynamicNameTextEdit).BeginInit();
            ((System.ComponentModel.ISupportInitialize)PowerShellScriptRepositoryItemButtonEdit).BeginInit();
            ((System.ComponentModel.ISupportInitialize)CopyToParameterRepositoryItemComboBoxEdit).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ExecuteOnRepositoryItemLookUpEdit).BeginInit();
            ((System.ComponentModel.ISupportInitialize)BarManager).BeginInit();
            SuspendLayout();
            // 
            // RulesGridControl
            // 
            resources.ApplyResources(RulesGridControl, "RulesGridControl");
            RulesGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            RulesGridControl.EmbeddedNavigator.Name = "";
            RulesGridControl.Location = new System.Drawing.Point(0, 29);
            RulesGridControl.MainView = RulesGridView;
            RulesGridControl.Name = "RulesGridControl";
            RulesGridControl.RepositoryItems.AddRange(new RepositoryItem[] { CopyFromParameterRepositoryItemDynamicNameTextEdit, CopyToParameterRepositoryItemComboBoxEdit, PowerShellScriptRepositoryItemButtonEdit, SelectionFilterEditButton, ExecuteOnRepositoryItemLookUpEdit, DescriptionRepositoryItemMemoExEdit, });
            RulesGridControl.Size = new System.Drawing.Size(599, 365);
            RulesGridControl.TabIndex = 0;
            RulesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { RulesGridView });
            // 
            // RulesGridView
            // 
            RulesGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { GroupColumn, SubGroupColumn, RankGridColumn, RunLastGridColumn, NameGridColumn, DescriptionGridColumn, SelectionFilterGridColumn, CopyFromGridColumn, PowerShellScriptGridColumn, CopyToGridColumn, ViewSelectionGridColumn, ForegroundColorGridColumn, ForegroundPatternGridColumn, BackgroundColorGridColumn, BackgroundPatternGridColumn, ClearColorizerGridColumn, ExecuteOnGridColumn, AllowMultipleProcessingGridColumn, ProcessNestedGridColumn, IsEnabledGridColumn, IsSystemGridColumn });
            RulesGridView.GridControl = RulesGridControl;
            RulesGridView.Name = "RulesGridView";
            RulesGridView.OptionsCustomization.AllowColumnMoving = false;
            RulesGridView.OptionsMenu.ShowConditionalFormattingItem = true;
            // 
            // GroupColumn
            // 
            resources.ApplyResources(GroupColumn, "GroupColumn");
            GroupColumn.Caption = "Rule Group";
            GroupColumn.FieldName = "RuleGroup";
            GroupColumn.Name = "GroupColumn";
            GroupColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            GroupColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            GroupColumn.Visible = true;
            GroupColumn.VisibleIndex = 0;
            // 
            // SubGroupColumn
            // 
            resources.ApplyResources(SubGroupColumn, "SubGroupColumn");
            SubGroupColumn.Caption = "Sub Group";
            SubGroupColumn.FieldName = "SubGroup";
            SubGroupColumn.Name = "SubGroupColumn";
            SubGroupColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            SubGroupColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            SubGroupColumn.Visible = true;
            SubGroupColumn.VisibleIndex = 1;
            // 
            // RankGridColumn
            // 
            resources.ApplyResources(RankGridColumn, "RankGridColumn");
            RankGridColumn.FieldName = "Rank";
            RankGridColumn.MaxWidth = 80;
            RankGridColumn.Name = "RankGridColumn";
            RankGridColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            RankGridColumn.OptionsColumn.AllowShowHide = false;
            RankGridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            RankGridColumn.Visible = true;
            RankGridColumn.VisibleIndex = 2;
            RankGridColumn.Width = 80;
            // 
            // RunLastGridColumn
            // 
            resources.ApplyResources(RunLastGridColumn, "RunLastGridColumn");
            RunLastGridColumn.FieldName = "RunOrder";
            RunLastGridColumn.MaxWidth = 80;
            RunLastGridColumn.Name = "RunLastGridColumn";
            RunLastGridColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            RunLastGridColumn.OptionsColumn.AllowShowHide = false;
            RunLastGridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            RunLastGridColumn.Visible = true;
            RunLastGridColumn.VisibleIndex = 3;
            RunLastGridColumn.Width = 80;
            // 
            // NameGridColumn
            // 
            resources.ApplyResources(NameGridColumn, "NameGridColumn");
            NameGridColumn.FieldName = "Name";
            NameGridColumn.Name = "NameGridColumn";
            NameGridColumn.OptionsColumn.AllowShowHide = false;
            NameGridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            NameGridColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.DisplayText;
            NameGridColumn.Visible = true;
            NameGridColumn.VisibleIndex = 4;
            // 
            // DescriptionGridColumn
            // 
            resources.ApplyResources(DescriptionGridColumn, "DescriptionGridColumn");
            DescriptionGridColumn.Caption = "Description";
            DescriptionGridColumn.ColumnEdit = DescriptionRepositoryItemMemoExEdit;
            DescriptionGridColumn.FieldName = "Description";
            DescriptionGridColumn.Name = "DescriptionGridColumn";
            DescriptionGridColumn.OptionsColumn.AllowShowHide = false;
            DescriptionGridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            DescriptionGridColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.DisplayText;
            DescriptionGridColumn.Visible = true;
            DescriptionGridColumn.VisibleIndex = 5;
            // 
            // DescriptionRepositoryItemMemoExEdit
            // 
            resources.ApplyResources(DescriptionRepositoryItemMemoExEdit, "DescriptionRepositoryItemMemoExEdit");
            DescriptionRepositoryItemMemoExEdit.Appearance.Options.UseTextOptions = true;
            DescriptionRepositoryItemMemoExEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            DescriptionRepositoryItemMemoExEdit.Name = "DescriptionRepositoryItemMemoExEdit";
            DescriptionRepositoryItemMemoExEdit.ShowIcon = false;
            DescriptionRepositoryItemMemoExEdit.WordWrap = true;
            // 
            // SelectionFilterGridColumn
            // 
            resources.ApplyResources(SelectionFilterGridColumn, "SelectionFilterGridColumn");
            SelectionFilterGridColumn.Caption = "Selection Filter";
            SelectionFilterGridColumn.ColumnEdit = SelectionFilterEditButton;
            SelectionFilterGridColumn.FieldName = "SelectionFilterGuidValue";
            SelectionFilterGridColumn.MinWidth = 540;
            SelectionFilterGridColumn.Name = "SelectionFilterGridColumn";
            SelectionFilterGridColumn.OptionsColumn.AllowShowHide = false;
            SelectionFilterGridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            SelectionFilterGridColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.DisplayText;
            SelectionFilterGridColumn.Visible = true;
            SelectionFilterGridColumn.VisibleIndex = 6;
            SelectionFilterGridColumn.Width = 540;
            // 
            // SelectionFilterEditButton
            // 
            resources.ApplyResources(SelectionFilterEditButton, "SelectionFilterEditButton");
            SelectionFilterEditButton.AutoHeight = false;
            SelectionFilterEditButton.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            SelectionFilterEditButton.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
            SelectionFilterEditButton.Name = "SelectionFilterEditButton";
            SelectionFilterEditButton.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            SelectionFilterEditButton.View = RulesGridView;
            // 
            // CopyFromGridColumn
            // 
            resources.ApplyResources(CopyFromGridColumn, "CopyFromGridColumn");
            CopyFromGridColumn.Caption = "Copy From";
            CopyFromGridColumn.ColumnEdit = CopyFromParameterRepositoryItemDynamicNameTextEdit;
            CopyFromGridColumn.FieldName = "CopyFrom";
            CopyFromGridColumn.Name = "CopyFromGridColumn";
            CopyFromGridColumn.OptionsColumn.AllowShowHide = false;
            CopyFromGridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            CopyFromGridColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.DisplayText;
            CopyFromGridColumn.Visible = true;
            CopyFromGridColumn.VisibleIndex = 7;
            // 
            // CopyFromParameterRepositoryItemDynamicNameTextEdit
            // 
            resources.ApplyResources(CopyFromParameterRepositoryItemDynamicNameTextEdit, "CopyFromParameterRepositoryItemDynamicNameTextEdit");
            CopyFromParameterRepositoryItemDynamicNameTextEdit.AllowNull = DevExpress.Utils.DefaultBoolean.False;
            CopyFromParameterRepositoryItemDynamicNameTextEdit.AllowSourceEdit = DevExpress.Utils.DefaultBoolean.False;
            CopyFromParameterRepositoryItemDynamicNameTextEdit.AutoHeight = false;
            CopyFromParameterRepositoryItemDynamicNameTextEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            CopyFromParameterRepositoryItemDynamicNameTextEdit.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
            CopyFromParameterRepositoryItemDynamicNameTextEdit.HtmlImages = null;
            CopyFromParameterRepositoryItemDynamicNameTextEdit.Name = "CopyFromParameterRepositoryItemDynamicNameTextEdit";
            CopyFromParameterRepositoryItemDynamicNameTextEdit.PopupResizeMode = DevExpress.XtraEditors.ResizeMode.LiveResize;
            CopyFromParameterRepositoryItemDynamicNameTextEdit.PopupSizeable = false;
            CopyFromParameterRepositoryItemDynamicNameTextEdit.ResourceImages = null;
            CopyFromParameterRepositoryItemDynamicNameTextEdit.ReferencedElementCollector = null;
            CopyFromParameterRepositoryItemDynamicNameTextEdit.ReferencedGridView = null;
            CopyFromParameterRepositoryItemDynamicNameTextEdit.SourceGridView = null;
            CopyFromParameterRepositoryItemDynamicNameTextEdit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // PowerShellScriptGridColumn
            // 
            resources.ApplyResources(PowerShellScriptGridColumn, "PowerShellScriptGridColumn");
            PowerShellScriptGridColumn.Caption = "Powershell Script";
            PowerShellScriptGridColumn.ColumnEdit = PowerShellScriptRepositoryItemButtonEdit;
            PowerShellScriptGridColumn.FieldName = "PowerShellScript";
            PowerShellScriptGridColumn.Name = "PowerShellScriptGridColumn";
            PowerShellScriptGridColumn.OptionsColumn.AllowShowHide = false;
            PowerShellScriptGridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            PowerShellScriptGridColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.DisplayText;
            PowerShellScriptGridColumn.Visible = true;
            PowerShellScriptGridColumn.VisibleIndex = 8;
            // 
            // PowerShellScriptRepositoryItemButtonEdit
            // 
            resources.ApplyResources(PowerShellScriptRepositoryItemButtonEdit, "PowerShellScriptRepositoryItemButtonEdit");
            PowerShellScriptRepositoryItemButtonEdit.AutoHeight = false;
            PowerShellScriptRepositoryItemButtonEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            PowerShellScriptRepositoryItemButtonEdit.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
            PowerShellScriptRepositoryItemButtonEdit.Name = "PowerShellScriptRepositoryItemButtonEdit";
            PowerShellScriptRepositoryItemButtonEdit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // CopyToGridColumn
            // 
            resources.ApplyResources(CopyToGridColumn, "CopyToGridColumn");
            CopyToGridColumn.Caption = "Copy To";
            CopyToGridColumn.ColumnEdit = CopyToParameterRepositoryItemComboBoxEdit;
            CopyToGridColumn.FieldName = "CopyTo";
            CopyToGridColumn.Name = "CopyToGridColumn";
            CopyToGridColumn.OptionsColumn.AllowShowHide = false;
            CopyToGridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            CopyToGridColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.DisplayText;
            CopyToGridColumn.Visible = true;
            CopyToGridColumn.VisibleIndex = 9;
            // 
            // CopyToParameterRepositoryItemComboBoxEdit
            // 
            resources.ApplyResources(CopyToParameterRepositoryItemComboBoxEdit, "CopyToParameterRepositoryItemComboBoxEdit");
            CopyToParameterRepositoryItemComboBoxEdit.AllowNull = DevExpress.Utils.DefaultBoolean.False;
            CopyToParameterRepositoryItemComboBoxEdit.AutoHeight = false;
            CopyToParameterRepositoryItemComboBoxEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            CopyToParameterRepositoryItemComboBoxEdit.Name = "CopyToParameterRepositoryItemComboBoxEdit";
            // 
            // ViewSelectionGridColumn
            // 
            resources.ApplyResources(ViewSelectionGridColumn, "ViewSelectionGridColumn");
            ViewSelectionGridColumn.Caption = "Select in View";
            ViewSelectionGridColumn.FieldName = "SelectInViewName";
            ViewSelectionGridColumn.MinWidth = 350;
            ViewSelectionGridColumn.Name = "ViewSelectionGridColumn";
            ViewSelectionGridColumn.OptionsColumn.AllowShowHide = false;
            ViewSelectionGridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            ViewSelectionGridColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.DisplayText;
            ViewSelectionGridColumn.Visible = true;
            ViewSelectionGridColumn.VisibleIndex = 10;
            ViewSelectionGridColumn.Width = 350;
            // 
            // ForegroundColorGridColumn
            // 
            resources.ApplyResources(ForegroundColorGridColumn, "ForegroundColorGridColumn");
            ForegroundColorGridColumn.Caption = "FG Color";
            ForegroundColorGridColumn.FieldName = "ForegroundColorRGB";
            ForegroundColorGridColumn.Name = "ForegroundColorGridColumn";
            ForegroundColorGridColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            ForegroundColorGridColumn.OptionsColumn.AllowShowHide = false;
            ForegroundColorGridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            ForegroundColorGridColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.DisplayText;
            ForegroundColorGridColumn.Visible = true;
            ForegroundColorGridColumn.VisibleIndex = 11;
            // 
            // ForegroundPatternGridColumn
            // 
            resources.ApplyResources(ForegroundPatternGridColumn, "ForegroundPatternGridColumn");
            ForegroundPatternGridColumn.Caption = "FG Pattern";
            ForegroundPatternGridColumn.FieldName = "ForegroundPatternName";
            ForegroundPatternGridColumn.Name = "ForegroundPatternGridColumn";
            ForegroundPatternGridColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            ForegroundPatternGridColumn.OptionsColumn.AllowShowHide = false;
            ForegroundPatternGridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            ForegroundPatternGridColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.DisplayText;
            ForegroundPatternGridColumn.Visible = true;
            ForegroundPatternGridColumn.VisibleIndex = 12;
            // 
            // BackgroundColorGridColumn
            // 
            resources.ApplyResources(BackgroundColorGridColumn, "BackgroundColorGridColumn");
            BackgroundColorGridColumn.Caption = "BG Color";
            BackgroundColorGridColumn.FieldName = "BackgroundColorRGB";
            BackgroundColorGridColumn.Name = "BackgroundColorGridColumn";
            BackgroundColorGridColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            BackgroundColorGridColumn.OptionsColumn.AllowShowHide = false;
            BackgroundColorGridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            BackgroundColorGridColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.DisplayText;
            BackgroundColorGridColumn.Visible = true;
            BackgroundColorGridColumn.VisibleIndex = 13;
            // 
            // BackgroundPatternGridColumn
            // 
            resources.ApplyResources(BackgroundPatternGridColumn, "BackgroundPatternGridColumn");
            BackgroundPatternGridColumn.Caption = "BG Pattern";
            BackgroundPatternGridColumn.FieldName = "BackgroundPatternName";
            BackgroundPatternGridColumn.Name = "BackgroundPatternGridColumn";
            BackgroundPatternGridColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            BackgroundPatternGridColumn.OptionsColumn.AllowShowHide = false;
            BackgroundPatternGridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            BackgroundPatternGridColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.DisplayText;
            BackgroundPatternGridColumn.Visible = true;
            BackgroundPatternGridColumn.VisibleIndex = 14;
            // 
            // ClearColorizerGridColumn
            // 
            resources.ApplyResources(ClearColorizerGridColumn, "ClearColorizerGridColumn");
            ClearColorizerGridColumn.Caption = "Clear Colorizers";
            ClearColorizerGridColumn.FieldName = "ClearColorizerOnRun";
            ClearColorizerGridColumn.Name = "ClearColorizerGridColumn";
            ClearColorizerGridColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            ClearColorizerGridColumn.OptionsColumn.AllowShowHide = false;
            ClearColorizerGridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            ClearColorizerGridColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.DisplayText;
            ClearColorizerGridColumn.Visible = true;
            ClearColorizerGridColumn.VisibleIndex = 15;
            ClearColorizerGridColumn.Width = 120;
            // 
            // ExecuteOnGridColumn
            // 
            resources.ApplyResources(ExecuteOnGridColumn, "ExecuteOnGridColumn");
            ExecuteOnGridColumn.Caption = "Execute On";
            ExecuteOnGridColumn.ColumnEdit = ExecuteOnRepositoryItemLookUpEdit;
            ExecuteOnGridColumn.FieldName = "ExecuteOn";
            ExecuteOnGridColumn.Name = "ExecuteOnGridColumn";
            ExecuteOnGridColumn.OptionsColumn.AllowShowHide = false;
            ExecuteOnGridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            ExecuteOnGridColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.DisplayText;
            ExecuteOnGridColumn.Visible = true;
            ExecuteOnGridColumn.VisibleIndex = 16;
            // 
            // ExecuteOnRepositoryItemLookUpEdit
            // 
            resources.ApplyResources(ExecuteOnRepositoryItemLookUpEdit, "ExecuteOnRepositoryItemLookUpEdit");
            ExecuteOnRepositoryItemLookUpEdit.AutoHeight = false;
            ExecuteOnRepositoryItemLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            ExecuteOnRepositoryItemLookUpEdit.Name = "ExecuteOnRepositoryItemLookUpEdit";
            ExecuteOnRepositoryItemLookUpEdit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // AllowMultipleProcessingGridColumn
            // 
            resources.ApplyResources(AllowMultipleProcessingGridColumn, "AllowMultipleProcessingGridColumn");
            AllowMultipleProcessingGridColumn.Caption = "Process Repeatedly";
            AllowMultipleProcessingGridColumn.FieldName = "AllowMultipleProcessing";
            AllowMultipleProcessingGridColumn.ImageOptions.ImageAlignment = DevExpress.Utils.HorzAlignment.Center;
            AllowMultipleProcessingGridColumn.Name = "AllowMultipleProcessingGridColumn";
            AllowMultipleProcessingGridColumn.OptionsColumn.AllowShowHide = false;
            AllowMultipleProcessingGridColumn.Visible = true;
            AllowMultipleProcessingGridColumn.VisibleIndex = 17;
            AllowMultipleProcessingGridColumn.Width = 115;
            // 
            // IsEnabledGridColumn
            // 
            resources.ApplyResources(IsEnabledGridColumn, "IsEnabledGridColumn");
            IsEnabledGridColumn.Caption = "Enabled";
            IsEnabledGridColumn.FieldName = "IsEnabled";
            IsEnabledGridColumn.ImageOptions.ImageAlignment = DevExpress.Utils.HorzAlignment.Center;
            IsEnabledGridColumn.MaxWidth = 60;
            IsEnabledGridColumn.MinWidth = 45;
            IsEnabledGridColumn.Name = "IsEnabledGridColumn";
            IsEnabledGridColumn.OptionsColumn.AllowShowHide = false;
            IsEnabledGridColumn.Visible = true;
            IsEnabledGridColumn.VisibleIndex = 18;
            IsEnabledGridColumn.Width = 51;
            // 
            // IsSystemGridColumn
            // 
            resources.ApplyResources(IsSystemGridColumn, "IsSystemGridColumn");
            IsSystemGridColumn.Caption = "System";
            IsSystemGridColumn.FieldName = "IsSystem";
            IsSystemGridColumn.ImageOptions.ImageAlignment = DevExpress.Utils.HorzAlignment.Center;
            IsSystemGridColumn.MaxWidth = 60;
            IsSystemGridColumn.MinWidth = 45;
            IsSystemGridColumn.Name = "IsSystemGridColumn";
            IsSystemGridColumn.OptionsColumn.AllowShowHide = false;
            IsSystemGridColumn.Visible = true;
            IsSystemGridColumn.VisibleIndex = 19;
            IsSystemGridColumn.Width = 48;
            // 
            // ConfigurationFormAction
            // 
            resources.ApplyResources(ConfigurationFormAction, "ConfigurationFormAction");
            ConfigurationFormAction.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            ConfigurationFormAction.Location = new System.Drawing.Point(0, 394);
            ConfigurationFormAction.Name = "ConfigurationFormAction";
            ConfigurationFormAction.RightToLeft = System.Windows.Forms.RightToLeft.No;
            ConfigurationFormAction.Size = new System.Drawing.Size(599, 34);
            ConfigurationFormAction.TabIndex = 3;
            // 
            // PowerShellNoticeLabelControl
            // 
            resources.ApplyResources(PowerShellNoticeLabelControl, "PowerShellNoticeLabelControl");
            PowerShellNoticeLabelControl.Anchor = System.Windows.Forms.AnchorStyles.None;
            PowerShellNoticeLabelControl.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            PowerShellNoticeLabelControl.Appearance.ForeColor = System.Drawing.Color.Firebrick;
            PowerShellNoticeLabelControl.Appearance.Options.UseFont = true;
            PowerShellNoticeLabelControl.Appearance.Options.UseForeColor = true;
            PowerShellNoticeLabelControl.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            PowerShellNoticeLabelControl.LineVisible = true;
            PowerShellNoticeLabelControl.Location = new System.Drawing.Point(212, 400);
            PowerShellNoticeLabelControl.Name = "PowerShellNoticeLabelControl";
            PowerShellNoticeLabelControl.Size = new System.Drawing.Size(216, 13);
            PowerShellNoticeLabelControl.TabIndex = 15;
            PowerShellNoticeLabelControl.Text = "This program requires PowerShell 5.1 to run.";
            // 
            // BarManager
            // 
            BarManager.AllowCustomization = false;
            BarManager.AllowQuickCustomization = false;
            BarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] { Bar });
            BarManager.DockControls.Add(barDockControlTop);
            BarManager.DockControls.Add(barDockControlBottom);
            BarManager.DockControls.Add(barDockControlLeft);
            BarManager.DockControls.Add(barDockControlRight);
            BarManager.Form = this;
            BarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] { RefreshViewButton, RefreshProjectButton, ExportBarButtonItem, ImportBarButtonItem });
            BarManager.MaxItemId = 4;
            // 
            // Bar
            // 
            Bar.BarName = "MainMenu";
            Bar.DockCol = 0;
            Bar.DockRow = 0;
            Bar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            Bar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(RefreshViewButton), new DevExpress.XtraBars.LinkPersistInfo(RefreshProjectButton), new DevExpress.XtraBars.LinkPersistInfo(ExportBarButtonItem, true), new DevExpress.XtraBars.LinkPersistInfo(ImportBarButtonItem) });
            Bar.OptionsBar.DrawDragBorder = false;
            Bar.OptionsBar.MultiLine = true;
            Bar.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(Bar, "Bar");
            Bar.Text = "Main Menu";
            // 
            // RefreshViewButton
            // 
            resources.ApplyResources(RefreshViewButton, "RefreshViewButton");
            RefreshViewButton.Caption = "Refresh View";
            RefreshViewButton.Description = "Refresh View";
            RefreshViewButton.Id = 0;
            RefreshViewButton.ImageOptions.ImageUri.Uri = "Reload2;Size16x16;Colored";
            RefreshViewButton.ItemInMenuAppearance.Normal.Options.UseTextOptions = true;
            RefreshViewButton.ItemInMenuAppearance.Normal.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            RefreshViewButton.Name = "RefreshViewButton";
            RefreshViewButton.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // RefreshProjectButton
            // 
            resources.ApplyResources(RefreshProjectButton, "RefreshProjectButton");
            RefreshProjectButton.Caption = "Refresh Project";
            RefreshProjectButton.Description = "Refresh Project Data";
            RefreshProjectButton.Id = 1;
            RefreshProjectButton.ImageOptions.ImageUri.Uri = "Reload2;Size16x16;Colored";
            RefreshProjectButton.ItemInMenuAppearance.Normal.Options.UseTextOptions = true;
            RefreshProjectButton.ItemInMenuAppearance.Normal.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            RefreshProjectButton.Name = "RefreshProjectButton";
            RefreshProjectButton.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // ExportBarButtonItem
            // 
            resources.ApplyResources(ExportBarButtonItem, "ExportBarButtonItem");
            ExportBarButtonItem.Caption = "Export";
            ExportBarButtonItem.Description = "Export Rules";
            ExportBarButtonItem.Id = 2;
            ExportBarButtonItem.ImageOptions.ImageUri.Uri = "Export;Size16x16;Colored";
            ExportBarButtonItem.Name = "ExportBarButtonItem";
            // 
            // ImportBarButtonItem
            // 
            resources.ApplyResources(ImportBarButtonItem, "ImportBarButtonItem");
            ImportBarButtonItem.Caption = "Import";
            ImportBarButtonItem.Description = "Import Rules";
            ImportBarButtonItem.Id = 3;
            ImportBarButtonItem.ImageOptions.ImageUri.Uri = "Open;Size16x16;Colored";
            ImportBarButtonItem.Name = "ImportBarButtonItem";
            // 
            // barDockControlTop
            // 
            barDockControlTop.Appearance.Options.UseTextOptions = true;
            barDockControlTop.CausesValidation = false;
            resources.ApplyResources(barDockControlTop, "barDockControlTop");
            barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            barDockControlTop.Location = new System.Drawing.Point(0, 0);
            barDockControlTop.Manager = BarManager;
            barDockControlTop.Size = new System.Drawing.Size(599, 29);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.Appearance.Options.UseTextOptions = true;
            barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(barDockControlBottom, "barDockControlBottom");
            barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            barDockControlBottom.Location = new System.Drawing.Point(0, 394);
            barDockControlBottom.Manager = BarManager;
            barDockControlBottom.Size = new System.Drawing.Size(599, 34);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.Appearance.Options.UseTextOptions = true;
            barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(barDockControlLeft, "barDockControlLeft");
            barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            barDockControlLeft.Location = new System.Drawing.Point(0, 29);
            barDockControlLeft.Manager = BarManager;
            barDockControlLeft.Size = new System.Drawing.Size(0, 365);
            // 
            // barDockControlRight
            // 
            barDockControlRight.Appearance.Options.UseTextOptions = true;
            barDockControlRight.CausesValidation = false;
            resources.ApplyResources(barDockControlRight, "barDockControlRight");
            barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            barDockControlRight.Location = new System.Drawing.Point(599, 29);
            barDockControlRight.Manager = BarManager;
            barDockControlRight.Size = new System.Drawing.Size(0, 365);
            // 
            // ProcessNestedGridColumn
            // 
            resources.ApplyResources(ProcessNestedGridColumn, "ProcessNestedGridColumn");
            ProcessNestedGridColumn.Caption = "Process Nested";
            ProcessNestedGridColumn.FieldName = "ProcessNested";
            ProcessNestedGridColumn.ImageOptions.ImageAlignment = DevExpress.Utils.HorzAlignment.Center;
            ProcessNestedGridColumn.Name = "ProcessNestedGridColumn";
            ProcessNestedGridColumn.OptionsColumn.AllowShowHide = false;
            ProcessNestedGridColumn.Visible = true;
            ProcessNestedGridColumn.VisibleIndex = 18;
            ProcessNestedGridColumn.Width = 115;
            // 
            // ParameterSyncConfiguration
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            ClientSize = new System.Drawing.Size(599, 428);
            Controls.Add(PowerShellNoticeLabelControl);
            Controls.Add(ConfigurationFormAction);
            Controls.Add(RulesGridControl);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "ParameterSyncConfiguration";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = resources.GetString("$this.Text");
            Load += OnRuleTypeChanged;
            ((System.ComponentModel.ISupportInitialize)RulesGridControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)RulesGridView).EndInit();
            ((System.ComponentModel.ISupportInitialize)DescriptionRepositoryItemMemoExEdit).EndInit();
            ((System.ComponentModel.ISupportInitialize)SelectionFilterEditButton).EndInit();
            ((System.ComponentModel.ISupportInitialize)CopyFromParameterRepositoryItemDynamicNameTextEdit).EndInit();
            ((System.ComponentModel.ISupportInitialize)PowerShellScriptRepositoryItemButtonEdit).EndInit();
            ((System.ComponentModel.ISupportInitialize)CopyToParameterRepositoryItemComboBoxEdit).EndInit();
            ((System.ComponentModel.ISupportInitialize)ExecuteOnRepositoryItemLookUpEdit).EndInit();
            ((System.ComponentModel.ISupportInitialize)BarManager).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

    }
}
