namespace alleBex.Core.Revit.Sleeves.Forms
{
    partial class SleevesConfigurationDialog
    {
        /// <summary>
        /// The sleeve and box-out rule grids, each bound to its rule list, and the settings page.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ConfigurationFormAction = new alleBex.Core.Revit.UI.ConfigurationFormAction();
            this.TabControl = new DevExpress.XtraTab.XtraTabControl();
            this.SleevesTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.BoxOutTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.SettingsTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.SleevesGridControl = new DevExpress.XtraGrid.GridControl();
            this.SleevesGridView = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.SleevesSelectionGridBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.SleevesHostGridBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.SleevesSleeveGridBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.SleevesOversizingGridBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.SleevesBlankBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.SleevesSelectionFilterNameGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.SleevesHostFilterNameGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.SleevesSleeveFamilyGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.SleevesSleeveTypeGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.SleevesSleeveFamilyFilePathGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.SleevesIncrementWidthByOptionGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.SleevesIncrementWidthValueGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.SleevesIncrementLengthValueGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.SleevesEvaluateInsulationGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.SleevesConvertToBoxOutColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.SleevesIncrementWidthByOptionRepositoryItemComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.IncrementWidthValueRepositoryItemComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.SleevesHostFamilyRepositoryItemComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.SleevesTypeRepositoryItemComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.SleevesFamilyRepositoryItemComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.SleevesIncrementWidthRepositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.IncrementWidthRepositoryItemComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.SleevesFamilyFilePathRepositoryItemButtonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.SleevesEvaluateInsulationRepositoryItemCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.SleevesHostTypeGridLookupRepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.repositoryItemGridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.SleevesConvertToBoxOutComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.BoxOutGridControl = new DevExpress.XtraGrid.GridControl();
            this.BoxOutGridView = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.BoxesBlank1GridBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.BoxesBoxOutGridBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.BoxesBlank2GridBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.BoxesOversizingGridBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.BoxesRuleNameGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BoxesBoxOutFamilyGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BoxesBoxOutTypeGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BoxesLoadedFilePathGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BoxesAssociationMethodGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BoxesAssociationValueGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BoxesIncrementHeightValueGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BoxesIncrementWidthValueGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BoxesLengthExtensionValueGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BoxesEvaluateInsulationGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BoxesBoxOutFamilyComboBoxRepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.BoxesBoxOutTypeComboBoxRepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.BoxesLoadedFilePathButtonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.BoxesEvaluateInsulationRepositoryItemCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.StatusGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.StatusOnPlacementLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.StatusOnPlacementComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.SourceInfoGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.UseSourceElementLevelCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.PlaceAlignmentLocksCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.IncludePrimaryModelAsSourceCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.LinkedModelsGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.LinkedModelsCheckedListBoxControl = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.SleeveFamilyTypeNamesComponent = new FamilyTypeEditor(this.components);
            this.BoxOutFamilyTypeNamesComponent = new FamilyTypeEditor(this.components);
            this.SuspendLayout();
            // 
            // SleevesGridControl
            // 
            this.SleevesGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SleevesGridControl.MainView = this.SleevesGridView;
            this.SleevesGridControl.Name = "SleevesGridControl";
            this.SleevesGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.SleevesIncrementWidthByOptionRepositoryItemComboBox,
            this.IncrementWidthValueRepositoryItemComboBox,
            this.SleevesHostFamilyRepositoryItemComboBox,
            this.SleevesTypeRepositoryItemComboBox,
            this.SleevesFamilyRepositoryItemComboBox,
            this.SleevesIncrementWidthRepositoryItemTextEdit,
            this.IncrementWidthRepositoryItemComboBox,
            this.SleevesFamilyFilePathRepositoryItemButtonEdit,
            this.SleevesEvaluateInsulationRepositoryItemCheckEdit,
            this.SleevesHostTypeGridLookupRepositoryItem,
            this.SleevesConvertToBoxOutComboBox});
            this.SleevesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.SleevesGridView});
            this.SleevesGridControl.DataSource = this.SleeveDefinitions;
            // 
            // SleevesGridView
            // 
            this.SleevesGridView.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.SleevesSelectionGridBand,
            this.SleevesHostGridBand,
            this.SleevesSleeveGridBand,
            this.SleevesOversizingGridBand,
            this.SleevesBlankBand1});
            this.SleevesGridView.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.SleevesSelectionFilterNameGridColumn,
            this.SleevesHostFilterNameGridColumn,
            this.SleevesSleeveFamilyGridColumn,
            this.SleevesSleeveTypeGridColumn,
            this.SleevesSleeveFamilyFilePathGridColumn,
            this.SleevesIncrementWidthByOptionGridColumn,
            this.SleevesIncrementWidthValueGridColumn,
            this.SleevesIncrementLengthValueGridColumn,
            this.SleevesEvaluateInsulationGridColumn,
            this.SleevesConvertToBoxOutColumn});
            this.SleevesGridView.GridControl = this.SleevesGridControl;
            this.SleevesGridView.Name = "SleevesGridView";
            this.SleevesGridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.OnCellValueChanged);
            this.SleevesSelectionGridBand.Name = "SleevesSelectionGridBand";
            this.SleevesSelectionGridBand.Columns.Add(this.SleevesSelectionFilterNameGridColumn);
            this.SleevesHostGridBand.Name = "SleevesHostGridBand";
            this.SleevesHostGridBand.Columns.Add(this.SleevesHostFilterNameGridColumn);
            this.SleevesSleeveGridBand.Name = "SleevesSleeveGridBand";
            this.SleevesSleeveGridBand.Columns.Add(this.SleevesSleeveFamilyGridColumn);
            this.SleevesSleeveGridBand.Columns.Add(this.SleevesSleeveTypeGridColumn);
            this.SleevesSleeveGridBand.Columns.Add(this.SleevesSleeveFamilyFilePathGridColumn);
            this.SleevesOversizingGridBand.Name = "SleevesOversizingGridBand";
            this.SleevesOversizingGridBand.Columns.Add(this.SleevesIncrementWidthByOptionGridColumn);
            this.SleevesOversizingGridBand.Columns.Add(this.SleevesIncrementWidthValueGridColumn);
            this.SleevesOversizingGridBand.Columns.Add(this.SleevesIncrementLengthValueGridColumn);
            this.SleevesOversizingGridBand.Columns.Add(this.SleevesEvaluateInsulationGridColumn);
            this.SleevesBlankBand1.Name = "SleevesBlankBand1";
            this.SleevesBlankBand1.Columns.Add(this.SleevesConvertToBoxOutColumn);
            // 
            // Sleeve rule columns
            // 
            this.SleevesSelectionFilterNameGridColumn.FieldName = "RunSelectionFilter";
            this.SleevesSelectionFilterNameGridColumn.Name = "SleevesSelectionFilterNameGridColumn";
            this.SleevesHostFilterNameGridColumn.FieldName = "HostSelectionFilter";
            this.SleevesHostFilterNameGridColumn.Name = "SleevesHostFilterNameGridColumn";
            this.SleevesSleeveFamilyGridColumn.FieldName = "SleeveFamilyName";
            this.SleevesSleeveFamilyGridColumn.ColumnEdit = this.SleevesFamilyRepositoryItemComboBox;
            this.SleevesSleeveFamilyGridColumn.Name = "SleevesSleeveFamilyGridColumn";
            this.SleevesSleeveTypeGridColumn.FieldName = "SleeveFamilyType";
            this.SleevesSleeveTypeGridColumn.ColumnEdit = this.SleevesTypeRepositoryItemComboBox;
            this.SleevesSleeveTypeGridColumn.Name = "SleevesSleeveTypeGridColumn";
            this.SleevesSleeveFamilyFilePathGridColumn.FieldName = "SleeveFamilyFilePathExpanded";
            this.SleevesSleeveFamilyFilePathGridColumn.ColumnEdit = this.SleevesFamilyFilePathRepositoryItemButtonEdit;
            this.SleevesSleeveFamilyFilePathGridColumn.Name = "SleevesSleeveFamilyFilePathGridColumn";
            this.SleevesIncrementWidthByOptionGridColumn.FieldName = "IncrementWidthBy";
            this.SleevesIncrementWidthByOptionGridColumn.ColumnEdit = this.SleevesIncrementWidthByOptionRepositoryItemComboBox;
            this.SleevesIncrementWidthByOptionGridColumn.Name = "SleevesIncrementWidthByOptionGridColumn";
            this.SleevesIncrementWidthValueGridColumn.FieldName = "IncrementWidthValueDisplayValue";
            this.SleevesIncrementWidthValueGridColumn.ColumnEdit = this.IncrementWidthValueRepositoryItemComboBox;
            this.SleevesIncrementWidthValueGridColumn.Name = "SleevesIncrementWidthValueGridColumn";
            this.SleevesIncrementLengthValueGridColumn.FieldName = "IncrementLengthValue";
            this.SleevesIncrementLengthValueGridColumn.ColumnEdit = this.SleevesIncrementWidthRepositoryItemTextEdit;
            this.SleevesIncrementLengthValueGridColumn.Name = "SleevesIncrementLengthValueGridColumn";
            this.SleevesEvaluateInsulationGridColumn.FieldName = "EvaluateInsulation";
            this.SleevesEvaluateInsulationGridColumn.ColumnEdit = this.SleevesEvaluateInsulationRepositoryItemCheckEdit;
            this.SleevesEvaluateInsulationGridColumn.Name = "SleevesEvaluateInsulationGridColumn";
            this.SleevesConvertToBoxOutColumn.FieldName = "BoxOutRuleName";
            this.SleevesConvertToBoxOutColumn.ColumnEdit = this.SleevesConvertToBoxOutComboBox;
            this.SleevesConvertToBoxOutColumn.Name = "SleevesConvertToBoxOutColumn";
            this.repositoryItemGridLookUpEdit1View.Name = "repositoryItemGridLookUpEdit1View";
            // 
            // SleeveFamilyTypeNamesComponent
            // 
            this.SleeveFamilyTypeNamesComponent.FamilyNameColumn = this.SleevesSleeveFamilyGridColumn;
            this.SleeveFamilyTypeNamesComponent.FamilyTypeColumn = this.SleevesSleeveTypeGridColumn;
            this.SleeveFamilyTypeNamesComponent.FamilyFilePathColumn = this.SleevesSleeveFamilyFilePathGridColumn;
            this.SleeveFamilyTypeNamesComponent.FamilyFilePathBrowseButton = this.SleevesFamilyFilePathRepositoryItemButtonEdit;
            this.SleeveFamilyTypeNamesComponent.FamilyTypeComboBox = this.SleevesTypeRepositoryItemComboBox;
            // 
            // BoxOutGridControl
            // 
            this.BoxOutGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BoxOutGridControl.MainView = this.BoxOutGridView;
            this.BoxOutGridControl.Name = "BoxOutGridControl";
            this.BoxOutGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.BoxesBoxOutFamilyComboBoxRepositoryItem,
            this.BoxesBoxOutTypeComboBoxRepositoryItem,
            this.BoxesLoadedFilePathButtonEdit,
            this.BoxesEvaluateInsulationRepositoryItemCheckEdit});
            this.BoxOutGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.BoxOutGridView});
            this.BoxOutGridControl.DataSource = this.BoxOutDefinitions;
            // 
            // BoxOutGridView
            // 
            this.BoxOutGridView.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.BoxesBlank1GridBand,
            this.BoxesBoxOutGridBand,
            this.BoxesBlank2GridBand,
            this.BoxesOversizingGridBand});
            this.BoxOutGridView.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.BoxesRuleNameGridColumn,
            this.BoxesBoxOutFamilyGridColumn,
            this.BoxesBoxOutTypeGridColumn,
            this.BoxesLoadedFilePathGridColumn,
            this.BoxesAssociationMethodGridColumn,
            this.BoxesAssociationValueGridColumn,
            this.BoxesIncrementHeightValueGridColumn,
            this.BoxesIncrementWidthValueGridColumn,
            this.BoxesLengthExtensionValueGridColumn,
            this.BoxesEvaluateInsulationGridColumn});
            this.BoxOutGridView.GridControl = this.BoxOutGridControl;
            this.BoxOutGridView.Name = "BoxOutGridView";
            this.BoxOutGridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.OnCellValueChanged);
            this.BoxOutGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.OnFocusedRowChanged);
            this.BoxesBlank1GridBand.Name = "BoxesBlank1GridBand";
            this.BoxesBlank1GridBand.Columns.Add(this.BoxesRuleNameGridColumn);
            this.BoxesBoxOutGridBand.Name = "BoxesBoxOutGridBand";
            this.BoxesBoxOutGridBand.Columns.Add(this.BoxesBoxOutFamilyGridColumn);
            this.BoxesBoxOutGridBand.Columns.Add(this.BoxesBoxOutTypeGridColumn);
            this.BoxesBoxOutGridBand.Columns.Add(this.BoxesLoadedFilePathGridColumn);
            this.BoxesBlank2GridBand.Name = "BoxesBlank2GridBand";
            this.BoxesBlank2GridBand.Columns.Add(this.BoxesAssociationMethodGridColumn);
            this.BoxesBlank2GridBand.Columns.Add(this.BoxesAssociationValueGridColumn);
            this.BoxesOversizingGridBand.Name = "BoxesOversizingGridBand";
            this.BoxesOversizingGridBand.Columns.Add(this.BoxesIncrementHeightValueGridColumn);
            this.BoxesOversizingGridBand.Columns.Add(this.BoxesIncrementWidthValueGridColumn);
            this.BoxesOversizingGridBand.Columns.Add(this.BoxesLengthExtensionValueGridColumn);
            this.BoxesOversizingGridBand.Columns.Add(this.BoxesEvaluateInsulationGridColumn);
            // 
            // Box-out rule columns
            // 
            this.BoxesRuleNameGridColumn.FieldName = "RuleName";
            this.BoxesRuleNameGridColumn.Name = "BoxesRuleNameGridColumn";
            this.BoxesBoxOutFamilyGridColumn.FieldName = "FamilyName";
            this.BoxesBoxOutFamilyGridColumn.ColumnEdit = this.BoxesBoxOutFamilyComboBoxRepositoryItem;
            this.BoxesBoxOutFamilyGridColumn.Name = "BoxesBoxOutFamilyGridColumn";
            this.BoxesBoxOutTypeGridColumn.FieldName = "FamilyType";
            this.BoxesBoxOutTypeGridColumn.ColumnEdit = this.BoxesBoxOutTypeComboBoxRepositoryItem;
            this.BoxesBoxOutTypeGridColumn.Name = "BoxesBoxOutTypeGridColumn";
            this.BoxesLoadedFilePathGridColumn.FieldName = "FilePath";
            this.BoxesLoadedFilePathGridColumn.ColumnEdit = this.BoxesLoadedFilePathButtonEdit;
            this.BoxesLoadedFilePathGridColumn.Name = "BoxesLoadedFilePathGridColumn";
            this.BoxesAssociationMethodGridColumn.FieldName = "AssociationMethod";
            this.BoxesAssociationMethodGridColumn.Name = "BoxesAssociationMethodGridColumn";
            this.BoxesAssociationValueGridColumn.FieldName = "AssociationValue";
            this.BoxesAssociationValueGridColumn.Name = "BoxesAssociationValueGridColumn";
            this.BoxesIncrementHeightValueGridColumn.FieldName = "IncrementHeightValue";
            this.BoxesIncrementHeightValueGridColumn.Name = "BoxesIncrementHeightValueGridColumn";
            this.BoxesIncrementWidthValueGridColumn.FieldName = "IncrementWidthValue";
            this.BoxesIncrementWidthValueGridColumn.Name = "BoxesIncrementWidthValueGridColumn";
            this.BoxesLengthExtensionValueGridColumn.FieldName = "LengthExtensionValue";
            this.BoxesLengthExtensionValueGridColumn.Name = "BoxesLengthExtensionValueGridColumn";
            this.BoxesEvaluateInsulationGridColumn.FieldName = "EvaluateInsulation";
            this.BoxesEvaluateInsulationGridColumn.ColumnEdit = this.BoxesEvaluateInsulationRepositoryItemCheckEdit;
            this.BoxesEvaluateInsulationGridColumn.Name = "BoxesEvaluateInsulationGridColumn";
            // 
            // BoxOutFamilyTypeNamesComponent
            // 
            this.BoxOutFamilyTypeNamesComponent.FamilyNameColumn = this.BoxesBoxOutFamilyGridColumn;
            this.BoxOutFamilyTypeNamesComponent.FamilyTypeColumn = this.BoxesBoxOutTypeGridColumn;
            this.BoxOutFamilyTypeNamesComponent.FamilyFilePathColumn = this.BoxesLoadedFilePathGridColumn;
            this.BoxOutFamilyTypeNamesComponent.FamilyFilePathBrowseButton = this.BoxesLoadedFilePathButtonEdit;
            this.BoxOutFamilyTypeNamesComponent.FamilyTypeComboBox = this.BoxesBoxOutTypeComboBoxRepositoryItem;
            // 
            // Settings page
            // 
            this.StatusOnPlacementLabelControl.Name = "StatusOnPlacementLabelControl";
            this.StatusOnPlacementComboBoxEdit.Name = "StatusOnPlacementComboBoxEdit";
            this.StatusGroupControl.Controls.Add(this.StatusOnPlacementComboBoxEdit);
            this.StatusGroupControl.Controls.Add(this.StatusOnPlacementLabelControl);
            this.StatusGroupControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.StatusGroupControl.Name = "StatusGroupControl";
            this.UseSourceElementLevelCheckEdit.Name = "UseSourceElementLevelCheckEdit";
            this.PlaceAlignmentLocksCheckEdit.Name = "PlaceAlignmentLocksCheckEdit";
            this.IncludePrimaryModelAsSourceCheckEdit.Name = "IncludePrimaryModelAsSourceCheckEdit";
            this.SourceInfoGroupControl.Controls.Add(this.UseSourceElementLevelCheckEdit);
            this.SourceInfoGroupControl.Controls.Add(this.PlaceAlignmentLocksCheckEdit);
            this.SourceInfoGroupControl.Controls.Add(this.IncludePrimaryModelAsSourceCheckEdit);
            this.SourceInfoGroupControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.SourceInfoGroupControl.Name = "SourceInfoGroupControl";
            this.LinkedModelsCheckedListBoxControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LinkedModelsCheckedListBoxControl.Name = "LinkedModelsCheckedListBoxControl";
            this.LinkedModelsGroupControl.Controls.Add(this.LinkedModelsCheckedListBoxControl);
            this.LinkedModelsGroupControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LinkedModelsGroupControl.Name = "LinkedModelsGroupControl";
            // 
            // Tabs
            // 
            this.SleevesTabPage.Controls.Add(this.SleevesGridControl);
            this.SleevesTabPage.Name = "SleevesTabPage";
            this.BoxOutTabPage.Controls.Add(this.BoxOutGridControl);
            this.BoxOutTabPage.Name = "BoxOutTabPage";
            this.SettingsTabPage.Controls.Add(this.LinkedModelsGroupControl);
            this.SettingsTabPage.Controls.Add(this.SourceInfoGroupControl);
            this.SettingsTabPage.Controls.Add(this.StatusGroupControl);
            this.SettingsTabPage.Name = "SettingsTabPage";
            this.TabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabControl.Name = "TabControl";
            this.TabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.SleevesTabPage,
            this.BoxOutTabPage,
            this.SettingsTabPage});
            this.ConfigurationFormAction.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ConfigurationFormAction.Name = "ConfigurationFormAction";
            // 
            // SleevesConfigurationDialog
            // 
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.TabControl);
            this.Controls.Add(this.ConfigurationFormAction);
            this.Name = "SleevesConfigurationDialog";
            this.Shown += new System.EventHandler(this.OnDialogShown);
            this.ResumeLayout(false);
        }
    }
}
