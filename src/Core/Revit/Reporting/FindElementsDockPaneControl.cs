/*
 * A dockable Revit pane that runs an export data profile against the current document and shows
 * the resulting rows in a read-only grid. Before a run, the user may swap in a different selection
 * filter or selection scope for the profile. Button clicks are not run from the UI event; they are
 * queued through PaneRegistrar.Instance.Execute. RefreshData fills both the grid and the static
 * UniqueIdToElementId map, and FindElements and CopyIds read that map back through
 * GetElementIdsFromUniqueIdentifiers. The profile is looked up by the combo box text that
 * FindProfiles fills, so the useful order is: refresh profiles, refresh data, then find or copy.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using alleBex.Core.Revit.Integration;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

namespace alleBex.Core.Revit.Reporting
{
    internal class FindElementsDockPaneControl : RevitDockablePanelBase
    {
        private IContainer components;
        private ComboBoxEdit ProfilesComboBoxEdit;
        private GridControl DataGridControl;
        private GridView DataGridView;
        private SimpleButton RefreshProfilesButton;
        private CheckEdit OverrideSelectionFilterCheckEdit;
        private CheckEdit OverrideScopeCheckEdit;
        private SelectionFilterButtonEdit OverrideSelectionFilterEdit;
        private GroupControl ProfileGroupControl;
        private PanelControl ResultsPanelControl;
        private StandaloneBarDockControl ResultsStandaloneBarDockControl;
        private BarManager BarManager;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem RefreshDataBarButtonItem;
        private BarButtonItem FindElementsBarButtonItem;
        private BarButtonItem CopyIdsBarButtonItem;
        private BarButtonItem DataInfoBarButtonItem;
        private Bar ResultsBar;
        private LookUpEdit OverrideScopeLookUpEdit;
        private ToolTipController ToolTipController;
        private PicturePanelControl LogoGraphic;

        /// <summary>
        /// Reset and started at the beginning of each RefreshData and stopped in its finally block,
        /// so its elapsed time in the data info hint covers only the latest run, including a failed
        /// one.
        /// </summary>
        private Stopwatch Stopwatch { get; }
        /// <summary>
        /// Maps a UniqueId string from the grid's key column to its ElementId. It is static, so
        /// every instance of the pane shares it. RefreshData clears it and then adds one entry per
        /// processed element, and a later element with the same UniqueId overwrites the earlier
        /// entry.
        /// </summary>
        private static Dictionary<string, ElementId> UniqueIdToElementId { get; }
        /// <summary>
        /// Display text for each scope. It feeds the scope lookup editor and the data info hint,
        /// where indexing with a scope other than these three would throw KeyNotFoundException.
        /// </summary>
        private static Dictionary<SelectionScope, string> SelectionScopeLookup { get; }

        public FindElementsDockPaneControl() : base()
        {
            Stopwatch = new Stopwatch();

            InitializeComponent();
            // The temporary form is created only to copy its tooltip settings and is disposed
            // right away; every BaseControl in this control's tree then shares the one controller.
            using (ValidatedForm form = ValidatedForm.Create())
            {
                IconLoader.CopyProperties<ToolTipController, ToolTipController>(form.ToolTips, ToolTipController);
            }
            QueryHelpers.ForEach(CenterRodCheckFinder.GetControlsRecursive(this, true).OfType<BaseControl>(),
                x => x.ToolTipController = ToolTipController);

            RefreshProfilesButton.ImageOptions.SvgImage = ImageResources.Image59840;
            // The designer tooltip text is a format template filled with the group caption and the
            // command name; if it references a placeholder beyond index 1, string.Format throws
            // FormatException.
            RefreshProfilesButton.ToolTip = string.Format(RefreshProfilesButton.ToolTip, ProfileGroupControl.Text,
                new DataProfilesCommand().InternalName);

            BaseControl[] selectionFilterControls = { OverrideSelectionFilterCheckEdit, OverrideSelectionFilterEdit };
            // The check box and its editor both get the editor's tooltip, so hovering either one
            // shows the same text.
            QueryHelpers.ForEach(selectionFilterControls, x => ColumnEditorBinder.ShareToolTip(x, ToolTipController,
                OverrideSelectionFilterEdit, new[] { ProfileGroupControl.Text }));

            BaseControl[] scopeControls = { OverrideScopeCheckEdit, OverrideScopeLookUpEdit };
            QueryHelpers.ForEach(scopeControls, x => ColumnEditorBinder.ShareToolTip(x, ToolTipController,
                OverrideScopeLookUpEdit, new[] { ProfileGroupControl.Text }));

            RefreshDataBarButtonItem.ImageOptions.SvgImage = ImageResources.Image59840;
            RefreshDataBarButtonItem.Hint = string.Format(RefreshDataBarButtonItem.Hint, ProfileGroupControl.Text);
            FindElementsBarButtonItem.ImageOptions.SvgImage = ImageResources.Image59245;
            FindElementsBarButtonItem.Hint = string.Format(Resources.ExecuteCommandText, ResourceSource.ProductName);

            CopyIdsBarButtonItem.ImageOptions.SvgImage = ImageResources.Image58733;
            DataInfoBarButtonItem.ImageOptions.SvgImage = ImageResources.Image59506;

            // Grid rows are report output only and cannot be edited, added or deleted.
            DataGridView.OptionsBehavior.Editable = false;
            DataGridView.OptionsBehavior.AllowAddRows = DefaultBoolean.False;
            DataGridView.OptionsBehavior.AllowDeleteRows = DefaultBoolean.False;
            DataGridView.OptionsBehavior.ReadOnly = true;
            DataGridControl.DataSource = null;

            // Prompt column shown until the first RefreshData clears the columns.
            DataGridView.Columns.AddVisible("SelectProfile",
                string.Format(Resources.SelectProfileCaption, ProfileGroupControl.Text));

            ColumnEditorBinder.PopulateLookUp<SelectionScope>(OverrideScopeLookUpEdit.Properties, SelectionScopeLookup, null,
                string.Empty);

            // View is the default scope. It reaches the profile only when the scope override box
            // is checked.
            OverrideScopeLookUpEdit.EditValue = SelectionScope.View;
            ColumnEditorBinder.BindEnabledToCheck(OverrideSelectionFilterCheckEdit, OverrideSelectionFilterEdit);
            ColumnEditorBinder.BindEnabledToCheck(OverrideScopeCheckEdit, OverrideScopeLookUpEdit);

            ColumnEditorBinder.ConfigureBarManager(BarManager);
        }

        /// <summary>
        /// Runs once, before the first instance or static member is used, so all panes share one
        /// map and one lookup.
        /// </summary>
        static FindElementsDockPaneControl()
        {
            UniqueIdToElementId = new Dictionary<string, ElementId>();
            SelectionScopeLookup = new Dictionary<SelectionScope, string>
            {
                { SelectionScope.View, Resources.ActiveViewScopeText },
                { SelectionScope.Selection, Resources.SelectionScopeText },
                { SelectionScope.Project, Resources.ProjectScopeText }
            };
        }

        public override bool CanUpdate => true;

        /// <summary>
        /// Runs through PaneRegistrar because the configuration form reads the Revit document,
        /// which has to be done in the Revit API context.
        /// </summary>
        public void ShowDataProfiles() => PaneRegistrar.Instance.Execute(
            string.Concat("Open ", new DataProfilesCommand().InternalName),
            () => DocumentStorageExtensions.ShowConfigurationForm<DataProfilesConfigurationData>(ResourceSource.Document));

        /// <summary>
        /// Standard dispose pattern: the components container is disposed only on an explicit
        /// Dispose, not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Every action below is queued on PaneRegistrar and labelled with its button caption
        /// rather than run directly from the UI event.
        /// </summary>
        private void RefreshProfilesButtonClick(object sender, EventArgs e) => PaneRegistrar.Instance.Execute(
            RefreshProfilesButton.Text, FindProfiles);

        private void RefreshDataBarButtonItemClick(object sender, ItemClickEventArgs e) => PaneRegistrar.Instance.Execute(
            RefreshDataBarButtonItem.Caption, RefreshData);
        private void FindElementsBarButtonItemClick(object sender, ItemClickEventArgs e) => PaneRegistrar.Instance.Execute(
            FindElementsBarButtonItem.Caption, FindElements);

        private void CopyIdsBarButtonItemClick(object sender, ItemClickEventArgs e) => PaneRegistrar.Instance.Execute(
            CopyIdsBarButtonItem.Caption, CopyIds);

        /// <summary>
        /// Reads the CellKey value of each row handle that ColumnEditorBinder returns, drops nulls,
        /// maps each key through UniqueIdToElementId and drops keys with no entry. For example,
        /// rows keyed "A", null and "C", where only "A" is mapped, give one ElementId. Repeated
        /// keys give repeated ids.
        /// </summary>
        private ElementId[] GetElementIdsFromUniqueIdentifiers()
        {
            var uniqueIdentifiers = CollectionHelper.WhereNotNull(ColumnEditorBinder.GetDataRowHandles(DataGridView)
                .Select(x => DataGridView.GetRowCellValue(x, Resources.CellKey)?.ToString()));
            var elementIdentifiers = CollectionHelper.WhereNotNull(uniqueIdentifiers
                .Select(x => CollectionHelper.GetValueOrDefault(UniqueIdToElementId, x, (ElementId)null)));

            return elementIdentifiers.ToArray();
        }

        /// <summary>
        /// Ids are joined with ";". Both callers pass only a non-empty set, which matters because
        /// Clipboard.SetText rejects an empty string.
        /// </summary>
        private static void CopyIdsToClipboard(IEnumerable<ElementId> elementIds) => Clipboard
                .SetText(QueryHelpers.JoinToString(elementIds, ";"));

        /// <summary>
        /// Shows the summary that RefreshData last wrote into this item's Hint.
        /// </summary>
        private void DataInfoBarButtonItemClick(object sender, ItemClickEventArgs e) => Logger
            .Info(DataInfoBarButtonItem.Hint, DataInfoBarButtonItem.Caption);

        /// <summary>
        /// Designer layout. Each control is wrapped in BeginInit/SuspendLayout and
        /// EndInit/ResumeLayout so its properties apply as one batch. MaxItemId 4 matches bar item
        /// Ids 0 to 3, and the toolbar is docked standalone inside the results panel above the
        /// grid.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FindElementsDockPaneControl));
            ProfilesComboBoxEdit = new ComboBoxEdit();
            DataGridControl = new GridControl();
            DataGridView = new GridView();
            RefreshProfilesButton = new SimpleButton();
            OverrideSelectionFilterCheckEdit = new CheckEdit();
            OverrideScopeCheckEdit = new CheckEdit();
            OverrideSelectionFilterEdit = new SelectionFilterButtonEdit();
            ProfileGroupControl = new GroupControl();
            OverrideScopeLookUpEdit = new LookUpEdit();
            BarManager = new BarManager(components);
            ResultsBar = new Bar();
            RefreshDataBarButtonItem = new BarButtonItem();
            FindElementsBarButtonItem = new BarButtonItem();
            CopyIdsBarButtonItem = new BarButtonItem();
            DataInfoBarButtonItem = new BarButtonItem();
            ResultsStandaloneBarDockControl = new StandaloneBarDockControl();
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            ResultsPanelControl = new PanelControl();
            LogoGraphic = new PicturePanelControl();
            ToolTipController = new ToolTipController(components);
            ((ISupportInitialize)ProfilesComboBoxEdit.Properties).BeginInit();
            ((ISupportInitialize)DataGridControl).BeginInit();
            ((ISupportInitialize)DataGridView).BeginInit();
            ((ISupportInitialize)OverrideSelectionFilterCheckEdit.Properties).BeginInit();
            ((ISupportInitialize)OverrideScopeCheckEdit.Properties).BeginInit();
            ((ISupportInitialize)OverrideSelectionFilterEdit.EditorRepositoryItem).BeginInit();
            ((ISupportInitialize)ProfileGroupControl).BeginInit();
            ProfileGroupControl.SuspendLayout();
            ((ISupportInitialize)OverrideScopeLookUpEdit.Properties).BeginInit();
            ((ISupportInitialize)BarManager).BeginInit();
            ((ISupportInitialize)ResultsPanelControl).BeginInit();
            ResultsPanelControl.SuspendLayout();
            SuspendLayout();
            // 
            // ProfilesComboBoxEdit
            // 
            resources.ApplyResources(ProfilesComboBoxEdit, "ProfilesComboBoxEdit");
            ProfilesComboBoxEdit.Name = "ProfilesComboBoxEdit";
            ProfilesComboBoxEdit.Properties.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton((ButtonPredefines)resources.GetObject("ProfilesComboBoxEdit.Properties.Buttons"))
            });
            ProfilesComboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            // 
            // DataGridControl
            // 
            resources.ApplyResources(DataGridControl, "DataGridControl");
            DataGridControl.MainView = DataGridView;
            DataGridControl.Name = "DataGridControl";
            DataGridControl.ViewCollection.AddRange(new BaseView[] { DataGridView });
            // 
            // DataGridView
            // 
            DataGridView.GridControl = DataGridControl;
            DataGridView.Name = "DataGridView";
            DataGridView.OptionsView.ShowGroupPanel = false;
            // 
            // RefreshProfilesButton
            // 
            resources.ApplyResources(RefreshProfilesButton, "RefreshProfilesButton");
            RefreshProfilesButton.ImageOptions.Location = ImageLocation.MiddleCenter;
            RefreshProfilesButton.Name = "RefreshProfilesButton";
            RefreshProfilesButton.Click += new EventHandler(RefreshProfilesButtonClick);
            // 
            // OverrideSelectionFilterCheckEdit
            // 
            resources.ApplyResources(OverrideSelectionFilterCheckEdit, "OverrideSelectionFilterCheckEdit");
            OverrideSelectionFilterCheckEdit.Name = "OverrideSelectionFilterCheckEdit";
            OverrideSelectionFilterCheckEdit.Properties.AutoWidth = true;
            OverrideSelectionFilterCheckEdit.Properties.Caption =
                resources.GetString("OverrideSelectionFilterCheckEdit.Properties.Caption");
            // 
            // OverrideScopeCheckEdit
            // 
            resources.ApplyResources(OverrideScopeCheckEdit, "OverrideScopeCheckEdit");
            OverrideScopeCheckEdit.Name = "OverrideScopeCheckEdit";
            OverrideScopeCheckEdit.Properties.AutoWidth = true;
            OverrideScopeCheckEdit.Properties.Caption = resources.GetString("OverrideScopeCheckEdit.Properties.Caption");
            // 
            // OverrideSelectionFilterEdit
            // 
            resources.ApplyResources(OverrideSelectionFilterEdit, "OverrideSelectionFilterEdit");
            OverrideSelectionFilterEdit.Name = "OverrideSelectionFilterEdit";
            OverrideSelectionFilterEdit.EditorRepositoryItem.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            OverrideSelectionFilterEdit.EditorRepositoryItem.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
            // 
            // ProfileGroupControl
            // 
            resources.ApplyResources(ProfileGroupControl, "ProfileGroupControl");
            ProfileGroupControl.Controls.Add(OverrideScopeLookUpEdit);
            ProfileGroupControl.Controls.Add(ProfilesComboBoxEdit);
            ProfileGroupControl.Controls.Add(RefreshProfilesButton);
            ProfileGroupControl.Controls.Add(OverrideSelectionFilterEdit);
            ProfileGroupControl.Controls.Add(OverrideSelectionFilterCheckEdit);
            ProfileGroupControl.Controls.Add(OverrideScopeCheckEdit);
            ProfileGroupControl.Name = "ProfileGroupControl";
            // 
            // OverrideScopeLookUpEdit
            // 
            resources.ApplyResources(OverrideScopeLookUpEdit, "OverrideScopeLookUpEdit");
            OverrideScopeLookUpEdit.MenuManager = BarManager;
            OverrideScopeLookUpEdit.Name = "OverrideScopeLookUpEdit";
            OverrideScopeLookUpEdit.Properties.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton((ButtonPredefines)resources.GetObject("OverrideScopeLookUpEdit.Properties.Buttons"))
            });
            // 
            // BarManager
            // 
            BarManager.Bars.AddRange(new Bar[] { ResultsBar });
            BarManager.DockControls.Add(barDockControlTop);
            BarManager.DockControls.Add(barDockControlBottom);
            BarManager.DockControls.Add(barDockControlLeft);
            BarManager.DockControls.Add(barDockControlRight);
            BarManager.DockControls.Add(ResultsStandaloneBarDockControl);
            BarManager.Form = this;
            BarManager.Items.AddRange(new BarItem[]
            {
                RefreshDataBarButtonItem,
                FindElementsBarButtonItem,
                CopyIdsBarButtonItem,
                DataInfoBarButtonItem
            });
            BarManager.MaxItemId = 4;
            // 
            // ResultsBar
            // 
            ResultsBar.BarName = "Results";
            ResultsBar.DockCol = 0;
            ResultsBar.DockRow = 0;
            ResultsBar.DockStyle = BarDockStyle.Standalone;
            ResultsBar.LinksPersistInfo.AddRange(new LinkPersistInfo[]
            {
                new LinkPersistInfo(RefreshDataBarButtonItem),
                new LinkPersistInfo(FindElementsBarButtonItem),
                new LinkPersistInfo(CopyIdsBarButtonItem),
                new LinkPersistInfo(DataInfoBarButtonItem)
            });
            ResultsBar.StandaloneBarDockControl = ResultsStandaloneBarDockControl;
            resources.ApplyResources(ResultsBar, "ResultsBar");
            // 
            // RefreshDataBarButtonItem
            // 
            resources.ApplyResources(RefreshDataBarButtonItem, "RefreshDataBarButtonItem");
            RefreshDataBarButtonItem.Id = 0;
            RefreshDataBarButtonItem.Name = "RefreshDataBarButtonItem";
            RefreshDataBarButtonItem.ItemClick += new ItemClickEventHandler(RefreshDataBarButtonItemClick);
            // 
            // FindElementsBarButtonItem
            // 
            resources.ApplyResources(FindElementsBarButtonItem, "FindElementsBarButtonItem");
            FindElementsBarButtonItem.Id = 1;
            FindElementsBarButtonItem.Name = "FindElementsBarButtonItem";
            FindElementsBarButtonItem.ItemClick += new ItemClickEventHandler(FindElementsBarButtonItemClick);
            // 
            // CopyIdsBarButtonItem
            // 
            resources.ApplyResources(CopyIdsBarButtonItem, "CopyIdsBarButtonItem");
            CopyIdsBarButtonItem.Id = 2;
            CopyIdsBarButtonItem.Name = "CopyIdsBarButtonItem";
            CopyIdsBarButtonItem.ItemClick += new ItemClickEventHandler(CopyIdsBarButtonItemClick);
            // 
            // DataInfoBarButtonItem
            // 
            resources.ApplyResources(DataInfoBarButtonItem, "DataInfoBarButtonItem");
            DataInfoBarButtonItem.Id = 3;
            DataInfoBarButtonItem.Name = "DataInfoBarButtonItem";
            DataInfoBarButtonItem.ItemClick += new ItemClickEventHandler(DataInfoBarButtonItemClick);
            // 
            // ResultsStandaloneBarDockControl
            // 
            resources.ApplyResources(ResultsStandaloneBarDockControl, "ResultsStandaloneBarDockControl");
            ResultsStandaloneBarDockControl.CausesValidation = false;
            ResultsStandaloneBarDockControl.Manager = BarManager;
            ResultsStandaloneBarDockControl.Name = "ResultsStandaloneBarDockControl";
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            resources.ApplyResources(barDockControlTop, "barDockControlTop");
            barDockControlTop.Manager = BarManager;
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(barDockControlBottom, "barDockControlBottom");
            barDockControlBottom.Manager = BarManager;
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(barDockControlLeft, "barDockControlLeft");
            barDockControlLeft.Manager = BarManager;
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            resources.ApplyResources(barDockControlRight, "barDockControlRight");
            barDockControlRight.Manager = BarManager;
            // 
            // ResultsPanelControl
            // 
            resources.ApplyResources(ResultsPanelControl, "ResultsPanelControl");
            ResultsPanelControl.Controls.Add(ResultsStandaloneBarDockControl);
            ResultsPanelControl.Controls.Add(DataGridControl);
            ResultsPanelControl.Name = "ResultsPanelControl";
            // 
            // LogoGraphic
            // 
            resources.ApplyResources(LogoGraphic, "LogoGraphic");
            LogoGraphic.Name = "LogoGraphic";
            // 
            // FindElementsDockPaneControl
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(LogoGraphic);
            Controls.Add(ResultsPanelControl);
            Controls.Add(ProfileGroupControl);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "FindElementsDockPaneControl";
            ((ISupportInitialize)ProfilesComboBoxEdit.Properties).EndInit();
            ((ISupportInitialize)DataGridControl).EndInit();
            ((ISupportInitialize)DataGridView).EndInit();
            ((ISupportInitialize)OverrideSelectionFilterCheckEdit.Properties).EndInit();
            ((ISupportInitialize)OverrideScopeCheckEdit.Properties).EndInit();
            ((ISupportInitialize)OverrideSelectionFilterEdit.EditorRepositoryItem).EndInit();
            ((ISupportInitialize)ProfileGroupControl).EndInit();
            ProfileGroupControl.ResumeLayout(false);
            ProfileGroupControl.PerformLayout();
            ((ISupportInitialize)OverrideScopeLookUpEdit.Properties).EndInit();
            ((ISupportInitialize)BarManager).EndInit();
            ((ISupportInitialize)ResultsPanelControl).EndInit();
            ResultsPanelControl.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        private void RefreshData()
        {
            Stopwatch.Reset();
            Stopwatch.Start();
            Document document = ResourceSource.Document;
            DataProfileDefinition profile;
            try
            {
                // The profile is found by the combo box text. On failure the error is logged and
                // the method returns before the grid is touched, so the previous results and hint
                // remain.
                profile = Integration.API.GetProfileDefinition(document, ProfilesComboBoxEdit.Text, ProfileDirection.Export);
            }
            catch (Exception exception)
            {
                Logger.Error(exception.Message, new ShowFindElementsCommand().InternalName);
                return;
            }

            // With the override checked, a missing or empty filter aborts the run rather than
            // falling back to the profile's own filter.
            if (OverrideSelectionFilterCheckEdit.Checked)
            {
                var selectionFilter = OverrideSelectionFilterEdit.EditValue as alleBex.Core.Revit.SelectionFilter.SelectionFilter;

                if (selectionFilter is not null && !selectionFilter.IsEmpty)
                {
                    profile.SelectionFilter = selectionFilter;
                }
                else
                {
                    Logger.Error(string.Format(Resources.SelectionFilterNotFoundText, OverrideSelectionFilterCheckEdit.Text),
                        string.Empty);
                    return;
                }
            }

            // The scope override is written onto the profile, so the hint below reports the scope
            // actually used.
            if (OverrideScopeCheckEdit.Checked)
            {
                profile.SelectionScope = (SelectionScope)OverrideScopeLookUpEdit.EditValue;
            }

            // The old results are unbound and a single Loading column is shown while the elements
            // are processed.
            DataGridView.Columns.Clear();
            DataGridControl.DataSource = null;
            GridBinder.Create<object>(DataGridView, null, true, null, false, false).ConfigureView().ConfigureColumns()
                .ConfigureDataTableButton();
            DataGridView.Columns.AddVisible("Loading", Resources.LoadingCaption);

            try
            {
                // Cleared first so ids from an earlier run or another pane do not resolve against
                // the new rows.
                UniqueIdToElementId.Clear();
                List<Element> elementsInView;
                // When ResolveSelection gives no in-view list through its out parameter, the
                // elements are built from the returned selection with RevitExtensions.GetElements.
                var elements = Integration.API.ResolveSelection(profile, document, out elementsInView);
                // Records each processed element's UniqueId against its ElementId so that grid
                // rows can be mapped back to elements later.
                Integration.API.OnElementProcessed elementAfterProcessed =
                    (index, count, element, values, columns) =>
                    {
                        UniqueIdToElementId[element.UniqueId] = element.Id;
                        return true;
                    };
                var dataTable = Integration.API.GetAsDataTable(Integration.API.ProcessElements(profile,
                    elementsInView ?? RevitExtensions.GetElements(elements, document).ToList(),
                    elementAfterProcessed), profile.Name);
                // Cleared again so the Loading column does not stay beside the columns
                // PopulateColumns generates from the DataTable.
                DataGridView.Columns.Clear();
                DataGridControl.DataSource = dataTable;

                DataGridView.PopulateColumns();
                // The key column is needed for lookups but hidden. When it is absent, a NoUniqueId
                // column is added as a visible marker.
                var uniqueIdentifier = DataGridView.Columns.FirstOrDefault(x => x.FieldName == Resources.CellKey);

                if (uniqueIdentifier is not null)
                {
                    uniqueIdentifier.Visible = false;
                }
                else
                {
                    DataGridView.Columns.AddVisible("NoUniqueId", Resources.NoIdColumnCaption);
                }
            }
            catch (Exception exception)
            {
                // On failure, the grid columns are replaced by a single Error column. The map may
                // still hold entries added before the exception.
                Logger.Error(exception.Message, new ShowFindElementsCommand().InternalName);
                DataGridView.Columns.Clear();

                var column = DataGridView.Columns.AddVisible("Error", Resources.ErrorCaption);
            }
            finally
            {
                Stopwatch.Stop();
            }

            // Written after success and after a caught processing error alike. The hint holds the
            // time, document title, active view, profile name, an override marker, the scope text
            // and the elapsed time.
            DataInfoBarButtonItem.Hint = string.Concat(string.Format(Resources.DataInfoMessage, DateTime.Now, document.Title,
                ResourceSource.UIDocument.ActiveView.Name, ProfileGroupControl.Text, profile.Name,
                OverrideSelectionFilterCheckEdit.Checked ? string.Concat(" (", OverrideSelectionFilterCheckEdit.Text, ")") : "",
                SelectionScopeLookup[profile.SelectionScope]), "\n", ColumnEditorBinder.FormatElapsedTime(Stopwatch));
        }

        /// <summary>
        /// Names are fetched first, then the combo box is updated through Invoke on the control's
        /// thread. The previous selection is kept if it is still listed: with "B" selected, a new
        /// list ["A", "B"] keeps "B", while ["A"] leaves the text empty.
        /// </summary>
        private void FindProfiles()
        {
            var profiles = Integration.API.GetProfileNames(ResourceSource.Document, ProfileDirection.Export, string.Empty);

            ProfilesComboBoxEdit.Invoke(new Action(() =>
            {
                var selectedProfile = ProfilesComboBoxEdit.Text;
                ProfilesComboBoxEdit.Properties.BeginUpdate();
                ProfilesComboBoxEdit.Text = "";
                ProfilesComboBoxEdit.Properties.Items.Clear();
                ProfilesComboBoxEdit.Properties.Items.AddRange(profiles);
                ProfilesComboBoxEdit.Properties.EndUpdate();
                if (profiles.Contains(selectedProfile))
                {
                    ProfilesComboBoxEdit.Text = selectedProfile;
                }
            }));
        }

        /// <summary>
        /// Intersects the grid's ids with the non-type elements the active view's collector
        /// returns, then shows and selects those. If fewer match than the grid holds, and the user
        /// confirms, the remaining ids are copied and Revit's Select By ID command is posted. For
        /// example, 5 ids with 3 in the view gives 3 selected and 2 copied.
        /// </summary>
        private void FindElements()
        {
            var elementIdentifiers = GetElementIdsFromUniqueIdentifiers();

            if ((elementIdentifiers is not null) && (elementIdentifiers.Length > 0))
            {
                var activeView = ResourceSource.ActiveView;
                var elementSelectionIdsUnique = new FilteredElementCollector(activeView.Document, activeView.Id)
                    .WhereElementIsNotElementType().ToElementIds()
                    .Intersect(elementIdentifiers).ToArray();

                if (elementSelectionIdsUnique.Any())
                {
                    // The current selection is cleared before the matches are shown and selected,
                    // so the result holds only these elements.
                    RevitExtensions.ClearSelection(ResourceSource.UIDocument.Selection);
                    ResourceSource.UIDocument.ShowElements(elementSelectionIdsUnique);
                    ResourceSource.UIDocument.Selection.SetElementIds(elementSelectionIdsUnique);
                }

                if (elementSelectionIdsUnique.Length < elementIdentifiers.Length)
                {
                    if (Logger.Confirm(Resources.MissingElements, Resources.CommandUnsuccessful))
                    {
                        // Holds the ids the view's collector did not return; they go to the
                        // clipboard so the user can paste them into Select By ID.
                        var elementIdentifiersUnselected = elementIdentifiers
                            .Except(elementSelectionIdsUnique).ToArray();

                        CopyIdsToClipboard(elementIdentifiersUnselected);

                        SuppressibleMessageBox.ShowSuppressibleMessage(null, new ShowFindElementsCommand().InternalName,
                            string.Format(Resources.MissingIdsCopiedMessage, elementIdentifiersUnselected.Length),
                            Resources.CommandUnsuccessful, null, null, false,
                            SuppressibleMessageBox.MessageIconKind.Information);

                        // The main window is focused before PostCommand, which queues Select By ID
                        // to run after the current API call returns.
                        ResourceSource.FocusMainWindow();
                        ResourceSource.UIApplication.PostCommand(RevitCommandId.LookupPostableCommandId(PostableCommand.SelectById));
                    }
                }
            }
        }

        /// <summary>
        /// Copies every id mapped from the grid and reports the count; it does nothing when no row
        /// maps to an element.
        /// </summary>
        private void CopyIds()
        {
            var elementIdentifiers = GetElementIdsFromUniqueIdentifiers();

            if ((elementIdentifiers is not null) && (elementIdentifiers.Length > 0))
            {
                CopyIdsToClipboard(elementIdentifiers);
                Logger.Info(string.Format(Resources.IdsCopiedMessage, elementIdentifiers.Length), string.Empty);
            }
        }
    }
}
