/*
 * Builds and runs the dialog where sleeve and box-out placement rules are configured, with one tab
 * each for sleeves, box-outs and general settings. The constructor creates the two empty rule
 * lists and the designer controls. It then fills the linked-model list and the status choices,
 * sets the alignment-lock option and builds one family lookup for each rule kind. Last, it adds
 * two validation rules to the form's binder. Extra work is left for the Shown event: branding,
 * theming, hooking the tab-change handler and filling the box-out list.
 */
#region Namespaces

using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System;

#endregion

namespace alleBex.Core.Revit.Sleeves.Forms
{
    internal partial class SleevesConfigurationDialog : ValidatedForm, IConfigurable<SleevesConfigurationData>, ICommandItem
    {
        private System.ComponentModel.IContainer components;
        private alleBex.Core.Revit.UI.ConfigurationFormAction ConfigurationFormAction;
        private DevExpress.XtraTab.XtraTabControl TabControl;
        private DevExpress.XtraTab.XtraTabPage SleevesTabPage;
        private DevExpress.XtraTab.XtraTabPage SettingsTabPage;
        private DevExpress.XtraGrid.GridControl SleevesGridControl;
        private DevExpress.XtraEditors.GroupControl StatusGroupControl;
        private DevExpress.XtraEditors.GroupControl SourceInfoGroupControl;
        private DevExpress.XtraEditors.ComboBoxEdit StatusOnPlacementComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl StatusOnPlacementLabelControl;
        private DevExpress.XtraEditors.GroupControl LinkedModelsGroupControl;
        private DevExpress.XtraEditors.CheckedListBoxControl LinkedModelsCheckedListBoxControl;
        private DevExpress.XtraEditors.CheckEdit IncludePrimaryModelAsSourceCheckEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox SleevesIncrementWidthByOptionRepositoryItemComboBox;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox IncrementWidthValueRepositoryItemComboBox;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox SleevesHostFamilyRepositoryItemComboBox;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox SleevesTypeRepositoryItemComboBox;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox SleevesFamilyRepositoryItemComboBox;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit SleevesIncrementWidthRepositoryItemTextEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox IncrementWidthRepositoryItemComboBox;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit SleevesFamilyFilePathRepositoryItemButtonEdit;
        private DevExpress.XtraEditors.CheckEdit PlaceAlignmentLocksCheckEdit;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraTab.XtraTabPage BoxOutTabPage;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView SleevesGridView;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn SleevesSleeveFamilyGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn SleevesSleeveTypeGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn SleevesIncrementWidthByOptionGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn SleevesIncrementWidthValueGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn SleevesIncrementLengthValueGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn SleevesSleeveFamilyFilePathGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn SleevesSelectionFilterNameGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn SleevesHostFilterNameGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn SleevesEvaluateInsulationGridColumn;
        private DevExpress.XtraGrid.GridControl BoxOutGridControl;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView BoxOutGridView;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn BoxesRuleNameGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn BoxesBoxOutFamilyGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn BoxesBoxOutTypeGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn BoxesLoadedFilePathGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn BoxesAssociationMethodGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn BoxesAssociationValueGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn BoxesIncrementHeightValueGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn BoxesIncrementWidthValueGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn BoxesLengthExtensionValueGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn BoxesEvaluateInsulationGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand BoxesBlank1GridBand;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand BoxesBoxOutGridBand;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand BoxesBlank2GridBand;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand BoxesOversizingGridBand;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit SleevesEvaluateInsulationRepositoryItemCheckEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit BoxesEvaluateInsulationRepositoryItemCheckEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit SleevesHostTypeGridLookupRepositoryItem;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit1View;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand SleevesSelectionGridBand;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand SleevesHostGridBand;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand SleevesSleeveGridBand;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand SleevesOversizingGridBand;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand SleevesBlankBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn SleevesConvertToBoxOutColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox BoxesBoxOutFamilyComboBoxRepositoryItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox BoxesBoxOutTypeComboBoxRepositoryItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox SleevesConvertToBoxOutComboBox;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit BoxesLoadedFilePathButtonEdit;
        private FamilyTypeEditor BoxOutFamilyTypeNamesComponent;
        private FamilyTypeEditor SleeveFamilyTypeNamesComponent;
        private DevExpress.XtraEditors.CheckEdit UseSourceElementLevelCheckEdit;

        /// <summary>
        /// Rows edited in the sleeve and box-out grids. The properties are get-only, so they are
        /// set only in the constructor. They are created there before InitializeComponent runs.
        /// </summary>
        private BindingList<SleevePlacementDefinition> SleeveDefinitions { get; }
        private BindingList<BoxOutPlacementDefinition> BoxOutDefinitions { get; }
        /// <summary>
        /// Each family name maps to a string array, built once per dialog. Sleeve and box-out
        /// families have separate lookups because each is built with its own flag.
        /// </summary>
        private Dictionary<string, string[]> SleeveFamilyLookup { get; }
        private Dictionary<string, string[]> BoxOutFamilyLookup { get; }

		/// <summary>
		/// Default constructor initializes the dialog.
		/// </summary>
		public SleevesConfigurationDialog()
        {
            // Both lists start empty and are created before InitializeComponent. Any grid wiring
            // done during component setup therefore finds existing list instances.
            this.SleeveDefinitions = new BindingList<SleevePlacementDefinition>();
            this.BoxOutDefinitions = new BindingList<BoxOutPlacementDefinition>();
            InitializeComponent();

            #region Configure Linked Models Control

            // The linked-model list is enabled only when this ConstantTable entry is non-zero. Its
            // items are still added below either way, so a disabled list still shows the linked
            // models.
            LinkedModelsCheckedListBoxControl.Enabled = ConstantTable.GetInt32(8064) != 0;

            CheckedListBoxItemCollection checkedListBoxItemCollection = LinkedModelsCheckedListBoxControl.Items;
            // The linked models pass through TooltipCache.Invoke and are cast to
            // IEnumerable<string>. A result of any other type would throw InvalidCastException
            // here. ToArray gives the object[] that AddRange expects.
            object[] checkedListBoxItems = ((IEnumerable<string>)TooltipCache.Invoke(RevitExtensions.GetLinkedModels(ResourceSource.Current))).ToArray();
            checkedListBoxItemCollection.AddRange(checkedListBoxItems);

            #endregion

            #region Load Previously Used Statuses

            // Reads the statuses stored from earlier placements for the current resource source. A
            // null result means nothing is stored, and the next branch uses it to choose how the
            // combo box is set up.
            string[] previouslyUsedStatus = SentinelHolder1272.Invoke(SingletonHolder833.Get(), ResourceSource.Current);

            // Only null takes the fallback path. An empty array goes to FillComboBoxItems, which
            // then has no stored statuses to add.
            if (previouslyUsedStatus is null)
            {
                // With no stored statuses, the combo box's own properties are used: an entry
                // picked by a ConstantTable index gets a flag from a second ConstantTable entry.
                StaticHolder018.Invoke(IndexAccessor.Invoke(SingletonHolder1083.Invoke(StatusOnPlacementComboBoxEdit.Properties), ConstantTable.GetInt32(8068)), ConstantTable.GetInt32(8072) != 0);
            }
            else
            {
                // Stored statuses become the combo box items. The editing style comes from a
                // ConstantTable integer cast to TextEditStyles, so that entry must hold a valid
                // member of the enum.
                FillComboBoxItems(StatusOnPlacementComboBoxEdit.Properties, previouslyUsedStatus, (TextEditStyles)ConstantTable.GetInt32(8076));
            }

            #endregion

            // The check box starts from the stored value returned by InstanceHolder398.Get, not
            // from any designer default.
            PlaceAlignmentLocksCheckEdit.Checked = InstanceHolder398.Get();
            // The two lookups are built by the same call, each with its own flag (both leave inactive
            // families out). Each maps a name to an array of strings.
            SleeveFamilyLookup = SleeveBuilder.GetFamilySymbolsByName(ConstantTable.GetInt32(8080) != 0);
            BoxOutFamilyLookup = SleeveBuilder.GetFamilySymbolsByName(ConstantTable.GetInt32(8084) != 0);
            // This validation rule fails while a sleeve placement row has an error. Together with
            // the next rule it keeps the settings from being accepted while a row of either rule
            // tab has one. The tab page is passed along with the message, which may be
            // used to point at the tab that failed.
            FormBinder.Get(this).AddRule(new Func<bool>(HasSleevePlacements), Holder104.Get(InstanceHolder0184.Invoke(SleevesTabPage), ParameterIds.GetString(43781), InstanceHolder033.Get()));
            // Same form as the sleeve rule above, but it uses HasBoxOutPlacements and the box-out
            // tab page. Both rules share message text 43781, so the tab page is the only thing
            // that tells the two failures apart.
            FormBinder.Get(this).AddRule(new Func<bool>(HasBoxOutPlacements), Holder104.Get(InstanceHolder0184.Invoke(BoxOutTabPage), ParameterIds.GetString(43781), InstanceHolder033.Get()));
        }

		#region Event Bindings

		/// <summary>
		/// Event handler for the Shown event of the SleevesConfigurationDialog.
		/// </summary>
		private void OnDialogShown(object sender, EventArgs e)
        {
            // Logo and theming are applied when the form is first shown, after construction has
            // finished, rather than in the constructor.
            this.AddLogoToControlBox();
            this.ApplyTheming();
            // The tab-change handler is attached only here. Tab selection changes made while the
            // form is built therefore do not reach OnTabPageChanged.
            this.TabControl.SelectedPageChanged += this.OnTabPageChanged;
            // Filling the box-out list comes after the handler is attached, so it is the last step
            // before the user can interact with the dialog.
            this.PopulateBoxOutList();
		}
		#endregion
	}
}
