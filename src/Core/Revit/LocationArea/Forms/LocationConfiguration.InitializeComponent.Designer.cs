namespace alleBex.Core.Revit.LocationArea.Forms
{
    internal partial class LocationConfiguration : ValidatedForm, IConfigurable<LocationConfigurationData>, ICommandItem
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LocationConfiguration));
            this.ConfigurationFormAction = new alleBex.Core.Revit.UI.ConfigurationFormAction();
            this.LocationConfigurationTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.LocationSettingsTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.PercentageFillSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.PercentageFillLabel = new DevExpress.XtraEditors.LabelControl();
            this.ChangeLocationStatusGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.ChangeLocationStatusCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.ChangeLocationStatusLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.LocationStatusGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.LocationStatusGridControl = new DevExpress.XtraGrid.GridControl();
            this.LocationStatusGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.StatusGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ColorGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.LocationStatusColorRepositoryItemColorEdit = new DevExpress.XtraEditors.Repository.RepositoryItemColorEdit();
            this.SheetSettingsTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.SheetsGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.SheetsNamingGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.SheetsNamingParametersLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.SheetsNamingParametersDynamicNameTextEdit = new DynamicNameTextEdit();
            this.SheetsNumberingGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.SheetsNumberingParametersGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.SheetsNumberingParametersCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.SheetsNumberingParametersDynamicNameTextEdit = new DynamicNameTextEdit();
            this.SheetsNumberingStartGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.SheetsNumberingStartTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.SheetsNumberingStartCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.SheetsNumberingDuplicateLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.SheetsNumberingDuplicateLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.ViewsGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.ScopeBoxesGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.AutoAssignScopeBoxesCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.RotateBasedOnScopeBoxCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.ViewportTypesGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.SectionViewsComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.SectionViewsLabel = new DevExpress.XtraEditors.LabelControl();
            this.ViewportTypeOrientationLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.ViewportTypeOrientationLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.View3DComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.PlanViewsComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.View3DViewsLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.PlanViewsLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.ViewsTemplateGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.ViewsTemplateLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.ViewsCreationGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.ViewsViewportScalingGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.ViewsTitleBlockViewWindowsScaleOrthoCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.ViewsTitleBlockViewWindowsScalePlanCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.ViewsCropRegionGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.ViewsCropRegionHeightSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.ViewsCropRegionHeightLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.ViewsCropRegionWidthSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.ViewsCropRegionWidthLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.ViewsNamingGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.ViewsNamingDuplicateLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.ViewsNamingParametersLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.ViewsNamingDuplicateLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.ViewsNamingParametersDynamicNameTextEdit = new DynamicNameTextEdit();
            this.ScheduleSettingsTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.SchedulesGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.SchedulesFilteringGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.SchedulesApplyParameterComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.SchedulesApplyParameterLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.SchedulesFilterByComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.SchedulesFilterConditionLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.SchedulesFilterByLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.SchedulesFilterConditionLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.SchedulesNamingGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.SchedulesNamingDuplicateLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.SchedulesNamingParametersLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.SchedulesNamingDuplicateLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.SchedulesNamingParametersDynamicNameTextEdit = new DynamicNameTextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.LocationConfigurationTabControl)).BeginInit();
            this.LocationConfigurationTabControl.SuspendLayout();
            this.LocationSettingsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PercentageFillSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChangeLocationStatusGroupControl)).BeginInit();
            this.ChangeLocationStatusGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChangeLocationStatusCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChangeLocationStatusLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LocationStatusGroupControl)).BeginInit();
            this.LocationStatusGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LocationStatusGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LocationStatusGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LocationStatusColorRepositoryItemColorEdit)).BeginInit();
            this.SheetSettingsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SheetsGroupControl)).BeginInit();
            this.SheetsGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SheetsNamingGroupControl)).BeginInit();
            this.SheetsNamingGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SheetsNamingParametersDynamicNameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SheetsNumberingGroupControl)).BeginInit();
            this.SheetsNumberingGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SheetsNumberingParametersGroupControl)).BeginInit();
            this.SheetsNumberingParametersGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SheetsNumberingParametersCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SheetsNumberingParametersDynamicNameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SheetsNumberingStartGroupControl)).BeginInit();
            this.SheetsNumberingStartGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SheetsNumberingStartTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SheetsNumberingStartCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SheetsNumberingDuplicateLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewsGroupControl)).BeginInit();
            this.ViewsGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ScopeBoxesGroupControl)).BeginInit();
            this.ScopeBoxesGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AutoAssignScopeBoxesCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RotateBasedOnScopeBoxCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewportTypesGroupControl)).BeginInit();
            this.ViewportTypesGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SectionViewsComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewportTypeOrientationLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.View3DComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PlanViewsComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewsTemplateGroupControl)).BeginInit();
            this.ViewsTemplateGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ViewsTemplateLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewsCreationGroupControl)).BeginInit();
            this.ViewsCreationGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ViewsViewportScalingGroupControl)).BeginInit();
            this.ViewsViewportScalingGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ViewsTitleBlockViewWindowsScaleOrthoCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewsTitleBlockViewWindowsScalePlanCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewsCropRegionGroupControl)).BeginInit();
            this.ViewsCropRegionGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ViewsCropRegionHeightSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewsCropRegionWidthSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewsNamingGroupControl)).BeginInit();
            this.ViewsNamingGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ViewsNamingDuplicateLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewsNamingParametersDynamicNameTextEdit.Properties)).BeginInit();
            this.ScheduleSettingsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SchedulesGroupControl)).BeginInit();
            this.SchedulesGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SchedulesFilteringGroupControl)).BeginInit();
            this.SchedulesFilteringGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SchedulesApplyParameterComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SchedulesFilterByComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SchedulesFilterConditionLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SchedulesNamingGroupControl)).BeginInit();
            this.SchedulesNamingGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SchedulesNamingDuplicateLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SchedulesNamingParametersDynamicNameTextEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ConfigurationFormAction
            // 
            resources.ApplyResources(this.ConfigurationFormAction, "ConfigurationFormAction");
            this.ConfigurationFormAction.Name = "ConfigurationFormAction";
            // 
            // LocationConfigurationTabControl
            // 
            resources.ApplyResources(this.LocationConfigurationTabControl, "LocationConfigurationTabControl");
            this.LocationConfigurationTabControl.Name = "LocationConfigurationTabControl";
            this.LocationConfigurationTabControl.SelectedTabPage = this.LocationSettingsTabPage;
            this.LocationConfigurationTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.LocationSettingsTabPage,
            this.SheetSettingsTabPage,
            this.ScheduleSettingsTabPage});
            // 
            // LocationSettingsTabPage
            // 
            this.LocationSettingsTabPage.Controls.Add(this.PercentageFillSpinEdit);
            this.LocationSettingsTabPage.Controls.Add(this.PercentageFillLabel);
            this.LocationSettingsTabPage.Controls.Add(this.ChangeLocationStatusGroupControl);
            this.LocationSettingsTabPage.Controls.Add(this.LocationStatusGroupControl);
            this.LocationSettingsTabPage.Name = "LocationSettingsTabPage";
            resources.ApplyResources(this.LocationSettingsTabPage, "LocationSettingsTabPage");
            // 
            // PercentageFillSpinEdit
            // 
            resources.ApplyResources(this.PercentageFillSpinEdit, "PercentageFillSpinEdit");
            this.PercentageFillSpinEdit.Name = "PercentageFillSpinEdit";
            this.PercentageFillSpinEdit.Properties.AutoHeight = ((bool)(resources.GetObject("PercentageFillSpinEdit.Properties.AutoHeight")));
            this.PercentageFillSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("PercentageFillSpinEdit.Properties.Buttons"))))});
            this.PercentageFillSpinEdit.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.PercentageFillSpinEdit.Properties.MaskSettings.Set("mask", "n0");
            this.PercentageFillSpinEdit.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.PercentageFillSpinEdit.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.PercentageFillSpinEdit.Properties.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("PercentageFillSpinEdit.Properties.UseMaskAsDisplayFormat")));
            // 
            // PercentageFillLabel
            // 
            resources.ApplyResources(this.PercentageFillLabel, "PercentageFillLabel");
            this.PercentageFillLabel.Name = "PercentageFillLabel";
            // 
            // ChangeLocationStatusGroupControl
            // 
            resources.ApplyResources(this.ChangeLocationStatusGroupControl, "ChangeLocationStatusGroupControl");
            this.ChangeLocationStatusGroupControl.Controls.Add(this.ChangeLocationStatusCheckEdit);
            this.ChangeLocationStatusGroupControl.Controls.Add(this.ChangeLocationStatusLookUpEdit);
            this.ChangeLocationStatusGroupControl.Name = "ChangeLocationStatusGroupControl";
            // 
            // ChangeLocationStatusCheckEdit
            // 
            resources.ApplyResources(this.ChangeLocationStatusCheckEdit, "ChangeLocationStatusCheckEdit");
            this.ChangeLocationStatusCheckEdit.Name = "ChangeLocationStatusCheckEdit";
            this.ChangeLocationStatusCheckEdit.Properties.AutoWidth = true;
            this.ChangeLocationStatusCheckEdit.Properties.Caption = resources.GetString("ChangeLocationStatusCheckEdit.Properties.Caption");
            // 
            // ChangeLocationStatusLookUpEdit
            // 
            resources.ApplyResources(this.ChangeLocationStatusLookUpEdit, "ChangeLocationStatusLookUpEdit");
            this.ChangeLocationStatusLookUpEdit.Name = "ChangeLocationStatusLookUpEdit";
            this.ChangeLocationStatusLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ChangeLocationStatusLookUpEdit.Properties.Buttons"))))});
            this.ChangeLocationStatusLookUpEdit.Properties.NullText = resources.GetString("ChangeLocationStatusLookUpEdit.Properties.NullText");
            this.ChangeLocationStatusLookUpEdit.Properties.ShowHeader = false;
            // 
            // LocationStatusGroupControl
            // 
            resources.ApplyResources(this.LocationStatusGroupControl, "LocationStatusGroupControl");
            this.LocationStatusGroupControl.Controls.Add(this.LocationStatusGridControl);
            this.LocationStatusGroupControl.Name = "LocationStatusGroupControl";
            // 
            // LocationStatusGridControl
            // 
            resources.ApplyResources(this.LocationStatusGridControl, "LocationStatusGridControl");
            this.LocationStatusGridControl.MainView = this.LocationStatusGridView;
            this.LocationStatusGridControl.Name = "LocationStatusGridControl";
            this.LocationStatusGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.LocationStatusColorRepositoryItemColorEdit});
            this.LocationStatusGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.LocationStatusGridView});
            // 
            // LocationStatusGridView
            // 
            this.LocationStatusGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.StatusGridColumn,
            this.ColorGridColumn});
            this.LocationStatusGridView.GridControl = this.LocationStatusGridControl;
            this.LocationStatusGridView.Name = "LocationStatusGridView";
            // 
            // StatusGridColumn
            // 
            resources.ApplyResources(this.StatusGridColumn, "StatusGridColumn");
            this.StatusGridColumn.Name = "StatusGridColumn";
            // 
            // ColorGridColumn
            // 
            resources.ApplyResources(this.ColorGridColumn, "ColorGridColumn");
            this.ColorGridColumn.ColumnEdit = this.LocationStatusColorRepositoryItemColorEdit;
            this.ColorGridColumn.Name = "ColorGridColumn";
            // 
            // LocationStatusColorRepositoryItemColorEdit
            // 
            resources.ApplyResources(this.LocationStatusColorRepositoryItemColorEdit, "LocationStatusColorRepositoryItemColorEdit");
            this.LocationStatusColorRepositoryItemColorEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("LocationStatusColorRepositoryItemColorEdit.Buttons"))))});
            this.LocationStatusColorRepositoryItemColorEdit.Name = "LocationStatusColorRepositoryItemColorEdit";
            // 
            // SheetSettingsTabPage
            // 
            this.SheetSettingsTabPage.Controls.Add(this.SheetsGroupControl);
            this.SheetSettingsTabPage.Controls.Add(this.ViewsGroupControl);
            this.SheetSettingsTabPage.Name = "SheetSettingsTabPage";
            resources.ApplyResources(this.SheetSettingsTabPage, "SheetSettingsTabPage");
            // 
            // SheetsGroupControl
            // 
            resources.ApplyResources(this.SheetsGroupControl, "SheetsGroupControl");
            this.SheetsGroupControl.Controls.Add(this.SheetsNamingGroupControl);
            this.SheetsGroupControl.Controls.Add(this.SheetsNumberingGroupControl);
            this.SheetsGroupControl.Name = "SheetsGroupControl";
            // 
            // SheetsNamingGroupControl
            // 
            this.SheetsNamingGroupControl.Controls.Add(this.SheetsNamingParametersLabelControl);
            this.SheetsNamingGroupControl.Controls.Add(this.SheetsNamingParametersDynamicNameTextEdit);
            resources.ApplyResources(this.SheetsNamingGroupControl, "SheetsNamingGroupControl");
            this.SheetsNamingGroupControl.Name = "SheetsNamingGroupControl";
            // 
            // SheetsNamingParametersLabelControl
            // 
            resources.ApplyResources(this.SheetsNamingParametersLabelControl, "SheetsNamingParametersLabelControl");
            this.SheetsNamingParametersLabelControl.Name = "SheetsNamingParametersLabelControl";
            // 
            // SheetsNamingParametersDynamicNameTextEdit
            // 
            resources.ApplyResources(this.SheetsNamingParametersDynamicNameTextEdit, "SheetsNamingParametersDynamicNameTextEdit");
            this.SheetsNamingParametersDynamicNameTextEdit.Name = "SheetsNamingParametersDynamicNameTextEdit";
            this.SheetsNamingParametersDynamicNameTextEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("SheetsNamingParametersDynamicNameTextEdit.Properties.Buttons"))))});
            // 
            // SheetsNumberingGroupControl
            // 
            this.SheetsNumberingGroupControl.Controls.Add(this.SheetsNumberingParametersGroupControl);
            this.SheetsNumberingGroupControl.Controls.Add(this.SheetsNumberingStartGroupControl);
            this.SheetsNumberingGroupControl.Controls.Add(this.SheetsNumberingDuplicateLabelControl);
            this.SheetsNumberingGroupControl.Controls.Add(this.SheetsNumberingDuplicateLookUpEdit);
            resources.ApplyResources(this.SheetsNumberingGroupControl, "SheetsNumberingGroupControl");
            this.SheetsNumberingGroupControl.Name = "SheetsNumberingGroupControl";
            // 
            // SheetsNumberingParametersGroupControl
            // 
            this.SheetsNumberingParametersGroupControl.Controls.Add(this.SheetsNumberingParametersCheckEdit);
            this.SheetsNumberingParametersGroupControl.Controls.Add(this.SheetsNumberingParametersDynamicNameTextEdit);
            resources.ApplyResources(this.SheetsNumberingParametersGroupControl, "SheetsNumberingParametersGroupControl");
            this.SheetsNumberingParametersGroupControl.Name = "SheetsNumberingParametersGroupControl";
            // 
            // SheetsNumberingParametersCheckEdit
            // 
            resources.ApplyResources(this.SheetsNumberingParametersCheckEdit, "SheetsNumberingParametersCheckEdit");
            this.SheetsNumberingParametersCheckEdit.Name = "SheetsNumberingParametersCheckEdit";
            this.SheetsNumberingParametersCheckEdit.Properties.AutoWidth = true;
            this.SheetsNumberingParametersCheckEdit.Properties.Caption = resources.GetString("SheetsNumberingParametersCheckEdit.Properties.Caption");
            this.SheetsNumberingParametersCheckEdit.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgRadio1;
            // 
            // SheetsNumberingParametersDynamicNameTextEdit
            // 
            resources.ApplyResources(this.SheetsNumberingParametersDynamicNameTextEdit, "SheetsNumberingParametersDynamicNameTextEdit");
            this.SheetsNumberingParametersDynamicNameTextEdit.Name = "SheetsNumberingParametersDynamicNameTextEdit";
            this.SheetsNumberingParametersDynamicNameTextEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("SheetsNumberingParametersDynamicNameTextEdit.Properties.Buttons"))))});
            // 
            // SheetsNumberingStartGroupControl
            // 
            resources.ApplyResources(this.SheetsNumberingStartGroupControl, "SheetsNumberingStartGroupControl");
            this.SheetsNumberingStartGroupControl.Controls.Add(this.SheetsNumberingStartTextEdit);
            this.SheetsNumberingStartGroupControl.Controls.Add(this.SheetsNumberingStartCheckEdit);
            this.SheetsNumberingStartGroupControl.Name = "SheetsNumberingStartGroupControl";
            // 
            // SheetsNumberingStartTextEdit
            // 
            resources.ApplyResources(this.SheetsNumberingStartTextEdit, "SheetsNumberingStartTextEdit");
            this.SheetsNumberingStartTextEdit.Name = "SheetsNumberingStartTextEdit";
            // 
            // SheetsNumberingStartCheckEdit
            // 
            resources.ApplyResources(this.SheetsNumberingStartCheckEdit, "SheetsNumberingStartCheckEdit");
            this.SheetsNumberingStartCheckEdit.Name = "SheetsNumberingStartCheckEdit";
            this.SheetsNumberingStartCheckEdit.Properties.AutoWidth = true;
            this.SheetsNumberingStartCheckEdit.Properties.Caption = resources.GetString("SheetsNumberingStartCheckEdit.Properties.Caption");
            this.SheetsNumberingStartCheckEdit.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgRadio1;
            // 
            // SheetsNumberingDuplicateLabelControl
            // 
            resources.ApplyResources(this.SheetsNumberingDuplicateLabelControl, "SheetsNumberingDuplicateLabelControl");
            this.SheetsNumberingDuplicateLabelControl.Name = "SheetsNumberingDuplicateLabelControl";
            // 
            // SheetsNumberingDuplicateLookUpEdit
            // 
            resources.ApplyResources(this.SheetsNumberingDuplicateLookUpEdit, "SheetsNumberingDuplicateLookUpEdit");
            this.SheetsNumberingDuplicateLookUpEdit.Name = "SheetsNumberingDuplicateLookUpEdit";
            this.SheetsNumberingDuplicateLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("SheetsNumberingDuplicateLookUpEdit.Properties.Buttons"))))});
            this.SheetsNumberingDuplicateLookUpEdit.Properties.NullText = resources.GetString("SheetsNumberingDuplicateLookUpEdit.Properties.NullText");
            this.SheetsNumberingDuplicateLookUpEdit.Properties.ShowHeader = false;
            this.SheetsNumberingDuplicateLookUpEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // ViewsGroupControl
            // 
            resources.ApplyResources(this.ViewsGroupControl, "ViewsGroupControl");
            this.ViewsGroupControl.Controls.Add(this.ScopeBoxesGroupControl);
            this.ViewsGroupControl.Controls.Add(this.ViewportTypesGroupControl);
            this.ViewsGroupControl.Controls.Add(this.ViewsTemplateGroupControl);
            this.ViewsGroupControl.Controls.Add(this.ViewsCreationGroupControl);
            this.ViewsGroupControl.Controls.Add(this.ViewsNamingGroupControl);
            this.ViewsGroupControl.Name = "ViewsGroupControl";
            // 
            // ScopeBoxesGroupControl
            // 
            this.ScopeBoxesGroupControl.Controls.Add(this.AutoAssignScopeBoxesCheckEdit);
            this.ScopeBoxesGroupControl.Controls.Add(this.RotateBasedOnScopeBoxCheckEdit);
            resources.ApplyResources(this.ScopeBoxesGroupControl, "ScopeBoxesGroupControl");
            this.ScopeBoxesGroupControl.Name = "ScopeBoxesGroupControl";
            // 
            // AutoAssignScopeBoxesCheckEdit
            // 
            resources.ApplyResources(this.AutoAssignScopeBoxesCheckEdit, "AutoAssignScopeBoxesCheckEdit");
            this.AutoAssignScopeBoxesCheckEdit.Name = "AutoAssignScopeBoxesCheckEdit";
            this.AutoAssignScopeBoxesCheckEdit.Properties.AutoWidth = true;
            this.AutoAssignScopeBoxesCheckEdit.Properties.Caption = resources.GetString("AutoAssignScopeBoxesCheckEdit.Properties.Caption");
            // 
            // RotateBasedOnScopeBoxCheckEdit
            // 
            resources.ApplyResources(this.RotateBasedOnScopeBoxCheckEdit, "RotateBasedOnScopeBoxCheckEdit");
            this.RotateBasedOnScopeBoxCheckEdit.Name = "RotateBasedOnScopeBoxCheckEdit";
            this.RotateBasedOnScopeBoxCheckEdit.Properties.AutoWidth = true;
            this.RotateBasedOnScopeBoxCheckEdit.Properties.Caption = resources.GetString("RotateBasedOnScopeBoxCheckEdit.Properties.Caption");
            // 
            // ViewportTypesGroupControl
            // 
            this.ViewportTypesGroupControl.Controls.Add(this.SectionViewsComboBox);
            this.ViewportTypesGroupControl.Controls.Add(this.SectionViewsLabel);
            this.ViewportTypesGroupControl.Controls.Add(this.ViewportTypeOrientationLookUpEdit);
            this.ViewportTypesGroupControl.Controls.Add(this.ViewportTypeOrientationLabelControl);
            this.ViewportTypesGroupControl.Controls.Add(this.View3DComboBoxEdit);
            this.ViewportTypesGroupControl.Controls.Add(this.PlanViewsComboBoxEdit);
            this.ViewportTypesGroupControl.Controls.Add(this.View3DViewsLabelControl);
            this.ViewportTypesGroupControl.Controls.Add(this.PlanViewsLabelControl);
            resources.ApplyResources(this.ViewportTypesGroupControl, "ViewportTypesGroupControl");
            this.ViewportTypesGroupControl.Name = "ViewportTypesGroupControl";
            // 
            // SectionViewsComboBox
            // 
            resources.ApplyResources(this.SectionViewsComboBox, "SectionViewsComboBox");
            this.SectionViewsComboBox.Name = "SectionViewsComboBox";
            this.SectionViewsComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("SectionViewsComboBox.Properties.Buttons"))))});
            // 
            // SectionViewsLabel
            // 
            resources.ApplyResources(this.SectionViewsLabel, "SectionViewsLabel");
            this.SectionViewsLabel.Name = "SectionViewsLabel";
            // 
            // ViewportTypeOrientationLookUpEdit
            // 
            resources.ApplyResources(this.ViewportTypeOrientationLookUpEdit, "ViewportTypeOrientationLookUpEdit");
            this.ViewportTypeOrientationLookUpEdit.Name = "ViewportTypeOrientationLookUpEdit";
            this.ViewportTypeOrientationLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ViewportTypeOrientationLookUpEdit.Properties.Buttons"))))});
            this.ViewportTypeOrientationLookUpEdit.Properties.NullText = resources.GetString("ViewportTypeOrientationLookUpEdit.Properties.NullText");
            this.ViewportTypeOrientationLookUpEdit.Properties.ShowHeader = false;
            this.ViewportTypeOrientationLookUpEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // ViewportTypeOrientationLabelControl
            // 
            resources.ApplyResources(this.ViewportTypeOrientationLabelControl, "ViewportTypeOrientationLabelControl");
            this.ViewportTypeOrientationLabelControl.Name = "ViewportTypeOrientationLabelControl";
            // 
            // View3DComboBoxEdit
            // 
            resources.ApplyResources(this.View3DComboBoxEdit, "View3DComboBoxEdit");
            this.View3DComboBoxEdit.Name = "View3DComboBoxEdit";
            this.View3DComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("View3DComboBoxEdit.Properties.Buttons"))))});
            // 
            // PlanViewsComboBoxEdit
            // 
            resources.ApplyResources(this.PlanViewsComboBoxEdit, "PlanViewsComboBoxEdit");
            this.PlanViewsComboBoxEdit.Name = "PlanViewsComboBoxEdit";
            this.PlanViewsComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("PlanViewsComboBoxEdit.Properties.Buttons"))))});
            // 
            // View3DViewsLabelControl
            // 
            resources.ApplyResources(this.View3DViewsLabelControl, "View3DViewsLabelControl");
            this.View3DViewsLabelControl.Name = "View3DViewsLabelControl";
            // 
            // PlanViewsLabelControl
            // 
            resources.ApplyResources(this.PlanViewsLabelControl, "PlanViewsLabelControl");
            this.PlanViewsLabelControl.Name = "PlanViewsLabelControl";
            // 
            // ViewsTemplateGroupControl
            // 
            this.ViewsTemplateGroupControl.Controls.Add(this.ViewsTemplateLookUpEdit);
            resources.ApplyResources(this.ViewsTemplateGroupControl, "ViewsTemplateGroupControl");
            this.ViewsTemplateGroupControl.Name = "ViewsTemplateGroupControl";
            // 
            // ViewsTemplateLookUpEdit
            // 
            resources.ApplyResources(this.ViewsTemplateLookUpEdit, "ViewsTemplateLookUpEdit");
            this.ViewsTemplateLookUpEdit.Name = "ViewsTemplateLookUpEdit";
            this.ViewsTemplateLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ViewsTemplateLookUpEdit.Properties.Buttons"))))});
            this.ViewsTemplateLookUpEdit.Properties.NullText = resources.GetString("ViewsTemplateLookUpEdit.Properties.NullText");
            this.ViewsTemplateLookUpEdit.Properties.ShowHeader = false;
            this.ViewsTemplateLookUpEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // ViewsCreationGroupControl
            // 
            this.ViewsCreationGroupControl.Controls.Add(this.ViewsViewportScalingGroupControl);
            this.ViewsCreationGroupControl.Controls.Add(this.ViewsCropRegionGroupControl);
            resources.ApplyResources(this.ViewsCreationGroupControl, "ViewsCreationGroupControl");
            this.ViewsCreationGroupControl.Name = "ViewsCreationGroupControl";
            // 
            // ViewsViewportScalingGroupControl
            // 
            resources.ApplyResources(this.ViewsViewportScalingGroupControl, "ViewsViewportScalingGroupControl");
            this.ViewsViewportScalingGroupControl.Controls.Add(this.ViewsTitleBlockViewWindowsScaleOrthoCheckEdit);
            this.ViewsViewportScalingGroupControl.Controls.Add(this.ViewsTitleBlockViewWindowsScalePlanCheckEdit);
            this.ViewsViewportScalingGroupControl.Name = "ViewsViewportScalingGroupControl";
            // 
            // ViewsTitleBlockViewWindowsScaleOrthoCheckEdit
            // 
            resources.ApplyResources(this.ViewsTitleBlockViewWindowsScaleOrthoCheckEdit, "ViewsTitleBlockViewWindowsScaleOrthoCheckEdit");
            this.ViewsTitleBlockViewWindowsScaleOrthoCheckEdit.Name = "ViewsTitleBlockViewWindowsScaleOrthoCheckEdit";
            this.ViewsTitleBlockViewWindowsScaleOrthoCheckEdit.Properties.AutoWidth = true;
            this.ViewsTitleBlockViewWindowsScaleOrthoCheckEdit.Properties.Caption = resources.GetString("ViewsTitleBlockViewWindowsScaleOrthoCheckEdit.Properties.Caption");
            // 
            // ViewsTitleBlockViewWindowsScalePlanCheckEdit
            // 
            resources.ApplyResources(this.ViewsTitleBlockViewWindowsScalePlanCheckEdit, "ViewsTitleBlockViewWindowsScalePlanCheckEdit");
            this.ViewsTitleBlockViewWindowsScalePlanCheckEdit.Name = "ViewsTitleBlockViewWindowsScalePlanCheckEdit";
            this.ViewsTitleBlockViewWindowsScalePlanCheckEdit.Properties.AutoWidth = true;
            this.ViewsTitleBlockViewWindowsScalePlanCheckEdit.Properties.Caption = resources.GetString("ViewsTitleBlockViewWindowsScalePlanCheckEdit.Properties.Caption");
            // 
            // ViewsCropRegionGroupControl
            // 
            resources.ApplyResources(this.ViewsCropRegionGroupControl, "ViewsCropRegionGroupControl");
            this.ViewsCropRegionGroupControl.Controls.Add(this.ViewsCropRegionHeightSpinEdit);
            this.ViewsCropRegionGroupControl.Controls.Add(this.ViewsCropRegionHeightLabelControl);
            this.ViewsCropRegionGroupControl.Controls.Add(this.ViewsCropRegionWidthSpinEdit);
            this.ViewsCropRegionGroupControl.Controls.Add(this.ViewsCropRegionWidthLabelControl);
            this.ViewsCropRegionGroupControl.Name = "ViewsCropRegionGroupControl";
            // 
            // ViewsCropRegionHeightSpinEdit
            // 
            resources.ApplyResources(this.ViewsCropRegionHeightSpinEdit, "ViewsCropRegionHeightSpinEdit");
            this.ViewsCropRegionHeightSpinEdit.Name = "ViewsCropRegionHeightSpinEdit";
            this.ViewsCropRegionHeightSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ViewsCropRegionHeightSpinEdit.Properties.Buttons"))))});
            // 
            // ViewsCropRegionHeightLabelControl
            // 
            resources.ApplyResources(this.ViewsCropRegionHeightLabelControl, "ViewsCropRegionHeightLabelControl");
            this.ViewsCropRegionHeightLabelControl.Name = "ViewsCropRegionHeightLabelControl";
            // 
            // ViewsCropRegionWidthSpinEdit
            // 
            resources.ApplyResources(this.ViewsCropRegionWidthSpinEdit, "ViewsCropRegionWidthSpinEdit");
            this.ViewsCropRegionWidthSpinEdit.Name = "ViewsCropRegionWidthSpinEdit";
            this.ViewsCropRegionWidthSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ViewsCropRegionWidthSpinEdit.Properties.Buttons"))))});
            // 
            // ViewsCropRegionWidthLabelControl
            // 
            resources.ApplyResources(this.ViewsCropRegionWidthLabelControl, "ViewsCropRegionWidthLabelControl");
            this.ViewsCropRegionWidthLabelControl.Name = "ViewsCropRegionWidthLabelControl";
            // 
            // ViewsNamingGroupControl
            // 
            this.ViewsNamingGroupControl.Controls.Add(this.ViewsNamingDuplicateLabelControl);
            this.ViewsNamingGroupControl.Controls.Add(this.ViewsNamingParametersLabelControl);
            this.ViewsNamingGroupControl.Controls.Add(this.ViewsNamingDuplicateLookUpEdit);
            this.ViewsNamingGroupControl.Controls.Add(this.ViewsNamingParametersDynamicNameTextEdit);
            resources.ApplyResources(this.ViewsNamingGroupControl, "ViewsNamingGroupControl");
            this.ViewsNamingGroupControl.Name = "ViewsNamingGroupControl";
            // 
            // ViewsNamingDuplicateLabelControl
            // 
            resources.ApplyResources(this.ViewsNamingDuplicateLabelControl, "ViewsNamingDuplicateLabelControl");
            this.ViewsNamingDuplicateLabelControl.Name = "ViewsNamingDuplicateLabelControl";
            // 
            // ViewsNamingParametersLabelControl
            // 
            resources.ApplyResources(this.ViewsNamingParametersLabelControl, "ViewsNamingParametersLabelControl");
            this.ViewsNamingParametersLabelControl.Name = "ViewsNamingParametersLabelControl";
            // 
            // ViewsNamingDuplicateLookUpEdit
            // 
            resources.ApplyResources(this.ViewsNamingDuplicateLookUpEdit, "ViewsNamingDuplicateLookUpEdit");
            this.ViewsNamingDuplicateLookUpEdit.Name = "ViewsNamingDuplicateLookUpEdit";
            this.ViewsNamingDuplicateLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ViewsNamingDuplicateLookUpEdit.Properties.Buttons"))))});
            this.ViewsNamingDuplicateLookUpEdit.Properties.NullText = resources.GetString("ViewsNamingDuplicateLookUpEdit.Properties.NullText");
            this.ViewsNamingDuplicateLookUpEdit.Properties.ShowHeader = false;
            this.ViewsNamingDuplicateLookUpEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // ViewsNamingParametersDynamicNameTextEdit
            // 
            resources.ApplyResources(this.ViewsNamingParametersDynamicNameTextEdit, "ViewsNamingParametersDynamicNameTextEdit");
            this.ViewsNamingParametersDynamicNameTextEdit.Name = "ViewsNamingParametersDynamicNameTextEdit";
            this.ViewsNamingParametersDynamicNameTextEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ViewsNamingParametersDynamicNameTextEdit.Properties.Buttons"))))});
            // 
            // ScheduleSettingsTabPage
            // 
            this.ScheduleSettingsTabPage.Controls.Add(this.SchedulesGroupControl);
            this.ScheduleSettingsTabPage.Name = "ScheduleSettingsTabPage";
            resources.ApplyResources(this.ScheduleSettingsTabPage, "ScheduleSettingsTabPage");
            // 
            // SchedulesGroupControl
            // 
            resources.ApplyResources(this.SchedulesGroupControl, "SchedulesGroupControl");
            this.SchedulesGroupControl.Controls.Add(this.SchedulesFilteringGroupControl);
            this.SchedulesGroupControl.Controls.Add(this.SchedulesNamingGroupControl);
            this.SchedulesGroupControl.Name = "SchedulesGroupControl";
            // 
            // SchedulesFilteringGroupControl
            // 
            resources.ApplyResources(this.SchedulesFilteringGroupControl, "SchedulesFilteringGroupControl");
            this.SchedulesFilteringGroupControl.Controls.Add(this.SchedulesApplyParameterComboBoxEdit);
            this.SchedulesFilteringGroupControl.Controls.Add(this.SchedulesApplyParameterLabelControl);
            this.SchedulesFilteringGroupControl.Controls.Add(this.SchedulesFilterByComboBoxEdit);
            this.SchedulesFilteringGroupControl.Controls.Add(this.SchedulesFilterConditionLabelControl);
            this.SchedulesFilteringGroupControl.Controls.Add(this.SchedulesFilterByLabelControl);
            this.SchedulesFilteringGroupControl.Controls.Add(this.SchedulesFilterConditionLookUpEdit);
            this.SchedulesFilteringGroupControl.Name = "SchedulesFilteringGroupControl";
            // 
            // SchedulesApplyParameterComboBoxEdit
            // 
            resources.ApplyResources(this.SchedulesApplyParameterComboBoxEdit, "SchedulesApplyParameterComboBoxEdit");
            this.SchedulesApplyParameterComboBoxEdit.Name = "SchedulesApplyParameterComboBoxEdit";
            this.SchedulesApplyParameterComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("SchedulesApplyParameterComboBoxEdit.Properties.Buttons"))))});
            // 
            // SchedulesApplyParameterLabelControl
            // 
            resources.ApplyResources(this.SchedulesApplyParameterLabelControl, "SchedulesApplyParameterLabelControl");
            this.SchedulesApplyParameterLabelControl.Name = "SchedulesApplyParameterLabelControl";
            // 
            // SchedulesFilterByComboBoxEdit
            // 
            resources.ApplyResources(this.SchedulesFilterByComboBoxEdit, "SchedulesFilterByComboBoxEdit");
            this.SchedulesFilterByComboBoxEdit.Name = "SchedulesFilterByComboBoxEdit";
            this.SchedulesFilterByComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("SchedulesFilterByComboBoxEdit.Properties.Buttons"))))});
            // 
            // SchedulesFilterConditionLabelControl
            // 
            resources.ApplyResources(this.SchedulesFilterConditionLabelControl, "SchedulesFilterConditionLabelControl");
            this.SchedulesFilterConditionLabelControl.Name = "SchedulesFilterConditionLabelControl";
            // 
            // SchedulesFilterByLabelControl
            // 
            resources.ApplyResources(this.SchedulesFilterByLabelControl, "SchedulesFilterByLabelControl");
            this.SchedulesFilterByLabelControl.Name = "SchedulesFilterByLabelControl";
            // 
            // SchedulesFilterConditionLookUpEdit
            // 
            resources.ApplyResources(this.SchedulesFilterConditionLookUpEdit, "SchedulesFilterConditionLookUpEdit");
            this.SchedulesFilterConditionLookUpEdit.Name = "SchedulesFilterConditionLookUpEdit";
            this.SchedulesFilterConditionLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("SchedulesFilterConditionLookUpEdit.Properties.Buttons"))))});
            this.SchedulesFilterConditionLookUpEdit.Properties.NullText = resources.GetString("SchedulesFilterConditionLookUpEdit.Properties.NullText");
            this.SchedulesFilterConditionLookUpEdit.Properties.ShowHeader = false;
            // 
            // SchedulesNamingGroupControl
            // 
            this.SchedulesNamingGroupControl.Controls.Add(this.SchedulesNamingDuplicateLabelControl);
            this.SchedulesNamingGroupControl.Controls.Add(this.SchedulesNamingParametersLabelControl);
            this.SchedulesNamingGroupControl.Controls.Add(this.SchedulesNamingDuplicateLookUpEdit);
            this.SchedulesNamingGroupControl.Controls.Add(this.SchedulesNamingParametersDynamicNameTextEdit);
            resources.ApplyResources(this.SchedulesNamingGroupControl, "SchedulesNamingGroupControl");
            this.SchedulesNamingGroupControl.Name = "SchedulesNamingGroupControl";
            // 
            // SchedulesNamingDuplicateLabelControl
            // 
            resources.ApplyResources(this.SchedulesNamingDuplicateLabelControl, "SchedulesNamingDuplicateLabelControl");
            this.SchedulesNamingDuplicateLabelControl.Name = "SchedulesNamingDuplicateLabelControl";
            // 
            // SchedulesNamingParametersLabelControl
            // 
            resources.ApplyResources(this.SchedulesNamingParametersLabelControl, "SchedulesNamingParametersLabelControl");
            this.SchedulesNamingParametersLabelControl.Name = "SchedulesNamingParametersLabelControl";
            // 
            // SchedulesNamingDuplicateLookUpEdit
            // 
            resources.ApplyResources(this.SchedulesNamingDuplicateLookUpEdit, "SchedulesNamingDuplicateLookUpEdit");
            this.SchedulesNamingDuplicateLookUpEdit.Name = "SchedulesNamingDuplicateLookUpEdit";
            this.SchedulesNamingDuplicateLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("SchedulesNamingDuplicateLookUpEdit.Properties.Buttons"))))});
            this.SchedulesNamingDuplicateLookUpEdit.Properties.NullText = resources.GetString("SchedulesNamingDuplicateLookUpEdit.Properties.NullText");
            this.SchedulesNamingDuplicateLookUpEdit.Properties.ShowHeader = false;
            this.SchedulesNamingDuplicateLookUpEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // SchedulesNamingParametersDynamicNameTextEdit
            // 
            resources.ApplyResources(this.SchedulesNamingParametersDynamicNameTextEdit, "SchedulesNamingParametersDynamicNameTextEdit");
            this.SchedulesNamingParametersDynamicNameTextEdit.Name = "SchedulesNamingParametersDynamicNameTextEdit";
            this.SchedulesNamingParametersDynamicNameTextEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("SchedulesNamingParametersDynamicNameTextEdit.Properties.Buttons"))))});
            // 
            // LocationConfiguration
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.LocationConfigurationTabControl);
            this.Controls.Add(this.ConfigurationFormAction);
            this.Name = "LocationConfiguration";
            ((System.ComponentModel.ISupportInitialize)(this.LocationConfigurationTabControl)).EndInit();
            this.LocationConfigurationTabControl.ResumeLayout(false);
            this.LocationSettingsTabPage.ResumeLayout(false);
            this.LocationSettingsTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PercentageFillSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChangeLocationStatusGroupControl)).EndInit();
            this.ChangeLocationStatusGroupControl.ResumeLayout(false);
            this.ChangeLocationStatusGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChangeLocationStatusCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChangeLocationStatusLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LocationStatusGroupControl)).EndInit();
            this.LocationStatusGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.LocationStatusGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LocationStatusGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LocationStatusColorRepositoryItemColorEdit)).EndInit();
            this.SheetSettingsTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SheetsGroupControl)).EndInit();
            this.SheetsGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SheetsNamingGroupControl)).EndInit();
            this.SheetsNamingGroupControl.ResumeLayout(false);
            this.SheetsNamingGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SheetsNamingParametersDynamicNameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SheetsNumberingGroupControl)).EndInit();
            this.SheetsNumberingGroupControl.ResumeLayout(false);
            this.SheetsNumberingGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SheetsNumberingParametersGroupControl)).EndInit();
            this.SheetsNumberingParametersGroupControl.ResumeLayout(false);
            this.SheetsNumberingParametersGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SheetsNumberingParametersCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SheetsNumberingParametersDynamicNameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SheetsNumberingStartGroupControl)).EndInit();
            this.SheetsNumberingStartGroupControl.ResumeLayout(false);
            this.SheetsNumberingStartGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SheetsNumberingStartTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SheetsNumberingStartCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SheetsNumberingDuplicateLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewsGroupControl)).EndInit();
            this.ViewsGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ScopeBoxesGroupControl)).EndInit();
            this.ScopeBoxesGroupControl.ResumeLayout(false);
            this.ScopeBoxesGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AutoAssignScopeBoxesCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RotateBasedOnScopeBoxCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewportTypesGroupControl)).EndInit();
            this.ViewportTypesGroupControl.ResumeLayout(false);
            this.ViewportTypesGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SectionViewsComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewportTypeOrientationLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.View3DComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PlanViewsComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewsTemplateGroupControl)).EndInit();
            this.ViewsTemplateGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ViewsTemplateLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewsCreationGroupControl)).EndInit();
            this.ViewsCreationGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ViewsViewportScalingGroupControl)).EndInit();
            this.ViewsViewportScalingGroupControl.ResumeLayout(false);
            this.ViewsViewportScalingGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ViewsTitleBlockViewWindowsScaleOrthoCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewsTitleBlockViewWindowsScalePlanCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewsCropRegionGroupControl)).EndInit();
            this.ViewsCropRegionGroupControl.ResumeLayout(false);
            this.ViewsCropRegionGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ViewsCropRegionHeightSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewsCropRegionWidthSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewsNamingGroupControl)).EndInit();
            this.ViewsNamingGroupControl.ResumeLayout(false);
            this.ViewsNamingGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ViewsNamingDuplicateLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewsNamingParametersDynamicNameTextEdit.Properties)).EndInit();
            this.ScheduleSettingsTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SchedulesGroupControl)).EndInit();
            this.SchedulesGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SchedulesFilteringGroupControl)).EndInit();
            this.SchedulesFilteringGroupControl.ResumeLayout(false);
            this.SchedulesFilteringGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SchedulesApplyParameterComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SchedulesFilterByComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SchedulesFilterConditionLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SchedulesNamingGroupControl)).EndInit();
            this.SchedulesNamingGroupControl.ResumeLayout(false);
            this.SchedulesNamingGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SchedulesNamingDuplicateLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SchedulesNamingParametersDynamicNameTextEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
