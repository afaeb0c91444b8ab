/*
 * A DevExpress dialog that edits a list of renumbering rules in a banded grid, plus a separator
 * string typed into a toolbar box. Setting Configuration copies the separator into the toolbar and
 * refills the rule list in place; reading it builds a new data object from the current values. The
 * Load handler binds grid columns to rule properties and hooks the editor events. When a WriteTo,
 * prefix or suffix editor opens, parameter names for the focused rule's selection filter are read
 * from the document once, cached, and loaded into both editors. The settings button opens a modal
 * sub-dialog and marks the rule modified when it closes with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using alleBex.Core.Revit.UI;

namespace alleBex.Core.Revit.Renumber.Forms
{
    /// <summary>
    /// Execute, from ICommandItem, only refreshes the change trackers of the rule rows against the
    /// grid.
    /// </summary>
    internal class RenumberConfiguration : ValidatedForm, ConfigurationFormModel<RenumberConfigurationData>, ICommandItem
    {
        #region Constants

        /// <summary>
        /// Used both as the token editor's only separator and by SplitTokens, so typed lists and
        /// stored lists split the same way.
        /// </summary>
        private const char ListSeparator = ';';

        /// <summary>
        /// Joins a parameter's category and name in a stored token; the rule grid shows ": " in its
        /// place.
        /// </summary>
        internal const string ParameterCategoryVersionSeparator = "|";

        #endregion
        #region Fields

        private System.ComponentModel.IContainer components;
        private ConfigurationFormAction FormAction;
        private DevExpress.XtraGrid.GridControl RulesGridControl;
        private DevExpress.XtraBars.BarManager BarManager;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarStaticItem SeparatorBarStaticItem;
        private DevExpress.XtraBars.BarEditItem SeparatorBarEditItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit SeparatorRepositoryItemTextEdit;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView RulesBandedGridView;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn OrderGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn DescriptionGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn PrefixGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn StartingNumberGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn SuffixGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn WriteToGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn TagElementGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn CommonNumberingEnabledGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn SettingsGridColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit OpenSettingsRepositoryItemButtonEdit;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn SelectionFilterGridColumn;
        /// <summary>
        /// Its token list is not fixed: it is replaced each time a WriteTo cell on a rule row
        /// starts editing.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemTokenEdit WriteToRepositoryItemTokenEdit;
        private SelectionFilterEditRepositoryItem SelectionFilterEditButton;
        /// <summary>
        /// One autocomplete item shared by the Prefix and Suffix columns, so both offer the same
        /// parameter names for a row.
        /// </summary>
        private AutoCompleteRepositoryItem ParameterNamesRepositoryItemDynamicNameTextEdit;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand BlankGridBand;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn ProcessNestedGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand CommonNumberingGridBand;

        #endregion
        #region Properties

        /// <summary>
        /// Grid data source for the whole dialog lifetime; the Configuration setter clears and
        /// refills it rather than replacing it, so the binding stays intact.
        /// </summary>
        private BindingList<RenumberConfigurationRulesData> RulesData { get; } = new BindingList<RenumberConfigurationRulesData>();

        /// <summary>
        /// Keyed by a rule's selection filter string, valued by the instance parameter names found
        /// for its categories.
        /// </summary>
        private Dictionary<string, string[]> AvailableParameters { get; } = new Dictionary<string, string[]>();

        #endregion
        #region Constructors

        public RenumberConfiguration()
        {
            // Must run first, because every following line touches controls that it creates.
            InitializeComponent();
            SelectionFilterGridColumn.Caption = new SelectionFilterCommand2().InternalName;
            // Name is assigned inside InitializeComponent, so this reads the form's name as set
            // there.
            SelectionFilterEditButton.DialogTitle = Name;
            // The default separators are dropped so that only ';' splits typed text into tokens.
            WriteToRepositoryItemTokenEdit.Separators.Clear();
            WriteToRepositoryItemTokenEdit.Separators.Add(ListSeparator.ToString());
            WriteToRepositoryItemTokenEdit.EditValueSeparatorChar = ListSeparator;
            WriteToRepositoryItemTokenEdit.ShowRemoveTokenButtons = DefaultBoolean.True;
            // Manual mode lets a user type names that are not in the token list; ValidateToken
            // decides whether such text is kept.
            WriteToRepositoryItemTokenEdit.EditMode = TokenEditMode.Manual;
            WriteToRepositoryItemTokenEdit.ValidateToken += (sender, args) =>
            {
                // Validate New Parameter Names
                if (!RevitExtensions.IsBlank(args.Description) && args.Description == RevitExtensions.AppendText(args.Description, ""))
                {
                    // A free-typed, non-blank name that equals AppendText(name, "") is accepted
                    // after GetValidParameterName rewrites it; any other text keeps the validity
                    // the editor gave it.
                    args.Description = RevitExtensions.GetValidParameterName(args.Description, false, ResourceSource.Document);
                    args.IsValid = true;
                }
            };
            // Attaches row validation to the grid, using StringHolder.Text as its message source.
            Validation.AddGridValidator<RenumberConfigurationRulesData>(RulesBandedGridView, StringHolder.Text);
        }

        #endregion
        #region Methods

        /// <summary>
        /// Splits on ';', trims each part and drops empty ones, e.g. "A; B;; " gives ["A", "B"].
        /// text must not be null, or Split throws.
        /// </summary>
        internal static string[] SplitTokens(string text)
        {
            return text.Split(new[] { ListSeparator })
                .Select(p => p.Trim())
                .Where(p => !string.IsNullOrEmpty(p))
                .ToArray();
        }

        /// <summary>
        /// Joins with "; ", so the output of JoinTokens passes through SplitTokens back to the same
        /// trimmed items.
        /// </summary>
        internal static string JoinTokens(IEnumerable<string> items)
        {
            return QueryHelpers.Join(items, "; ");
        }

        private void RenumberConfiguration_Load(object sender, EventArgs e)
        {
            // The data source is set before the binder maps columns to rule properties.
            RulesGridControl.DataSource = RulesData;
            GridBinder.Bind<RenumberConfigurationRulesData>(RulesBandedGridView)
                .WithColumn(OrderGridColumn, p => p.Order)
                .WithColumn(DescriptionGridColumn, p => p.Description)
                .WithColumn(SelectionFilterGridColumn, p => p.SelectionFilter)
                .WithColumn(PrefixGridColumn, p => p.Prefix)
                .WithColumn(StartingNumberGridColumn, p => p.StartingNum)
                .WithColumn(SuffixGridColumn, p => p.Suffix)
                .WithColumn(WriteToGridColumn, p => p.WriteToParametersDisplay)
                .WithColumn(ProcessNestedGridColumn, p => p.ProcessNestedElements)
                .WithColumn(TagElementGridColumn, p => p.TagItems)
                .WithColumn(CommonNumberingEnabledGridColumn, p => p.SameForIdenticalParts)
                .ConfigureView();

            // The tag column is removed from the view, not just hidden, when the resources report
            // no tag support.
            if (!DialogResources.SupportsTagElements)
                RulesBandedGridView.Columns.Remove(TagElementGridColumn);

            // These handlers are hooked here, after binding, so they only run once the grid has
            // data.
            RulesBandedGridView.CustomRowCellEdit += RulesBandedGridView_CustomRowCellEdit;
            OpenSettingsRepositoryItemButtonEdit.ButtonPressed += OpenSettingsRepositoryItemButtonEdit_ButtonPressed;
            ColumnEditorBinder.ConfigureBarManager(BarManager);
        }

        /// <summary>
        /// Updates the data source for WriteTo when a user clicks on it.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event Arguments.</param>
        private void RulesBandedGridView_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            // Only the WriteTo token editor and the prefix/suffix autocomplete need parameter
            // names; other editors return at once.
            if (!CollectionHelper.IsOneOf<RepositoryItem>(e.RepositoryItem, WriteToRepositoryItemTokenEdit, ParameterNamesRepositoryItemDynamicNameTextEdit)) return;

            // The focused row may not be a rule object (for example, no row is focused); then
            // nothing is loaded.
            if (RulesBandedGridView.GetFocusedRow() is RenumberConfigurationRulesData data)
            {
                var elementType = data.SelectionFilterData ?? "";

                // Parameter names are cached per selection filter string, with null folded into "", so
                // each category set queries the document only once per dialog instance. The cache
                // is never cleared, so parameters added to the document while the dialog is open
                // are not offered.
                if (!AvailableParameters.TryGetValue(elementType, out var paramNames))
                {
                    // With no selection filter, an empty category list is passed.
                    var categoryFilter = data.SelectionFilter?.GetBuiltInCategories() ?? Enumerable.Empty<BuiltInCategory>();

                    paramNames = RevitExtensions.GetParameterNames(ResourceSource.Document, categoryFilter, Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope.Instance, false).ToArray();
                    AvailableParameters[elementType] = paramNames;
                }

                // BeginUpdate and EndUpdate wrap the replacement so the token list refreshes once,
                // not once per token.
                WriteToRepositoryItemTokenEdit.BeginUpdate();
                WriteToRepositoryItemTokenEdit.Tokens.Clear();
                WriteToRepositoryItemTokenEdit.Tokens.AddRange(paramNames.Select(p => new TokenEditToken(p)));
                WriteToRepositoryItemTokenEdit.EndUpdate();
                // The same names feed the autocomplete, so prefix/suffix suggestions match the
                // WriteTo tokens.
                ParameterNamesRepositoryItemDynamicNameTextEdit.LoadItems(paramNames.ToArray());
            }
        }

        /// <summary>
        /// Opens the common numbering settings of the focused rule.
        /// </summary>
        /// <param name="sender">Object which initiated the event.</param>
        /// <param name="e">Arguments of the button click event.</param>
        private void OpenSettingsRepositoryItemButtonEdit_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // A rule still on the new-item row is committed first, so that the item fetched below
            // is a real row in RulesData.
            if (RulesBandedGridView.IsNewItemRow(RulesBandedGridView.FocusedRowHandle)) RulesBandedGridView.UpdateCurrentRow();

            var data = ColumnEditorBinder.GetFocusedItem<RenumberConfigurationRulesData>(RulesBandedGridView);
            // The using block disposes the sub-dialog whichever way it closes.
            using (var commonNumberingSettings = new RenumberCommonNumberingSettings(data))
            {
                // The title joins the band and column captions, e.g. "Common numbering -
                // Settings".
                commonNumberingSettings.Text = CommonNumberingGridBand.Caption + " - " + SettingsGridColumn.Caption;
                ColumnEditorBinder.ApplyFormLayout(commonNumberingSettings, IconResource, HelpLink, false);
                if (commonNumberingSettings.ShowDialog(this) == DialogResult.OK)
                {
                    // The row is marked modified only on OK; other results leave its change state
                    // as it was.
                    ChangeTrackerGridExtensions.SetChangeState(data, ChangeTrackerState.Modified);
                }
            }
        }

        /// <summary>
        /// Each of these three properties creates a new DialogResources on every read.
        /// </summary>
        public string Title => new DialogResources().InternalName;

        public Stream IconResource => new DialogResources().IconResource;

        public string HelpLink => new DialogResources().HelpTopic;

        public RenumberConfigurationData Configuration
        {
            get
            {
                var data = new RenumberConfigurationData();
                // EditValue is cast straight to string: a null value stays null, and a value of
                // another type throws.
                data.Separator = (string)SeparatorBarEditItem.EditValue;
                // ToArray copies the list but not the rule objects, so the returned rules are the
                // same instances the grid edits.
                data.RenumberRules = RulesData.ToArray();

                return data;
            }
            set
            {
                // value must not be null; its separator goes to the toolbar box before the rules
                // are reloaded.
                SeparatorBarEditItem.EditValue = value.Separator;
                RulesData.Clear();
                CollectionHelper.AddRange(RulesData, value.RenumberRules);
                // Validation runs after the whole list is loaded, so every incoming rule is
                // checked once.
                ChangeTrackerGridExtensions.ValidateAll(RulesData, StringHolder.Text);
            }
        }

        public Action SaveToRevit { get; set; }

        public void Execute()
        {
            // Called as a command; it works on the rows in RulesData at that moment.
            ChangeTrackerGridExtensions.RefreshTrackers(RulesBandedGridView, RulesData);
        }

        #region Overrides of Form

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components holds the bar manager, so disposing it releases the toolbar too.
                components?.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion
        #region Windows Form Designer generated code

        /// <summary>
        /// Initializes the component.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(RenumberConfiguration));
            FormAction = new ConfigurationFormAction();
            RulesGridControl = new DevExpress.XtraGrid.GridControl();
            RulesBandedGridView = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            BlankGridBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            OrderGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            DescriptionGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            SelectionFilterGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            SelectionFilterEditButton = new SelectionFilterEditRepositoryItem();
            PrefixGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            ParameterNamesRepositoryItemDynamicNameTextEdit = new AutoCompleteRepositoryItem();
            StartingNumberGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            SuffixGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            WriteToGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            WriteToRepositoryItemTokenEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTokenEdit();
            ProcessNestedGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            TagElementGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            CommonNumberingGridBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            CommonNumberingEnabledGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            SettingsGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            OpenSettingsRepositoryItemButtonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            BarManager = new DevExpress.XtraBars.BarManager(this.components);
            bar2 = new DevExpress.XtraBars.Bar();
            SeparatorBarStaticItem = new DevExpress.XtraBars.BarStaticItem();
            SeparatorBarEditItem = new DevExpress.XtraBars.BarEditItem();
            SeparatorRepositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.RulesGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RulesBandedGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SelectionFilterEditButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ParameterNamesRepositoryItemDynamicNameTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WriteToRepositoryItemTokenEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OpenSettingsRepositoryItemButtonEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SeparatorRepositoryItemTextEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // FormAction
            // 
            resources.ApplyResources(this.FormAction, "FormAction");
            this.FormAction.ButtonsVisible = true;
            this.FormAction.EnableApplyControl = false;
            this.FormAction.Name = "FormAction";
            this.FormAction.EnableHelpControl = false;
            this.FormAction.EnableOkControl = false;
            // 
            // RulesGridControl
            // 
            resources.ApplyResources(this.RulesGridControl, "RulesGridControl");
            this.RulesGridControl.MainView = this.RulesBandedGridView;
            this.RulesGridControl.Name = "RulesGridControl";
            this.RulesGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.OpenSettingsRepositoryItemButtonEdit,
            this.WriteToRepositoryItemTokenEdit,
            this.SelectionFilterEditButton,
            this.ParameterNamesRepositoryItemDynamicNameTextEdit});
            this.RulesGridControl.ToolTipController = this.toolTipController;
            this.RulesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.RulesBandedGridView});
            // 
            // RulesBandedGridView
            // 
            this.RulesBandedGridView.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.BlankGridBand,
            this.CommonNumberingGridBand});
            this.RulesBandedGridView.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.OrderGridColumn,
            this.DescriptionGridColumn,
            this.SelectionFilterGridColumn,
            this.PrefixGridColumn,
            this.StartingNumberGridColumn,
            this.SuffixGridColumn,
            this.WriteToGridColumn,
            this.ProcessNestedGridColumn,
            this.TagElementGridColumn,
            this.CommonNumberingEnabledGridColumn,
            this.SettingsGridColumn});
            this.RulesBandedGridView.GridControl = this.RulesGridControl;
            this.RulesBandedGridView.Name = "RulesBandedGridView";
            // 
            // BlankGridBand
            // 
            this.BlankGridBand.Columns.Add(this.OrderGridColumn);
            this.BlankGridBand.Columns.Add(this.DescriptionGridColumn);
            this.BlankGridBand.Columns.Add(this.SelectionFilterGridColumn);
            this.BlankGridBand.Columns.Add(this.PrefixGridColumn);
            this.BlankGridBand.Columns.Add(this.StartingNumberGridColumn);
            this.BlankGridBand.Columns.Add(this.SuffixGridColumn);
            this.BlankGridBand.Columns.Add(this.WriteToGridColumn);
            this.BlankGridBand.Columns.Add(this.ProcessNestedGridColumn);
            this.BlankGridBand.Columns.Add(this.TagElementGridColumn);
            resources.ApplyResources(this.BlankGridBand, "BlankGridBand");
            this.BlankGridBand.Width = 748;
            // 
            // OrderGridColumn
            // 
            resources.ApplyResources(this.OrderGridColumn, "OrderGridColumn");
            this.OrderGridColumn.Name = "OrderGridColumn";
            // 
            // DescriptionGridColumn
            // 
            resources.ApplyResources(this.DescriptionGridColumn, "DescriptionGridColumn");
            this.DescriptionGridColumn.Name = "DescriptionGridColumn";
            // 
            // SelectionFilterGridColumn
            // 
            resources.ApplyResources(this.SelectionFilterGridColumn, "SelectionFilterGridColumn");
            this.SelectionFilterGridColumn.ColumnEdit = this.SelectionFilterEditButton;
            this.SelectionFilterGridColumn.Name = "SelectionFilterGridColumn";
            // 
            // SelectionFilterEditButton
            // 
            resources.ApplyResources(this.SelectionFilterEditButton, "SelectionFilterEditButton");
            this.SelectionFilterEditButton.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.SelectionFilterEditButton.DialogTitle = "RenumberConfiguration";
            this.SelectionFilterEditButton.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
            this.SelectionFilterEditButton.IconStream = StreamHolder2.Stream;
            this.SelectionFilterEditButton.Name = "SelectionFilterEditButton";
            // 
            // PrefixGridColumn
            // 
            resources.ApplyResources(this.PrefixGridColumn, "PrefixGridColumn");
            this.PrefixGridColumn.ColumnEdit = this.ParameterNamesRepositoryItemDynamicNameTextEdit;
            this.PrefixGridColumn.Name = "PrefixGridColumn";
            // 
            // ParameterNamesRepositoryItemDynamicNameTextEdit
            // 
            resources.ApplyResources(this.ParameterNamesRepositoryItemDynamicNameTextEdit, "ParameterNamesRepositoryItemDynamicNameTextEdit");
            this.ParameterNamesRepositoryItemDynamicNameTextEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ParameterNamesRepositoryItemDynamicNameTextEdit.Buttons"))))});
            this.ParameterNamesRepositoryItemDynamicNameTextEdit.AutoComplete = true;
            this.ParameterNamesRepositoryItemDynamicNameTextEdit.AutoHeight = false;
            this.ParameterNamesRepositoryItemDynamicNameTextEdit.ImmediatePopup = true;
            this.ParameterNamesRepositoryItemDynamicNameTextEdit.Name = "ParameterNamesRepositoryItemDynamicNameTextEdit";
            this.ParameterNamesRepositoryItemDynamicNameTextEdit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            // 
            // StartingNumberGridColumn
            // 
            resources.ApplyResources(this.StartingNumberGridColumn, "StartingNumberGridColumn");
            this.StartingNumberGridColumn.Name = "StartingNumberGridColumn";
            // 
            // SuffixGridColumn
            // 
            resources.ApplyResources(this.SuffixGridColumn, "SuffixGridColumn");
            this.SuffixGridColumn.ColumnEdit = this.ParameterNamesRepositoryItemDynamicNameTextEdit;
            this.SuffixGridColumn.Name = "SuffixGridColumn";
            // 
            // WriteToGridColumn
            // 
            resources.ApplyResources(this.WriteToGridColumn, "WriteToGridColumn");
            this.WriteToGridColumn.ColumnEdit = this.WriteToRepositoryItemTokenEdit;
            this.WriteToGridColumn.Name = "WriteToGridColumn";
            // 
            // WriteToRepositoryItemTokenEdit
            // 
            this.WriteToRepositoryItemTokenEdit.Name = "WriteToRepositoryItemTokenEdit";
            //
            // ProcessNestedGridColumn
            // 
            resources.ApplyResources(this.ProcessNestedGridColumn, "ProcessNestedGridColumn");
            this.ProcessNestedGridColumn.Name = "ProcessNestedGridColumn";
            // 
            // TagElementGridColumn
            // 
            resources.ApplyResources(this.TagElementGridColumn, "TagElementGridColumn");
            this.TagElementGridColumn.Name = "TagElementGridColumn";
            //
            // CommonNumberingGridBand
            // 
            resources.ApplyResources(this.CommonNumberingGridBand, "CommonNumberingGridBand");
            this.CommonNumberingGridBand.Columns.Add(this.CommonNumberingEnabledGridColumn);
            this.CommonNumberingGridBand.Columns.Add(this.SettingsGridColumn);
            this.CommonNumberingGridBand.Width = 306;
            // 
            // CommonNumberingEnabledGridColumn
            // 
            resources.ApplyResources(this.CommonNumberingEnabledGridColumn, "CommonNumberingEnabledGridColumn");
            this.CommonNumberingEnabledGridColumn.Name = "CommonNumberingEnabledGridColumn";
            // 
            // SettingsGridColumn
            // 
            resources.ApplyResources(this.SettingsGridColumn, "SettingsGridColumn");
            this.SettingsGridColumn.ColumnEdit = this.OpenSettingsRepositoryItemButtonEdit;
            this.SettingsGridColumn.Name = "SettingsGridColumn";
            // 
            // OpenSettingsRepositoryItemButtonEdit
            // 
            resources.ApplyResources(this.OpenSettingsRepositoryItemButtonEdit, "OpenSettingsRepositoryItemButtonEdit");
            this.OpenSettingsRepositoryItemButtonEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.OpenSettingsRepositoryItemButtonEdit.Name = "OpenSettingsRepositoryItemButtonEdit";
            this.OpenSettingsRepositoryItemButtonEdit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // BarManager
            // 
            this.BarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2});
            this.BarManager.DockControls.Add(this.barDockControlTop);
            this.BarManager.DockControls.Add(this.barDockControlBottom);
            this.BarManager.DockControls.Add(this.barDockControlLeft);
            this.BarManager.DockControls.Add(this.barDockControlRight);
            this.BarManager.Form = this;
            this.BarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.SeparatorBarStaticItem,
            this.SeparatorBarEditItem});
            this.BarManager.MainMenu = this.bar2;
            this.BarManager.MaxItemId = 2;
            this.BarManager.Repository.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.SeparatorRepositoryItemTextEdit});
            // 
            // bar2
            // 
            this.bar2.BarName = "Main Menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.SeparatorBarStaticItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.SeparatorBarEditItem)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DrawDragBorder = false;
            resources.ApplyResources(this.bar2, "bar2");
            // 
            // SeparatorBarStaticItem
            // 
            resources.ApplyResources(this.SeparatorBarStaticItem, "SeparatorBarStaticItem");
            this.SeparatorBarStaticItem.Id = 0;
            this.SeparatorBarStaticItem.Name = "SeparatorBarStaticItem";
            // 
            // SeparatorBarEditItem
            // 
            resources.ApplyResources(this.SeparatorBarEditItem, "SeparatorBarEditItem");
            this.SeparatorBarEditItem.ContentHorizontalAlignment = DevExpress.XtraBars.BarItemContentAlignment.Center;
            this.SeparatorBarEditItem.Edit = this.SeparatorRepositoryItemTextEdit;
            this.SeparatorBarEditItem.Id = 1;
            this.SeparatorBarEditItem.Name = "SeparatorBarEditItem";
            // 
            // SeparatorRepositoryItemTextEdit
            // 
            this.SeparatorRepositoryItemTextEdit.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("SeparatorRepositoryItemTextEdit.Appearance.Font")));
            this.SeparatorRepositoryItemTextEdit.Appearance.Options.UseFont = true;
            this.SeparatorRepositoryItemTextEdit.Appearance.Options.UseTextOptions = true;
            this.SeparatorRepositoryItemTextEdit.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.SeparatorRepositoryItemTextEdit, "SeparatorRepositoryItemTextEdit");
            this.SeparatorRepositoryItemTextEdit.Name = "SeparatorRepositoryItemTextEdit";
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
            // RenumberConfiguration
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.RulesGridControl);
            this.Controls.Add(this.FormAction);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = nameof(RenumberConfiguration);
            this.Load += new System.EventHandler(this.RenumberConfiguration_Load);
            ((System.ComponentModel.ISupportInitialize)(this.RulesGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RulesBandedGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SelectionFilterEditButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ParameterNamesRepositoryItemDynamicNameTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WriteToRepositoryItemTokenEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OpenSettingsRepositoryItemButtonEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SeparatorRepositoryItemTextEdit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
    }
}
