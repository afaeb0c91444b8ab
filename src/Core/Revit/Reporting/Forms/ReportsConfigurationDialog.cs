/*
 * Edits a list of report definitions in a DevExpress grid and lets the user run them, open them in
 * the designer, create new ones, and export or import them as JSON. The Reports binding list is
 * the one store for these definitions: the Configuration property fills it and copies it back out,
 * the grid shows it, and the run and export handlers read its selected rows while import appends
 * to it. PopulateEditors loads the active document's export profile names and table names into the
 * grid's editors. The Issues column is computed from those same editor lists, so it only gives
 * meaningful results after PopulateEditors has run, and it must be refreshed whenever the profiles
 * or tables change. Validators are attached in the constructor, while the grid binding, the
 * remaining event hooks and the first editor fill happen in Load.
 */
#region Namespaces

using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using alleBex.Core.Revit.Integration;

#endregion

namespace alleBex.Core.Revit.Reporting.Forms
{
    internal partial class ReportsConfigurationDialog : BaseDialogForm, ConfigurationFormModel<ReportsConfigurationData>, ICommandItem
    {
        private System.ComponentModel.IContainer components;
        private alleBex.Core.Revit.UI.ConfigurationFormAction ConfigurationFormAction;
        private DevExpress.XtraGrid.GridControl ReportsGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView ReportsGridView;
        private DevExpress.XtraGrid.Columns.GridColumn ProfileGridColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ProfilesRepositoryItemComboBoxEdit;
        private DevExpress.XtraGrid.Columns.GridColumn ReportPathGridColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit ReportPathRepositoryItemButtonEdit;
        private DevExpress.XtraBars.BarManager BarManager;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarButtonItem ExportBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem ImportBarButtonItem;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem OpenDesignerBarButtonItem;
        private DevExpress.XtraEditors.GroupControl DefaultFolderGroupControl;
        private DevExpress.XtraEditors.SimpleButton DefaultFolderBrowseButton;
        private DevExpress.XtraEditors.TextEdit DefaultFolderTextEdit;
        private DevExpress.XtraGrid.Columns.GridColumn NameGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn DescriptionGridColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit DescriptionRepositoryItemMemoExEdit;
        private DevExpress.XtraBars.BarButtonItem RunReportBarButtonItem;
        private DevExpress.XtraGrid.Columns.GridColumn IssuesGridColumn;
        private DevExpress.XtraBars.BarButtonItem NewReportBarButtonItem;
        private DevExpress.XtraEditors.LabelControl AbortLoopLabelControl;
        private DevExpress.XtraGrid.Columns.GridColumn AdditionalProfilesGridColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit AdditionalProfilesRepositoryItemCheckedComboBoxEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit DataTablesRepositoryItemCheckedComboBoxEdit;
        private DevExpress.XtraGrid.Columns.GridColumn DataTablesGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn GroupGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn SubGroupGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn ParameterPromptGridColumn;

        /// <summary>
        /// Rows of the grid; Configuration replaces its contents, import appends to it, and run or
        /// export read the selected entries from it.
        /// </summary>
        private readonly BindingList<ReportItem> Reports = new BindingList<ReportItem>();

        public ReportsConfigurationDialog()
        {
            InitializeComponent();

            // The data-tables column takes its caption from the command that configures tables, so
            // both show the same name.
            DataTablesGridColumn.Caption = new ConfigureTablesCommand().InternalName;
            // Both checked combos use ',' so that the text produced by the Get*Text methods, for
            // example ["A","B"] giving "A,B", uses the separator the matching Set*Values methods
            // split on.
            AdditionalProfilesRepositoryItemCheckedComboBoxEdit.SeparatorChar = ',';
            DataTablesRepositoryItemCheckedComboBoxEdit.SeparatorChar = AdditionalProfilesRepositoryItemCheckedComboBoxEdit.SeparatorChar;

            //default folder
            FormBinder.For(this).AddControlValidator<TextEdit>(DefaultFolderTextEdit, null).RequireText(DefaultFolderGroupControl.Text);

            //grid
            FormBinder.For(this).AddGridValidator<ReportItem>(ReportsGridView, null);

            //set validation rules
            FormBinder.For(this).AddRule(() => Configuration.BuildReportNameFilter());
        }

        /// <summary>
        /// Binding happens here rather than in the constructor, so the grid is attached to Reports
        /// only once the form loads.
        /// </summary>
        private void ReportsConfigurationDialog_Load(object sender, EventArgs e)
        {
            //connect grid to binding list
            ReportsGrid.DataSource = Reports;
            // The additional-profiles and data-tables columns show joined text and write parsed
            // arrays back to the item; the Issues setter discards input, so that column only
            // displays the computed problem text.
            GridBinder.Bind<ReportItem>(ReportsGridView)
                .WithColumn(NameGridColumn, report => report.Name)
                .WithColumn(DescriptionGridColumn, report => report.DescriptionDisplay)
                .WithColumn(GroupGridColumn, report => report.Group)
                .WithColumn(SubGroupGridColumn, report => report.SubGroup)
                .WithColumn(ProfileGridColumn, report => report.ProfileName)
                .WithColumn(ParameterPromptGridColumn, report => report.ShowParameterPrompt)
                .BindProperty(AdditionalProfilesGridColumn, report => GetProfileText(report), (report, text) => SetProfileValues(report, text))
                .BindProperty(DataTablesGridColumn, report => GetDataTablesText(report), (report, text) => SetDataTablesValues(report, text))
                .WithColumn(ReportPathGridColumn, report => report.ReportFilePath)
                .BindProperty(IssuesGridColumn, report => GetReportIssuesText(report), (report, text) => { })
                .ConfigureView()
                .WithDimReadOnlyColumns();

            //grid events
            ReportPathRepositoryItemButtonEdit.ButtonPressed += ReportPathRepositoryItemButtonEdit_ButtonPressed;
            // Export and Import are wired in InitializeComponent, so they must not be attached
            // here as well or each click would run twice.
            RunReportBarButtonItem.ItemClick += RunReportBarButtonItem_ItemClick;
            OpenDesignerBarButtonItem.ItemClick += OpenDesignerBarButtonItem_ItemClick;
            NewReportBarButtonItem.ItemClick += NewReportBarButtonItem_ItemClick;

            //images
            RunReportBarButtonItem.ImageOptions.Image = ImageResources.Image59937;
            OpenDesignerBarButtonItem.ImageOptions.Image = ImageResources.Image59863;
            NewReportBarButtonItem.ImageOptions.Image = ImageResources.Image59900;
            ExportBarButtonItem.ImageOptions.Image = ImageResources.Image58992;
            ImportBarButtonItem.ImageOptions.Image = ImageResources.Image59523;
            // Editor lists are filled last, after the columns are bound, so the first Issues
            // evaluation sees the document's profiles and tables.
            ColumnEditorBinder.ConfigureBarManager(BarManager);

            PopulateEditors();
        }

        #region BaseDialogForm overrides

        /// <summary>
        /// Always true, so accepting the dialog is never blocked from here.
        /// </summary>
        public override bool CanAccept
        {
            get => true;
        }

        /// <summary>
        /// Opens the data-profiles configuration for the active document and returns that dialog's
        /// result; PopulateEditors can then pick up changed profile names.
        /// </summary>
        public override DialogResult ShowDataProfilesDialog()
        {
            return DocumentStorageExtensions.ShowConfigurationForm<DataProfilesConfigurationData>(ResourceSource.ActiveDocument);
        }

        /// <summary>
        /// The same export-profile list feeds both the single-profile combo and the
        /// additional-profiles checked combo, so GetReportIssuesText validates both columns against
        /// one list.
        /// </summary>
        public override void PopulateEditors()
        {
            var profiles = ResourceSource.ActiveDocument.GetProfileNames(ProfileDirection.Export, null);

            ProfilesRepositoryItemComboBoxEdit.Items.Clear();
            ProfilesRepositoryItemComboBoxEdit.Items.AddRange(profiles);

            AdditionalProfilesRepositoryItemCheckedComboBoxEdit.Items.Clear();
            AdditionalProfilesRepositoryItemCheckedComboBoxEdit.Items.AddRange(profiles);

            DataTablesRepositoryItemCheckedComboBoxEdit.Items.Clear();
            DataTablesRepositoryItemCheckedComboBoxEdit.Items.AddRange(ResourceSource.ActiveDocument.GetTableNames());

            // Re-evaluates the bound columns so the Issues text reflects the newly loaded profile
            // and table names.
            ReportsGridView.RefreshData();
        }

        #endregion

        #region ConfigurationFormModel<ReportsConfigurationData> implementation

        public ReportsConfigurationData Configuration
        {
            // Builds a new object on every read, with an array snapshot of Reports; later grid
            // edits do not change a value that was returned earlier.
            get
            {
                var schedules = new ReportsConfigurationData();

                schedules.DefaultFolderPath = DefaultFolderTextEdit.Text;
                schedules.Reports = Reports.ToArray();

                return schedules;
            }
            // value must not be null, since DefaultFolderPath is read from it before anything
            // else.
            set
            {
                DefaultFolderTextEdit.Text = value.DefaultFolderPath;
                // Clearing first makes this a replacement, unlike import, which adds to the
                // existing rows.
                Reports.Clear();
                CollectionHelper.AddRange(Reports, value.Reports);
            }
        }

        /// <summary>
        /// Title, IconResource and HelpLink each create a new ReportsCommand on every read and
        /// return one of its properties.
        /// </summary>
        public string Title
        {
            get => new ReportsCommand().InternalName;
        }

        public Stream IconResource
        {
            get => new ReportsCommand().IconResource;
        }

        public string HelpLink
        {
            get => new ReportsCommand().HelpTopic;
        }

        public Action SaveToRevit { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Rebuilds the displayed strings of the current rows without reloading the editor lists.
        /// </summary>
        public void Execute()
        {
            ReportsGridView.RefreshTrackers(Reports); // refreshes report string values
        }

        #endregion

        #region Implementation

        /// <summary>
        /// Disposes the designer container, which owns BarManager, before the base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Reads the names back from the profile combo, so the result is empty until
        /// PopulateEditors has filled it.
        /// </summary>
        private string[] GetProfiles()
        {
            return ProfilesRepositoryItemComboBoxEdit.Items.Cast<string>()
                .ToArray();
        }

        /// <summary>
        /// Joins with the checked combo's separator; an item with no additional profiles yields an
        /// empty string.
        /// </summary>
        private string GetProfileText(ReportItem report)
        {
            var separator = AdditionalProfilesRepositoryItemCheckedComboBoxEdit.SeparatorChar;
            return string.Join(separator.ToString(), report.AdditionalProfileNames);
        }

        /// <summary>
        /// The typed text is split with the same editor's separator and stored as a new array on
        /// the item.
        /// </summary>
        private void SetProfileValues(ReportItem report, string text)
        {
            report.AdditionalProfileNames = ColumnEditorBinder.SplitValues(AdditionalProfilesRepositoryItemCheckedComboBoxEdit, text).ToArray();
        }

        private string GetDataTablesText(ReportItem report)
        {
            var separator = DataTablesRepositoryItemCheckedComboBoxEdit.SeparatorChar;
            return string.Join(separator.ToString(), report.DataTableNames);
        }

        private void SetDataTablesValues(ReportItem report, string text)
        {
            report.DataTableNames = ColumnEditorBinder.SplitValues(DataTablesRepositoryItemCheckedComboBoxEdit, text).ToArray();
        }

        /// <summary>
        /// Checks run in a fixed order and only the first failure is reported; for example, a row
        /// whose profile and file are both missing shows only the profile message. An empty string
        /// means the row has no problems.
        /// </summary>
        private string GetReportIssuesText(ReportItem report)
        {
            var profiles = GetProfiles();
            // A name passes when at least one known profile matches it through ContainsInvariant,
            // which is not necessarily an exact-equality test.
            if (profiles.None(profile => profile.ContainsInvariant(report.ProfileName)))
                return string.Format("{0} is missing.", ProfileGridColumn.Caption);
            if (report.AdditionalProfileNames.Any(profileName => profiles.None(profile => profile.ContainsInvariant(profileName))))
                return string.Format("{0} contains invalid entries.", AdditionalProfilesGridColumn.Caption);
            // Each listed table is checked separately, so a single unknown name flags the whole
            // cell.
            if (report.DataTableNames.Any(tableName => IsUnknownDataTable(tableName)))
                return string.Format("{0} contains invalid entries.", DataTablesGridColumn.Caption);
            if (!report.ReportFileExists)
                return string.Format("{0} is missing.", ReportPathGridColumn.Caption);
            return "";
        }

        /// <summary>
        /// Compares against the display text of each checked-combo item, because those items hold
        /// the table names that PopulateEditors added.
        /// </summary>
        private bool IsUnknownDataTable(string tableName)
        {
            return DataTablesRepositoryItemCheckedComboBoxEdit.Items.Cast<CheckedListBoxItem>()
                .None(item => item.ToString().ContainsInvariant(tableName));
        }

        /// <summary>
        /// The dialog opens at the current folder text, and the text changes only when the user
        /// confirms with OK.
        /// </summary>
        private void DefaultFolderBrowseButton_Click(object sender, EventArgs e)
        {
            var folderBrowserDialog = new XtraFolderBrowserDialog();
            folderBrowserDialog.Description = DefaultFolderGroupControl.Text;
            folderBrowserDialog.SelectedPath = DefaultFolderTextEdit.Text;
            using (var dialog = ColumnEditorBinder.ConfigureDialog(folderBrowserDialog, DefaultFolderGroupControl.Text, null))
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                    DefaultFolderTextEdit.Text = dialog.SelectedPath;
            }
        }

        /// <summary>
        /// sender is the in-place editor of the active cell, so writing its Text sets the value
        /// that the grid then posts to the row's path column.
        /// </summary>
        private void ReportPathRepositoryItemButtonEdit_ButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            var textEdit = (ButtonEdit) sender;
            var openFileDialog = new XtraOpenFileDialog();
            openFileDialog.FileName = textEdit.Text;
            using (var dialog = ColumnEditorBinder.ConfigureDialog(openFileDialog, ReportPathGridColumn.Caption, ReportFilesFilter()))
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // A chosen file with the wrong extension causes a warning from
                    // IsValidReportPath and leaves the cell unchanged.
                    if (IsValidReportPath(dialog.FileName))
                        textEdit.Text = dialog.FileName;
                }
            }
        }

        /// <summary>
        /// Shared by Run and Open Designer; openDesigner is passed through to GenerateReport for
        /// each selected report.
        /// </summary>
        private void RunReports(BarButtonItem button, bool openDesigner)
        {
            // Closes the active cell editor first so that a pending edit is included before the
            // selection is read.
            ReportsGridView.CloseEditor();
            var reportsToRun = ColumnEditorBinder.GetSelectedItems<ReportItem>(ReportsGridView).ToArray();
            if (reportsToRun.None())
            {
                Logger.Warning("There are currently no reports configured.", button.Caption);
                return;
            }
            var multipleReports = reportsToRun.Length > 1;
            if (!openDesigner)
            {
                // The abort hint appears only when more than one report is queued; DoEvents lets
                // the label paint before the blocking loop starts on the UI thread.
                AbortLoopLabelControl.Visible = multipleReports;
                Application.DoEvents();
            }
            else if (multipleReports)
            {
                // The designer mode accepts exactly one row and stops before any report is
                // touched.
                Logger.Information("Select a single report to open in the report designer.", button.Caption);
                return;
            }
            foreach (var report in reportsToRun)
            {
                // Checked before each report, so holding the modifier key stops the batch between
                // reports, never in the middle of one.
                if (ColumnEditorBinder.IsModifierKeyPressed(null)) break;
                //
                try
                {
                    // A failure is logged and the loop moves on to the next report instead of
                    // stopping.
                    report.GenerateReport(openDesigner);
                }
                catch (Exception ex)
                {
                    Logger.Instance?.Warning("Report configuration failed for " + report.Name);
                    Logger.Instance?.Warning(ex);
                    Logger.Warning(report.Name + ": " + ex.Message, button.Caption);
                }
            }
            // The hint is hidden again whether the loop completed, was aborted or had failures.
            AbortLoopLabelControl.Visible = false;
        }

        private void RunReportBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            RunReports((BarButtonItem) e.Item, false);
        }

        private void OpenDesignerBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            RunReports((BarButtonItem) e.Item, true);
        }

        private void NewReportBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The default folder is needed because it becomes the initial directory of the save
            // dialog.
            if (DefaultFolderTextEdit.Text.IsNullOrEmpty())
            {
                Logger.Information(string.Format("The {0} must be populated to create or open reports.", DefaultFolderGroupControl.Text), null);
                return;
            }
            var profiles = GetProfiles();
            //profiles
            var profileName = ColumnEditorBinder.ShowChoiceByKey(profiles.ToDictionary(key => key, value => value)
                , this
                , IconResource
                , Text
                , string.Format("Select the {0} for the new report.", ProfileGridColumn.Caption)
                , NewReportBarButtonItem.Caption
                , "", ""
            );
            if (profileName.IsNullOrEmpty()) return;
            //
            try
            {
                var saveFileDialog = new XtraSaveFileDialog();
                saveFileDialog.InitialDirectory = DefaultFolderTextEdit.Text;
                // Suggests a file named after the profile in the default folder; for example,
                // profile P and folder D propose D\P.repx.
                saveFileDialog.FileName = Path.Combine(DefaultFolderTextEdit.Text, profileName + ".repx");
                using (var dialog = ColumnEditorBinder.ConfigureDialog(saveFileDialog, NewReportBarButtonItem.Caption, ReportFilesFilter()))
                {
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        if (IsValidReportPath(dialog.FileName))
                        {
                            // An existing file at the chosen path is deleted before
                            // GenerateReport(true) opens the designer for the new item.
                            if (File.Exists(dialog.FileName))
                                File.Delete(dialog.FileName);
                            var item = new ReportItem();
                            item.ProfileName = profileName;
                            item.ReportFilePath = dialog.FileName;
                            item.GenerateReport(true);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in the dialog, the delete or the generation step is reported as a
                // warning instead of propagating.
                Logger.Warning(ex.Message, null);
            }
        }

        /// <summary>
        /// A report path is usable when it names a report template file.
        /// </summary>
        private bool IsValidReportPath(string path)
        {
            // Only the extension of the path is tested, and the test uses ContainsInvariant
            // against ReportItem.ReportFileExtension; a failed test logs a warning naming the path
            // and returns false.
            if (StringExtensions.ContainsInvariant(Path.GetExtension(path), ReportItem.ReportFileExtension))
                return true;
            Logger.Warning(string.Format("The report template must be a {0} file:\n\t{1}", ReportItem.ReportFileExtension, path), ReportPathGridColumn.Caption);
            return false;
        }

        private static string ReportFilesFilter()
        {
            // Produces the dialog filter "Report Files (*.repx)|*.repx".
            return string.Format("{0} (*{1})|*{1}", "Report Files", ".repx");
        }

        private string ReportItemsFilesFilter()
        {
            // The label is the form's current Text and the pattern is *.json, the format used by
            // both export and import.
            return string.Format("{0} (*{1})|*{1}", Text, ".json");
        }

        private void ExportBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Closes the active cell editor so that an in-progress edit is part of the exported
            // data.
            ReportsGridView.CloseEditor(); // make sure nothing changed
            var reportsToExport = ColumnEditorBinder.GetSelectedItems<ReportItem>(ReportsGridView).ToArray();
            // Only the selected rows are written; with none selected the handler warns and opens
            // no dialog.
            if (reportsToExport.None())
            {
                Logger.Warning("There are currently no reports configured.", ExportBarButtonItem.Caption);
                return;
            }
            using (var saveFileDialog = ColumnEditorBinder.ConfigureDialog(new XtraSaveFileDialog(), ExportBarButtonItem.Caption, ReportItemsFilesFilter()))
            {
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    JsonHelper.SaveToFile(reportsToExport, saveFileDialog.FileName);
            }
        }

        private void ImportBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Unlike the other file dialogs here, this one is shown with the form as its owner.
            using (var openFileDialog = ColumnEditorBinder.ConfigureDialog(new XtraOpenFileDialog(), ImportBarButtonItem.Caption, ReportItemsFilesFilter()))
            {
                if (openFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    try
                    {
                        // Loaded items are added after the existing rows, without replacing them
                        // or checking for duplicates; a read or parse error is shown as a warning
                        // and leaves Reports unchanged.
                        CollectionHelper.AddRange(Reports, JsonHelper.LoadFromFile<ReportItem[]>(openFileDialog.FileName, false, false));
                    }
                    catch (Exception ex)
                    {
                        Logger.Warning(string.Format("{0} failed.\n{1}", ImportBarButtonItem.Caption, ex.Message), ImportBarButtonItem.Caption);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the form's controls: the five bar items have Ids 0 to 4, matching MaxItemId 5,
        /// and only Export, Import, the folder Browse button and Load are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportsConfigurationDialog));
            this.ConfigurationFormAction = new alleBex.Core.Revit.UI.ConfigurationFormAction();
            this.ReportsGrid = new DevExpress.XtraGrid.GridControl();
            this.ReportsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.NameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.DescriptionGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.DescriptionRepositoryItemMemoExEdit = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.ProfileGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ProfilesRepositoryItemComboBoxEdit = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.AdditionalProfilesGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.AdditionalProfilesRepositoryItemCheckedComboBoxEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit();
            this.DataTablesGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.DataTablesRepositoryItemCheckedComboBoxEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit();
            this.ReportPathGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ReportPathRepositoryItemButtonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.IssuesGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GroupGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.SubGroupGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.BarManager = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.RunReportBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.ExportBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.ImportBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.NewReportBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.OpenDesignerBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.DefaultFolderGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.DefaultFolderBrowseButton = new DevExpress.XtraEditors.SimpleButton();
            this.DefaultFolderTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.AbortLoopLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.ParameterPromptGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.ReportsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReportsGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DescriptionRepositoryItemMemoExEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProfilesRepositoryItemComboBoxEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AdditionalProfilesRepositoryItemCheckedComboBoxEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataTablesRepositoryItemCheckedComboBoxEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReportPathRepositoryItemButtonEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DefaultFolderGroupControl)).BeginInit();
            this.DefaultFolderGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DefaultFolderTextEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ConfigurationFormAction
            // 
            resources.ApplyResources(this.ConfigurationFormAction, "ConfigurationFormAction");
            this.ConfigurationFormAction.Name = "ConfigurationFormAction";
            // 
            // ReportsGrid
            // 
            resources.ApplyResources(this.ReportsGrid, "ReportsGrid");
            this.ReportsGrid.MainView = this.ReportsGridView;
            this.ReportsGrid.Name = "ReportsGrid";
            this.ReportsGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ProfilesRepositoryItemComboBoxEdit,
            this.ReportPathRepositoryItemButtonEdit,
            this.DescriptionRepositoryItemMemoExEdit,
            this.AdditionalProfilesRepositoryItemCheckedComboBoxEdit,
            this.DataTablesRepositoryItemCheckedComboBoxEdit});
            this.ReportsGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ReportsGridView});
            // 
            // ReportsGridView
            // 
            this.ReportsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.NameGridColumn,
            this.DescriptionGridColumn,
            this.ProfileGridColumn,
            this.AdditionalProfilesGridColumn,
            this.DataTablesGridColumn,
            this.ReportPathGridColumn,
            this.IssuesGridColumn,
            this.GroupGridColumn,
            this.SubGroupGridColumn,
            this.ParameterPromptGridColumn});
            this.ReportsGridView.GridControl = this.ReportsGrid;
            this.ReportsGridView.Name = "ReportsGridView";
            this.ReportsGridView.OptionsView.ShowGroupPanel = false;
            // 
            // NameGridColumn
            // 
            resources.ApplyResources(this.NameGridColumn, "NameGridColumn");
            this.NameGridColumn.Name = "NameGridColumn";
            // 
            // DescriptionGridColumn
            // 
            resources.ApplyResources(this.DescriptionGridColumn, "DescriptionGridColumn");
            this.DescriptionGridColumn.ColumnEdit = this.DescriptionRepositoryItemMemoExEdit;
            this.DescriptionGridColumn.Name = "DescriptionGridColumn";
            // 
            // DescriptionRepositoryItemMemoExEdit
            // 
            resources.ApplyResources(this.DescriptionRepositoryItemMemoExEdit, "DescriptionRepositoryItemMemoExEdit");
            this.DescriptionRepositoryItemMemoExEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("DescriptionRepositoryItemMemoExEdit.Buttons"))))});
            this.DescriptionRepositoryItemMemoExEdit.Name = "DescriptionRepositoryItemMemoExEdit";
            this.DescriptionRepositoryItemMemoExEdit.ShowIcon = false;
            // 
            // ProfileGridColumn
            // 
            resources.ApplyResources(this.ProfileGridColumn, "ProfileGridColumn");
            this.ProfileGridColumn.ColumnEdit = this.ProfilesRepositoryItemComboBoxEdit;
            this.ProfileGridColumn.Name = "ProfileGridColumn";
            // 
            // ProfilesRepositoryItemComboBoxEdit
            // 
            resources.ApplyResources(this.ProfilesRepositoryItemComboBoxEdit, "ProfilesRepositoryItemComboBoxEdit");
            this.ProfilesRepositoryItemComboBoxEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ProfilesRepositoryItemComboBoxEdit.Buttons"))))});
            this.ProfilesRepositoryItemComboBoxEdit.Name = "ProfilesRepositoryItemComboBoxEdit";
            // 
            // AdditionalProfilesGridColumn
            // 
            resources.ApplyResources(this.AdditionalProfilesGridColumn, "AdditionalProfilesGridColumn");
            this.AdditionalProfilesGridColumn.ColumnEdit = this.AdditionalProfilesRepositoryItemCheckedComboBoxEdit;
            this.AdditionalProfilesGridColumn.Name = "AdditionalProfilesGridColumn";
            // 
            // AdditionalProfilesRepositoryItemCheckedComboBoxEdit
            // 
            resources.ApplyResources(this.AdditionalProfilesRepositoryItemCheckedComboBoxEdit, "AdditionalProfilesRepositoryItemCheckedComboBoxEdit");
            this.AdditionalProfilesRepositoryItemCheckedComboBoxEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("AdditionalProfilesRepositoryItemCheckedComboBoxEdit.Buttons"))))});
            this.AdditionalProfilesRepositoryItemCheckedComboBoxEdit.Name = "AdditionalProfilesRepositoryItemCheckedComboBoxEdit";
            // 
            // DataTablesGridColumn
            // 
            resources.ApplyResources(this.DataTablesGridColumn, "DataTablesGridColumn");
            this.DataTablesGridColumn.ColumnEdit = this.DataTablesRepositoryItemCheckedComboBoxEdit;
            this.DataTablesGridColumn.Name = "DataTablesGridColumn";
            // 
            // DataTablesRepositoryItemCheckedComboBoxEdit
            // 
            resources.ApplyResources(this.DataTablesRepositoryItemCheckedComboBoxEdit, "DataTablesRepositoryItemCheckedComboBoxEdit");
            this.DataTablesRepositoryItemCheckedComboBoxEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("DataTablesRepositoryItemCheckedComboBoxEdit.Buttons"))))});
            this.DataTablesRepositoryItemCheckedComboBoxEdit.Name = "DataTablesRepositoryItemCheckedComboBoxEdit";
            // 
            // ReportPathGridColumn
            // 
            resources.ApplyResources(this.ReportPathGridColumn, "ReportPathGridColumn");
            this.ReportPathGridColumn.ColumnEdit = this.ReportPathRepositoryItemButtonEdit;
            this.ReportPathGridColumn.Name = "ReportPathGridColumn";
            // 
            // ReportPathRepositoryItemButtonEdit
            // 
            resources.ApplyResources(this.ReportPathRepositoryItemButtonEdit, "ReportPathRepositoryItemButtonEdit");
            this.ReportPathRepositoryItemButtonEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ReportPathRepositoryItemButtonEdit.Name = "ReportPathRepositoryItemButtonEdit";
            // 
            // IssuesGridColumn
            // 
            resources.ApplyResources(this.IssuesGridColumn, "IssuesGridColumn");
            this.IssuesGridColumn.Name = "IssuesGridColumn";
            // 
            // GroupGridColumn
            // 
            resources.ApplyResources(this.GroupGridColumn, "GroupGridColumn");
            this.GroupGridColumn.Name = "GroupGridColumn";
            // 
            // SubGroupGridColumn
            // 
            resources.ApplyResources(this.SubGroupGridColumn, "SubGroupGridColumn");
            this.SubGroupGridColumn.Name = "SubGroupGridColumn";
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
            this.ExportBarButtonItem,
            this.ImportBarButtonItem,
            this.OpenDesignerBarButtonItem,
            this.RunReportBarButtonItem,
            this.NewReportBarButtonItem});
            this.BarManager.MainMenu = this.bar2;
            this.BarManager.MaxItemId = 5;
            // 
            // bar2
            // 
            this.bar2.BarName = "Tools";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.RunReportBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.ExportBarButtonItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.ImportBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.NewReportBarButtonItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.OpenDesignerBarButtonItem)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DrawDragBorder = false;
            resources.ApplyResources(this.bar2, "bar2");
            // 
            // RunReportBarButtonItem
            // 
            resources.ApplyResources(this.RunReportBarButtonItem, "RunReportBarButtonItem");
            this.RunReportBarButtonItem.Id = 3;
            this.RunReportBarButtonItem.Name = "RunReportBarButtonItem";
            // 
            // ExportBarButtonItem
            // 
            resources.ApplyResources(this.ExportBarButtonItem, "ExportBarButtonItem");
            this.ExportBarButtonItem.Id = 0;
            this.ExportBarButtonItem.Name = "ExportBarButtonItem";
            this.ExportBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportBarButtonItem_ItemClick);
            // 
            // ImportBarButtonItem
            // 
            resources.ApplyResources(this.ImportBarButtonItem, "ImportBarButtonItem");
            this.ImportBarButtonItem.Id = 1;
            this.ImportBarButtonItem.Name = "ImportBarButtonItem";
            this.ImportBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ImportBarButtonItem_ItemClick);
            // 
            // NewReportBarButtonItem
            // 
            resources.ApplyResources(this.NewReportBarButtonItem, "NewReportBarButtonItem");
            this.NewReportBarButtonItem.Id = 4;
            this.NewReportBarButtonItem.Name = "NewReportBarButtonItem";
            // 
            // OpenDesignerBarButtonItem
            // 
            resources.ApplyResources(this.OpenDesignerBarButtonItem, "OpenDesignerBarButtonItem");
            this.OpenDesignerBarButtonItem.Id = 2;
            this.OpenDesignerBarButtonItem.Name = "OpenDesignerBarButtonItem";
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
            // DefaultFolderGroupControl
            // 
            resources.ApplyResources(this.DefaultFolderGroupControl, "DefaultFolderGroupControl");
            this.DefaultFolderGroupControl.Controls.Add(this.DefaultFolderBrowseButton);
            this.DefaultFolderGroupControl.Controls.Add(this.DefaultFolderTextEdit);
            this.DefaultFolderGroupControl.Name = "DefaultFolderGroupControl";
            // 
            // DefaultFolderBrowseButton
            // 
            resources.ApplyResources(this.DefaultFolderBrowseButton, "DefaultFolderBrowseButton");
            this.DefaultFolderBrowseButton.Name = "DefaultFolderBrowseButton";
            this.DefaultFolderBrowseButton.Click += new System.EventHandler(this.DefaultFolderBrowseButton_Click);
            // 
            // DefaultFolderTextEdit
            // 
            resources.ApplyResources(this.DefaultFolderTextEdit, "DefaultFolderTextEdit");
            this.DefaultFolderTextEdit.Name = "DefaultFolderTextEdit";
            // 
            // AbortLoopLabelControl
            // 
            resources.ApplyResources(this.AbortLoopLabelControl, "AbortLoopLabelControl");
            this.AbortLoopLabelControl.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("AbortLoopLabelControl.Appearance.FontStyleDelta")));
            this.AbortLoopLabelControl.Appearance.Options.UseFont = true;
            this.AbortLoopLabelControl.Appearance.Options.UseTextOptions = true;
            this.AbortLoopLabelControl.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.AbortLoopLabelControl.Name = "AbortLoopLabelControl";
            // 
            // ParameterPromptGridColumn
            // 
            resources.ApplyResources(this.ParameterPromptGridColumn, "ParameterPromptGridColumn");
            this.ParameterPromptGridColumn.Name = "ParameterPromptGridColumn";
            // 
            // ReportsConfigurationDialog
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.AbortLoopLabelControl);
            this.Controls.Add(this.DefaultFolderGroupControl);
            this.Controls.Add(this.ReportsGrid);
            this.Controls.Add(this.ConfigurationFormAction);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ReportsConfigurationDialog";
            this.Load += new System.EventHandler(this.ReportsConfigurationDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ReportsGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReportsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DescriptionRepositoryItemMemoExEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProfilesRepositoryItemComboBoxEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AdditionalProfilesRepositoryItemCheckedComboBoxEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataTablesRepositoryItemCheckedComboBoxEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReportPathRepositoryItemButtonEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DefaultFolderGroupControl)).EndInit();
            this.DefaultFolderGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DefaultFolderTextEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
