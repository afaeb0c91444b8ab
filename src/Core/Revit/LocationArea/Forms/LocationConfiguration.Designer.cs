namespace alleBex.Core.Revit.LocationArea.Forms
{
    internal partial class LocationConfiguration : ValidatedForm, IConfigurable<LocationConfigurationData>, ICommandItem
    {
        #region private fields

        private System.ComponentModel.IContainer components;
        private alleBex.Core.Revit.UI.ConfigurationFormAction ConfigurationFormAction;
        private DevExpress.XtraTab.XtraTabControl LocationConfigurationTabControl;
        private DevExpress.XtraTab.XtraTabPage LocationSettingsTabPage;
        private DevExpress.XtraTab.XtraTabPage SheetSettingsTabPage;
        private DevExpress.XtraEditors.GroupControl SheetsGroupControl;
        private DevExpress.XtraEditors.GroupControl SheetsNamingGroupControl;
        private DevExpress.XtraEditors.LabelControl SheetsNamingParametersLabelControl;
        private DevExpress.XtraEditors.GroupControl SheetsNumberingGroupControl;
        private DevExpress.XtraEditors.GroupControl SheetsNumberingParametersGroupControl;
        private DevExpress.XtraEditors.CheckEdit SheetsNumberingParametersCheckEdit;
        private DevExpress.XtraEditors.GroupControl SheetsNumberingStartGroupControl;
        private DevExpress.XtraEditors.TextEdit SheetsNumberingStartTextEdit;
        private DevExpress.XtraEditors.CheckEdit SheetsNumberingStartCheckEdit;
        private DevExpress.XtraEditors.LabelControl SheetsNumberingDuplicateLabelControl;
        private DevExpress.XtraEditors.LookUpEdit SheetsNumberingDuplicateLookUpEdit;
        private DevExpress.XtraEditors.GroupControl ViewsGroupControl;
        private DevExpress.XtraEditors.GroupControl ViewsTemplateGroupControl;
        private DevExpress.XtraEditors.LookUpEdit ViewsTemplateLookUpEdit;
        private DevExpress.XtraEditors.GroupControl ViewsCreationGroupControl;
        private DevExpress.XtraEditors.GroupControl ViewsViewportScalingGroupControl;
        private DevExpress.XtraEditors.CheckEdit ViewsTitleBlockViewWindowsScaleOrthoCheckEdit;
        private DevExpress.XtraEditors.CheckEdit ViewsTitleBlockViewWindowsScalePlanCheckEdit;
        private DevExpress.XtraEditors.GroupControl ViewsCropRegionGroupControl;
        private DevExpress.XtraEditors.SpinEdit ViewsCropRegionHeightSpinEdit;
        private DevExpress.XtraEditors.LabelControl ViewsCropRegionHeightLabelControl;
        private DevExpress.XtraEditors.SpinEdit ViewsCropRegionWidthSpinEdit;
        private DevExpress.XtraEditors.LabelControl ViewsCropRegionWidthLabelControl;
        private DevExpress.XtraEditors.GroupControl ViewsNamingGroupControl;
        private DevExpress.XtraEditors.LabelControl ViewsNamingDuplicateLabelControl;
        private DevExpress.XtraEditors.LabelControl ViewsNamingParametersLabelControl;
        private DevExpress.XtraEditors.LookUpEdit ViewsNamingDuplicateLookUpEdit;
        private DevExpress.XtraEditors.GroupControl LocationStatusGroupControl;
        private DevExpress.XtraGrid.GridControl LocationStatusGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView LocationStatusGridView;
        private DevExpress.XtraGrid.Columns.GridColumn StatusGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn ColorGridColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemColorEdit LocationStatusColorRepositoryItemColorEdit;
        internal System.ComponentModel.BindingList<StatusColor> StatusColorData { get; } = new System.ComponentModel.BindingList<StatusColor>();
        private DevExpress.XtraEditors.GroupControl ChangeLocationStatusGroupControl;
        private DevExpress.XtraEditors.CheckEdit ChangeLocationStatusCheckEdit;
        private DevExpress.XtraEditors.GroupControl ScopeBoxesGroupControl;
        private DevExpress.XtraEditors.CheckEdit RotateBasedOnScopeBoxCheckEdit;
        private DevExpress.XtraEditors.GroupControl ViewportTypesGroupControl;
        private DevExpress.XtraEditors.LookUpEdit ViewportTypeOrientationLookUpEdit;
        private DevExpress.XtraEditors.LabelControl ViewportTypeOrientationLabelControl;
        private DevExpress.XtraEditors.ComboBoxEdit View3DComboBoxEdit;
        private DevExpress.XtraEditors.ComboBoxEdit PlanViewsComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl View3DViewsLabelControl;
        private DevExpress.XtraEditors.LabelControl PlanViewsLabelControl;
        private DevExpress.XtraTab.XtraTabPage ScheduleSettingsTabPage;
        private DevExpress.XtraEditors.GroupControl SchedulesGroupControl;
        private DevExpress.XtraEditors.GroupControl SchedulesFilteringGroupControl;
        private DevExpress.XtraEditors.ComboBoxEdit SchedulesApplyParameterComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl SchedulesApplyParameterLabelControl;
        private DevExpress.XtraEditors.ComboBoxEdit SchedulesFilterByComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl SchedulesFilterConditionLabelControl;
        private DevExpress.XtraEditors.LabelControl SchedulesFilterByLabelControl;
        private DevExpress.XtraEditors.LookUpEdit SchedulesFilterConditionLookUpEdit;
        private DevExpress.XtraEditors.GroupControl SchedulesNamingGroupControl;
        private DevExpress.XtraEditors.LabelControl SchedulesNamingDuplicateLabelControl;
        private DevExpress.XtraEditors.LabelControl SchedulesNamingParametersLabelControl;
        private DevExpress.XtraEditors.LookUpEdit SchedulesNamingDuplicateLookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit ChangeLocationStatusLookUpEdit;
        private DevExpress.XtraEditors.ComboBoxEdit SectionViewsComboBox;
        private DevExpress.XtraEditors.LabelControl SectionViewsLabel;
        private DevExpress.XtraEditors.LabelControl PercentageFillLabel;
        private DevExpress.XtraEditors.SpinEdit PercentageFillSpinEdit;
        private DynamicNameTextEdit ViewsNamingParametersDynamicNameTextEdit;
        private DynamicNameTextEdit SheetsNamingParametersDynamicNameTextEdit;
        private DynamicNameTextEdit SheetsNumberingParametersDynamicNameTextEdit;
        private DynamicNameTextEdit SchedulesNamingParametersDynamicNameTextEdit;
        private DevExpress.XtraEditors.CheckEdit AutoAssignScopeBoxesCheckEdit;

        #endregion

        #region initialization

        public LocationConfiguration()
        {
            InitializeComponent();
            ConfigureStatusGrid();
            InitializeConfigurationControlComponent();
            BindControls();
        }
        private void BindControls()
        {
            new FormValidator2(this)
                .AddRule(GetStatusText);
            new FormValidator2(this)
                .AddRule(GetSelectedLocationStatus)
                .AddControlValidator<DevExpress.XtraEditors.LookUpEdit>(
                    ChangeLocationStatusLookUpEdit,
                    LabelControlHolder.Label);
            new FormValidator2(this)
                .AddControlValidator<DynamicNameTextEdit>(
                    ViewsNamingParametersDynamicNameTextEdit,
                    LabelControlHolder.Label)
                .RequireTextFor(Holder104.Invoke(InstanceHolder0184.Apply(ViewsGroupControl), ParameterIds.ReadString(4653), InstanceHolder0184.Apply(ViewsNamingParametersLabelControl)));
            new FormValidator2(this)
                .AddControlValidator<DynamicNameTextEdit>(
                    SchedulesNamingParametersDynamicNameTextEdit,
                    LabelControlHolder.Label)
                .RequireTextFor(Holder104.Invoke(InstanceHolder0184.Apply(SchedulesGroupControl), ParameterIds.ReadString(4653), InstanceHolder0184.Apply(SchedulesNamingParametersLabelControl)));
            new FormValidator2(this)
                .AddControlValidator<DevExpress.XtraEditors.ComboBoxEdit>(
                    SchedulesFilterByComboBoxEdit,
                    LabelControlHolder.Label)
                .RequireTextFor(Holder104.Invoke(InstanceHolder0184.Apply(SchedulesGroupControl), ParameterIds.ReadString(4653), InstanceHolder0184.Apply(SchedulesFilterByLabelControl)));
            new FormValidator2(this)
                .AddControlValidator<DevExpress.XtraEditors.ComboBoxEdit>(
                    SchedulesApplyParameterComboBoxEdit,
                    LabelControlHolder.Label)
                .RequireTextFor(Holder104.Invoke(InstanceHolder0184.Apply(SchedulesGroupControl), ParameterIds.ReadString(4653), InstanceHolder0184.Apply(SchedulesApplyParameterLabelControl)));
            new FormValidator2(this)
                .AddControlValidator<DynamicNameTextEdit>(
                    SheetsNamingParametersDynamicNameTextEdit,
                    LabelControlHolder.Label)
                .RequireTextFor(Holder104.Invoke(InstanceHolder0184.Apply(SheetsGroupControl), ParameterIds.ReadString(4653), InstanceHolder0184.Apply(SheetsNamingParametersLabelControl)));
            new FormValidator2(this)
                .AddControlValidator<DevExpress.XtraEditors.TextEdit>(
                    SheetsNumberingStartTextEdit,
                    LabelControlHolder.Label)
                .RequireChecked(
                    SheetsNumberingStartCheckEdit,
                    ConstantTable.ReadInt32(33184) != 0)
                .RequireTextFor(Holder104.Invoke(InstanceHolder0184.Apply(SheetsGroupControl), ParameterIds.ReadString(4653), InstanceHolder0184.Apply(SheetsNumberingStartCheckEdit)));
            new FormValidator2(this)
                .AddControlValidator<DynamicNameTextEdit>(
                    SheetsNumberingParametersDynamicNameTextEdit,
                    LabelControlHolder.Label)
                .RequireChecked(
                    SheetsNumberingParametersCheckEdit,
                    ConstantTable.ReadInt32(33188) != 0)
                .RequireTextFor(Holder104.Invoke(InstanceHolder0184.Apply(SheetsGroupControl), ParameterIds.ReadString(4653), InstanceHolder0184.Apply(SheetsNumberingParametersCheckEdit)));
        }

        private void ConfigureStatusGrid()
        {
            GarnetTable.Apply(
                LocationStatusGridControl,
                SingletonHolder555.Invoke(this));
            ColumnGridBinder<StatusColor>
                y = GridBinder.Bind<StatusColor>(
                    LocationStatusGridView,
                    null,
                    ConstantTable.ReadInt32(33192) != 0,
                    null,
                    ConstantTable.ReadInt32(33196) != 0,
                    ConstantTable.ReadInt32(33200) != 0)
                .WithColumn<string>(
                    StatusGridColumn,
                    status => status.Name,
                    (System.Func<StatusColor, DevExpress.XtraEditors.Repository.RepositoryItem>)null,
                    ConstantTable.ReadInt32(33212) != 0,
                    ConstantTable.ReadInt32(33216) != 0,
                    ConstantTable.ReadInt32(33220) != 0,
                    ConstantTable.ReadInt32(33224) != 0,
                    null,
                    null,
                    null)
                .WithColumn<System.Drawing.Color>(
                    ColorGridColumn,
                    status => status.Color,
                    (System.Func<StatusColor, DevExpress.XtraEditors.Repository.RepositoryItem>)null,
                    ConstantTable.ReadInt32(33236) != 0,
                    ConstantTable.ReadInt32(33240) != 0,
                    ConstantTable.ReadInt32(33244) != 0,
                    ConstantTable.ReadInt32(33248) != 0,
                    null,
                    null,
                    null);
            SharedHolder282.Apply(NaveButtress.Apply(LocationStatusGridView), ConstantTable.ReadInt32(33252) != 0);

            LookupExtensions
                .PopulateColorsFor<StatusColor>(
                    ComboItemsAccessor.Apply(ChangeLocationStatusLookUpEdit),
                    SingletonHolder555.Invoke(this),
                    StatusGridColumn);
        }
        #endregion
    }
}
