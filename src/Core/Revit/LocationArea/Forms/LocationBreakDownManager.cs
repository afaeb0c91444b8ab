/*
 * Builds an editable grid of the document's location instances and runs sheet actions on the
 * selected rows. The constructor loads a lookup of ids and names from a reporting table and
 * collects the sheets and scope boxes. It then wraps each location instance in a LocationAreaData
 * row and binds those rows, plus chosen project-parameter columns, to the grid. Toolbar buttons
 * act on the selected rows: generating, opening and printing sheets, assigning locations, and
 * exporting the visible columns to a spreadsheet. Only rows whose change tracker is active are
 * written back, in one transaction, either by Apply or by closing with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using alleBex.Core.Revit.Settings;
using alleBex.Core.Revit.UI.Forms;
namespace alleBex.Core.Revit.LocationArea.Forms
{
    internal partial class LocationBreakdownManager : ValidatedForm
    {
        #region Constructors
        /// <summary>
        /// The order of steps matters: InitializeComponent creates the controls that
        /// OnValidationComplete fills, and OnValidationComplete sets Settings, which each
        /// LocationAreaData row receives at 458.
        /// </summary>
        internal LocationBreakdownManager(Stream IconResource)
        {
            // The list lets the grid edit existing rows but not add or remove them, which matches
            // the grid options set at 527 and 528.
            BindingList<LocationAreaData> LocationAreas = new BindingList<LocationAreaData>();
            LocationAreas.AllowNew = false;
            LocationAreas.AllowRemove = false;
            LocationAreas.AllowEdit = true;
            this.LocationAreas = LocationAreas;
            LorbenixLocationLookup = new Dictionary<string, string>();
            this.InitializeComponent();
            this.IconResource = IconResource;
            // Called here, before any rows exist, so Settings is loaded when the rows are built.
            // The status combo items and the status binding source also exist before the grid
            // binds.
            this.OnValidationComplete();
            // The empty key gives the lookup editor a blank choice that maps to null. Table rows
            // with empty ids are filtered out at 444, so they cannot collide with this key.
            LorbenixLocationLookup.Add("", null);
            // The table read and the lookup fill run inside RetryHelper.Retry, with 3 and 1000
            // passed as its last arguments.
            RetryHelper.Retry(() =>
            {
                DataTable table = ReportingApplication.GetTable(ResourceSource.Document, new LocationTableSource().GetTableName(), out string errors);
                // Each table row becomes an (id, name) pair read from the key and label columns.
                // Rows whose id is null or empty are dropped.
                var locations = table.AsEnumerable()
                    .Select(row => (id: row[LocationTableSource.ColumnHeaders.ColumnKey].ToString(), name: row[LocationTableSource.ColumnHeaders.ColumnLabel].ToString()))
                    .Where(tuple => !StringExtensions.IsNullOrEmpty(tuple.id));
                // DistinctBy on id keeps Dictionary.Add from meeting the same key twice, so two
                // rows with id A1 give one entry. The entries are added in name order.
                QueryHelpers.ForEach(
                    QueryHelpers.DistinctBy(locations, tuple => tuple.id).OrderBy(tuple => tuple.name),
                    tuple => LorbenixLocationLookup.Add(tuple.id, tuple.name));
            }, null, null, 3, 1000);
            // The editor is populated only after the retry block, so it sees the blank entry plus
            // whatever the table read added.
            ColumnEditorBinder.PopulateLookUp(LorbenixLocationRepositoryItemLookUpEdit, LorbenixLocationLookup, null, null);
            LocationAreas.Clear();

            // All sheets are collected once and handed to every row, rather than queried per
            // location.
            ViewSheet[] viewSheets = new FilteredElementCollector(ResourceSource.Document).OfClass(typeof(ViewSheet)).Cast<ViewSheet>().ToArray();
            // Scope boxes that share a name are reduced to one so ToDictionary does not throw on a
            // duplicate key. This static property is replaced each time the form is constructed.
            ScopeBoxesLookup = QueryHelpers.DistinctBy(RevitExtensions.GetScopeBoxes(ResourceSource.Document), element => element.Name)
                .ToDictionary(element => element.Name, element => element);

            CollectionHelper.AddRange(
                LocationAreas,
                LbsLocation.GetInstances(ResourceSource.Document, null)
                    .Select(instance => new LocationAreaData(new LbsLocation(instance), Settings, viewSheets, ScopeBoxesLookup)));
            ChangeTrackerGridExtensions.ValidateAll(LocationAreas, null);

            ScopeBoxRepositoryItemComboBox.TextEditStyle = TextEditStyles.DisableTextEditor;
            ScopeBoxRepositoryItemComboBox.Items.Clear();
            // An empty name is appended so a row's scope box can be cleared. With keys Zone B and
            // Zone A, the items become "", Zone A, Zone B, because the empty string sorts first.
            object[] scopeBoxNames = CollectionHelper.Append(ScopeBoxesLookup.Keys, string.Empty).OrderBy(name => name).ToArray();
            ScopeBoxRepositoryItemComboBox.Items.AddRange(scopeBoxNames);
            // The grid is bound only after the scope box items exist, so cells show against a
            // filled editor.
            LocationBreakdownGridControl.DataSource = LocationAreas;
            TitleBlockColumnComboBox.Items.Clear();
            TitleBlockColumnComboBox.Items.AddRange(RevitExtensions.GetTitleBlockNames(ResourceSource.Document));
            ElementFilterColumn.Caption = new SelectionFilterCommand2().InternalName;

            SelectionConfiguration.Load().ForDocument(ResourceSource.Document).GetSelectionFilter(SelectionConfigurationFeatures.LocationAreas, out alleBex.Core.Revit.SelectionFilter.SelectionFilter selectionFilter);
            HashSet<BuiltInCategory> locationCategories = CollectionHelper.ToHashSet(selectionFilter.GetBuiltInCategories());
            // The filter editor accepts a category only if its built-in category is among those of
            // the LocationAreas selection filter from the stored selection configuration.
            SelectionFilterRepositoryItemEditButton.CategoryAllowedInFilter = category => locationCategories.Contains(RevitExtensions.GetBuiltInCategory(category));
            SelectionFilterRepositoryItemEditButton.AllowDefaultElementListIfNull = true;

            // LocationName, LocationId and Type pass true as the fourth WithColumn argument, where
            // every other column passes false.
            ColumnGridBinder<LocationAreaData> binder = GridBinder.Create<LocationAreaData>(LocationManagerGridView, null, true, null, true, true)
                .WithColumn(LocationNameColumn, data => data.LocationName, null, true, false, false, false, null, null, null)
                .WithColumn(LocationIdColumn, data => data.LocationId, null, true, false, false, false, null, null, null)
                .WithColumn(LorbenixLocationIdColumn, data => data.LorbenixId, null, false, false, false, false, null, null, null)
                .WithColumn(ElementFilterColumn, data => data.SelectionFilterItem, null, false, false, false, false, null, null, null)
                .WithColumn(StatusColumn, data => data.LocationStatus, null, false, false, false, false, null, null, null)
                .WithColumn(LocationTypeColumn, data => data.Type, null, true, false, false, false, null, null, null)
                .WithColumn(TitleBlockColumn, data => data.TitleBlock, null, false, false, false, false, null, null, null)
                .WithColumn(TitleBlockTypeColumn, data => data.TitleBlockType, null, false, false, false, false, null, null, null)
                .WithColumn(ScopeBoxColumn, data => data.ScopeBoxName, null, false, false, false, false, null, null, null)
                .WithColumn(LayoutColumn, data => data.Layout, null, false, false, false, false, null, null, null)
                .ConfigureView()
                .ConfigureEditors()
                .ConfigureDataTableButton();

            // Parameters named by the LbsLocation.ParameterNames constants are skipped below, so a
            // parameter already tied to a row property gets no extra column.
            HashSet<string> excludeFromCustomColumns = CollectionHelper.ToHashSet(IconLoader.GetConstantValues<string>(typeof(LbsLocation.ParameterNames)));

            // Extra columns come from project parameters flagged ShowInLocationBreakdown, minus
            // the excluded names. The returned array is used at 525.
            GridColumn[] parameterColumns = ColumnEditorBinder.AddParameterColumns(
                LocationManagerGridView,
                binder,
                StartupApplication3.GetProjectParameterData(ResourceSource.Document)
                    .Where(data => data.ShowInLocationBreakdown)
                    .Select(data => data.ParameterName)
                    .Where(name => !excludeFromCustomColumns.Contains(name))
                    .Select(name => RevitExtensions.GetProjectParameter(ResourceSource.Document, name)),
                null,
                null);

            // These names are matched against column FieldName values. A name with no matching
            // column is dropped by WhereNotNull, so listing an absent parameter is harmless.
            string[] readOnlyParameterNames = {
                "ReadOnlyParameter1",
                "ReadOnlyParameter2",
                "ReadOnlyParameter3",
                "ReadOnlyParameter4",
                "ReadOnlyParameter5",
                "ReadOnlyParameter6",
            };
            // The read-only set is the matched parameter columns plus TitleBlockColumn.
            binder.SetReadOnlyColumns(
                null,
                null,
                CollectionHelper.Append(
                    CollectionHelper.WhereNotNull(readOnlyParameterNames.Select(parameterName => LocationManagerGridView.Columns.FirstOrDefault(column => column.FieldName == parameterName))),
                    TitleBlockColumn),
                null,
                null,
                null);

            // Name and id lead the configured column list, followed by the parameter columns in
            // the order AddParameterColumns returned them.
            GridColumn[] fixedColumns = { LocationNameColumn, LocationIdColumn };
            binder.ConfigureColumns(fixedColumns.Concat(parameterColumns), null);

            LocationManagerGridView.OptionsBehavior.AllowAddRows = DefaultBoolean.False;
            LocationManagerGridView.OptionsBehavior.AllowDeleteRows = DefaultBoolean.False;
            // ShowGroupedColumns also decides, in ExportData, whether grouped columns are
            // exported.
            LocationManagerGridView.OptionsView.ShowGroupedColumns = true;
            ColumnEditorBinder.ConfigureBarManager(BarManager);
            // Any empty row list only shows a message; the form still opens with an empty grid.
            if (CollectionHelper.IsNullOrEmpty(LocationAreas))
            {
                Logger.ShowMessage(string.Format(Properties.Resources.NoLocationsFound, "Locations"), null);
            }
            GenerateSheetsButton.ItemClick += GenerateSheets;
            OpenSheetsButton.ItemClick += OpenSheets;
            CreateViewSheetSetButton.ItemClick += CreateViewSheetSet;
            ExportDataButton.ItemClick += ExportData;
            AssignLocationButton.ItemClick += AssignLocations;
            // The Apply button and an OK close (see OnFormClosing) both go through ApplyChanges.
            ConfigurationFormAction.SetApplyAction(ApplyChanges);
            FormClosing += OnFormClosing;
            GenerateSheetsButton.ImageOptions.Image = ImageResources.Image59405;
            OpenSheetsButton.ImageOptions.Image = ImageResources.Image59712;
            CreateViewSheetSetButton.ImageOptions.Image = ImageResources.Image58818;
            ExportDataButton.ImageOptions.Image = ImageResources.Image59013;
            AssignLocationButton.ImageOptions.Image = ImageResources.Image58495;
        }
        #endregion
        #region Methods
        public override bool ShouldValidate => true;
        /// <summary>
        /// The dialog result comes from the location configuration dialog opened for the current
        /// document.
        /// </summary>
        public override DialogResult GetDialogResult()
        {
            return LocationConfigurationCommand.ShowLocationConfiguration(ResourceSource.Document);
        }
        /// <summary>
        /// This reloads Settings from document storage and rebuilds the status choices from
        /// StatusColors. The status names and the binding source both come from that same list, and
        /// RefreshData redraws cells against it.
        /// </summary>
        public override void OnValidationComplete()
        {
            Settings = DocumentStorageExtensions.GetConfiguration<LocationConfigurationData>(ResourceSource.Document);
            StatusComboBox.Items.Clear();
            object[] statusNames = Settings.StatusColors.Select(status => status.Name).ToArray();
            StatusComboBox.Items.AddRange(statusNames);
            StatusBindingSource.DataSource = Settings.StatusColors;
            LocationManagerGridView.RefreshData();
        }
        private void ExportData(object sender, ItemClickEventArgs e)
        {
            // If the save dialog is declined, no worksheet is written.
            if (!SpreadsheetDialogs.SaveSpreadsheetWithDialog(this, string.Format(Properties.Resources.ExportFileNameFormat, Text), out ObjectSession session, out ChildEntry workbook, out LateBoundObject worksheet))
            {
                return;
            }

            // Visible columns are ordered by VisibleIndex and numbered from 1 for spreadsheet
            // columns; for example, visible indexes 0, 2 and 5 map to columns 1, 2 and 3. Grouped
            // columns, whose GroupIndex is not -1, are kept only while ShowGroupedColumns is true.
            Tuple<GridColumn, int>[] visibleColumnsInOrder = LocationManagerGridView.Columns
                .Where(column => column.Visible)
                .Where(column => column.GroupIndex == -1 || LocationManagerGridView.OptionsView.ShowGroupedColumns)
                .OrderBy(column => column.VisibleIndex)
                .Select((column, index) => new Tuple<GridColumn, int>(column, index + 1))
                .ToArray();

            new ProgressTrackerDialog()
                .WithTitle(e.Item.Caption)
                .Run(dialog =>
                {
                    // Row 1 holds the column captions.
                    QueryHelpers.ForEach(visibleColumnsInOrder, pair => worksheet.SetItem(1, pair.Item2, pair.Item1.Caption));
                    int[] rowHandles = ColumnEditorBinder.GetRowHandles(LocationManagerGridView).ToArray();
                    dialog.WithProgress(rowHandles.Length);
                    dialog.Advance(0);
                    // Data starts at spreadsheet row 2. Advance receives that row number, so three
                    // grid rows pass 2, 3 and 4.
                    int row = 2;
                    foreach (int rowHandle in rowHandles)
                    {
                        // Display text is written, not raw values, so exported cells read as the
                        // grid shows them.
                        QueryHelpers.ForEach(visibleColumnsInOrder, pair => worksheet.SetItem(row, pair.Item2, LocationManagerGridView.GetRowCellDisplayText(rowHandle, pair.Item1)));
                        dialog.Advance(row++);
                    }
                });

            worksheet.Text = Text;
            // The workbook is saved in place under its own full name in Open XML workbook format
            // before it is closed.
            workbook.SaveAs(workbook.FullName, SpreadsheetFormats.SaveFormat.OpenXmlWorkbook, "");
            SpreadsheetDialogs.CloseSpreadsheet(session, workbook, true);
        }
        private void AssignLocations(object sender, ItemClickEventArgs e)
        {
            // This acts on the selected rows. With none selected, it shows a message and stops.
            IEnumerable<LocationAreaData> selectedLocations = ColumnEditorBinder.GetSelectedRows<LocationAreaData>(LocationManagerGridView);
            if (CollectionHelper.IsNullOrEmpty(selectedLocations))
            {
                Logger.ShowMessage(Properties.Resources.NoLocationsSelected, AssignLocationButton.Caption);
                return;
            }

            // The success message appears only when the command returns Result.Succeeded; other
            // results are silent here.
            if (AssignLocationCommand.AssignLocations(ResourceSource.Document, null, SelectionScope.ExistingLocations, selectedLocations.Select(data => data.LocationData).ToArray()) == Result.Succeeded)
            {
                Logger.ShowMessage(string.Format(Properties.Resources.LocationsAssigned, Text), AssignLocationButton.Caption);
            }
        }
        private void GenerateSheets(object sender, ItemClickEventArgs e)
        {
            SheetCreator2 generator = new SheetCreator2();
            LocationAreaData[] locations = ColumnEditorBinder.GetSelectedRows<LocationAreaData>(LocationManagerGridView).ToArray();
            // The names of the selected rows that have no title block are collected for the
            // conflict prompt.
            HashSet<string> locationsWithoutTitleBlock = CollectionHelper.ToHashSet(
                locations.Where(location => StringExtensions.IsNullOrEmpty(location.TitleBlock)).Select(location => location.LocationName));

            ViewNameConflictOptions conflictOption = Settings.ViewNameConflictStrategy;
            string message;
            // Each strategy picks a prompt text. Cancel and any unlisted value give an empty
            // message, which skips the confirmation at 639.
            switch (conflictOption)
            {
                case ViewNameConflictOptions.OverrideExisting:
                    message = Properties.Resources.OverwriteConflictMessage;
                    break;
                case ViewNameConflictOptions.DoNotCreateNew:
                    message = Properties.Resources.SkipConflictMessage;
                    break;
                case ViewNameConflictOptions.RenameExistingWithSuffix:
                    message = Properties.Resources.RenameConflictMessage;
                    break;
                default:
                    message = "";
                    break;
            }

            // The prompts run only when some row lacks a title block. Under Cancel, the empty
            // message skips the confirmation, and the cancel notice then lists those names and
            // stops.
            if (locationsWithoutTitleBlock.Any())
            {
                if (!StringExtensions.IsNullOrEmpty(message))
                {
                    if (!Logger.Confirm(string.Format(message, Environment.NewLine, QueryHelpers.JoinStrings(locationsWithoutTitleBlock, Environment.NewLine)), Properties.Resources.GenerateSheetsCaption))
                    {
                        return;
                    }
                }
                if (Settings.ViewNameConflictStrategy == ViewNameConflictOptions.Cancel)
                {
                    Logger.ShowMessage(string.Format(Properties.Resources.GenerateSheetsCancelled, Environment.NewLine, QueryHelpers.JoinStrings(locationsWithoutTitleBlock, Environment.NewLine)), null);
                    return;
                }
            }

            // The selector returns one getter for the title block and one for its type. If it
            // returns false, no sheets are made.
            if (!TitleBlockSelector.TrySelect(locations, this, e.Item.Caption, true, out Func<LocationAreaData, string> getTitleBlock, out Func<LocationAreaData, string> getTitleBlockType))
            {
                return;
            }

            new ProgressTrackerDialog()
                .WithTitle(e.Item.Caption)
                .WithProgress(locations.Length)
                .Run(dialog =>
                {
                    // The remembered choice of the name conflict dialog is reset once per run,
                    // before the loop.
                    NameConflictDialog.ResetLastSelectedOption();
                    int progress = 0;
                    foreach (LocationAreaData location in locations)
                    {
                        dialog.Advance(progress++, location.LocationName);
                        // The chosen title block and type are written back to the row, so the grid
                        // shows what each sheet used.
                        location.TitleBlock = getTitleBlock(location);
                        location.TitleBlockType = getTitleBlockType(location);
                        generator.Configure(ResourceSource.Document, location.TitleBlock, location.TitleBlockType);
                        generator.TryPrepare();
                        // The scope box is found by name in the shared lookup. A blank or unknown
                        // name passes null. The new sheet is stored on the row, where OpenSheets
                        // and CreateViewSheetSet read it.
                        location.ViewSheet = generator.CreateSheet(location.LocationData, CollectionHelper.GetValueOrDefault(ScopeBoxesLookup, location.ScopeBoxName, null));
                    }
                });
        }
        private void OpenSheets(object sender, ItemClickEventArgs e)
        {
            LocationAreaData[] locations = ColumnEditorBinder.GetSelectedRows<LocationAreaData>(LocationManagerGridView).ToArray();
            // Rows without a generated sheet are dropped before activation.
            ViewSheet[] viewSheets = CollectionHelper.WhereNotNull(locations.Select(location => location.ViewSheet)).ToArray();

            if (RevitExtensions2.ActivateSheets(new UIDocument(ResourceSource.Document), viewSheets))
            {
                // After a successful activation, any difference in count means some selected rows
                // had no sheet, and a message names the title block column.
                if (locations.Length != viewSheets.Length)
                {
                    Logger.ShowMessage(string.Format(Properties.Resources.SheetsNotFound, TitleBlockColumn.Caption), null);
                }
            }
        }
        private void CreateViewSheetSet(object sender, ItemClickEventArgs e)
        {
            LocationAreaData[] locations = ColumnEditorBinder.GetSelectedRows<LocationAreaData>(LocationManagerGridView).ToArray();
            if (CollectionHelper.IsNullOrEmpty(locations)) { return; }

            SheetSetPrinter exporter = new SheetSetPrinter(ResourceSource.Document, IconResource);
            string path = Properties.Settings.Default.ViewSheetSetPath;

            // PrintSheets receives the last saved path by reference. The setting is updated only
            // when printing reports success.
            if (exporter.PrintSheets(this, locations.Select(location => location.ViewSheet), ref path))
            {
                Properties.Settings.Default.ViewSheetSetPath = path;
            }
        }
        private void ApplyChanges()
        {
            // Only rows with an active change tracker are written. With none, no transaction is
            // opened.
            LocationAreaData[] modifiedData = LocationAreas.Where(data => ChangeTrackerGridExtensions.IsTrackerActive(data)).ToArray();
            if (CollectionHelper.IsNullOrEmpty(modifiedData)) { return; }

            int progressCount = 0;
            new ProgressTrackerDialog()
                .WithOwner(this)
                .WithTitle(Properties.Resources.ApplyingLocationChanges)
                .WithProgress(modifiedData.Length)
                .Run(dialog =>
                {
                    // All rows are written in one transaction, and each row receives the id lookup
                    // when applying its parameters. RefreshDataSource then runs after the
                    // transaction so the grid rereads the rows.
                    RevitExtensions.RunInTransaction(ResourceSource.Document, "Update Locations", () =>
                    {
                        foreach (LocationAreaData data in modifiedData)
                        {
                            dialog.Advance(progressCount++, data.LocationName);
                            data.ApplyParameters(LorbenixLocationLookup);
                        }
                    });
                    LocationBreakdownGridControl.RefreshDataSource();
                });
        }
        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            // An OK close applies pending changes without asking.
            if (DialogResult == DialogResult.OK)
            {
                ApplyChanges();
                return;
            }
            // Any other close is cancelled only when some row has an active tracker and
            // ConfirmDiscardChanges returns false.
            e.Cancel = LocationAreas.Any(data => ChangeTrackerGridExtensions.IsTrackerActive(data)) && !Logger.ConfirmDiscardChanges(null, null);
        }
        #endregion
        #region Fields
        /// <summary>
        /// Static, so it is shared by every instance; GenerateSheets reads whichever lookup the
        /// latest constructor built.
        /// </summary>
        internal static Dictionary<string, Element> ScopeBoxesLookup { get; private set; } = new Dictionary<string, Element>();
        private BindingList<LocationAreaData> LocationAreas { get; }
        private LocationConfigurationData Settings { get; set; }
        private Stream IconResource { get; }
        /// <summary>
        /// Maps ids to names, with "" mapped to null. It feeds the lookup editor and is passed to
        /// ApplyParameters.
        /// </summary>
        private Dictionary<string, string> LorbenixLocationLookup { get; }
        #endregion
    }
}
