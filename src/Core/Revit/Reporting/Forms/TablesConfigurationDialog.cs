/*
 * Shows a list of table sources in a grid and lets the user open, inspect, export and import them,
 * and clear the reporting table cache. All of this works on one binding list. The Configuration
 * setter fills that list and works out whether the document's storage is read-only. The Load
 * handler makes the same list the grid's data source, so imports and reloads appear in the grid
 * without rebinding. The Configuration getter turns the list back into a configuration object. The
 * storage flag is combined with each table's own flag when a table is opened for editing.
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
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using alleBex.Core.Revit.UI;

namespace alleBex.Core.Revit.Reporting.Forms
{

    internal partial class TablesConfigurationDialog : ValidatedForm, IConfigurable<TablesConfigurationData>, ConfigurationFormModel<TablesConfigurationData>, ICommandItem
    {
        #region Constants
        private const string FileExtension = ".eVTable";
        #endregion

        #region Data
        /// <summary>
        /// Get-only, so the grid, the Configuration accessors, import and Execute all share this
        /// one instance. The setter clears and refills it rather than replacing it, which keeps the
        /// grid binding made in Load valid.
        /// </summary>
        private BindingList<TableInfo> TablesData { get; } = new BindingList<TableInfo>();
        #endregion

        #region Constructors
        public TablesConfigurationDialog()
        {
            InitializeComponent();

            Validation.AddGridValidator<TableInfo>(TablesGridView, StringHolder.Text);

            // The lambda is evaluated each time validation runs, so it reads the current
            // Configuration built from the list, not the empty list that exists at construction.
            _ = Validation.AddRule(() => Configuration.BuildNameQuery());
        }
        #endregion

        #region Properties
        /// <summary>
        /// False until the Configuration setter assigns it from the storage check. The Edit handler
        /// ORs it with each table's own ReadOnly flag.
        /// </summary>
        private bool TablesAreReadOnly { get; set; }
        #endregion

        #region Event Handlers
        private void TemplatesConfigurationDialog_Load(object sender, EventArgs e)
        {
            // A BindingList raises change notifications, so Clear and AddRange on it update the
            // grid directly.
            TablesGridControl.DataSource = TablesData;

            _ = GridBinder.CreateBinder<TableInfo>(TablesGridView)
                          .WithColumn(NameGridColumn, x => x.Name)
                          .WithColumn(DescriptionGridColumn, x => x.Description)
                          .WithColumn(ReadOnlyGridColumn, x => x.ReadOnly)
                          .WithColumn(LastUpdatedGridColumn, x => x.DataLastUpdatedOn)
                          .ConfigureView();

            EditTableButtonItem.ImageOptions.LargeImage = ImageResources.Image60163;
            TableInfoButtonItem.ImageOptions.LargeImage = ImageResources.Image60136;
            ExportTablesButtonItem.ImageOptions.LargeImage = ImageResources.Image60074;
            ImportTablesButtonItem.ImageOptions.LargeImage = ImageResources.Image60105;
            ClearCacheBarButtonItem.ImageOptions.LargeImage = ImageResources.Image58590;

            ColumnEditorBinder.ConfigureBarManager(BarManager);
        }

        private void EditTableButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            var selectedRows = ColumnEditorBinder.GetSelectedItems<TableInfo>(TablesGridView).ToArray();
            // With nothing selected the user is warned and no dialog opens.
            if (selectedRows.Length is 0)
            {
                Logger.ShowWarning(UI.Strings.TablesConfigurationDialog_NoTableSelected, EditTableButtonItem.ToCaptionString());
                return;
            }

            // The first selected table is opened; a read-only table or storage opens it read-only.
            var tableInfo = selectedRows[0];
            // Opens read-only if either flag is set. For example, writable storage with a table
            // marked ReadOnly still opens read-only. The using block disposes the dialog once its
            // modal loop ends.
            using (var dialog = new TableDataDialog(tableInfo, TablesAreReadOnly || tableInfo.ReadOnly))
            {
                dialog.ShowDialog(this);
            }
            // Redraws the grid so values the dialog may have changed on the shared TableInfo
            // object are shown.
            TablesGridView.RefreshData();
        }

        private void TableInfoButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            var selectedRows = ColumnEditorBinder.GetSelectedItems<TableInfo>(TablesGridView).ToArray();
            if (selectedRows is null || selectedRows.Length is 0)
            {
                Logger.ShowWarning(UI.Strings.TablesConfigurationDialog_NoTableSelected, StringHolder.Text);
                return;
            }

            var info = new List<string>();
            // The DataTable of each selected table is read inside this callback, and the lines
            // gathered in info are shown only after the call returns.
            CenterRodCheckFinder.TryRevitContextWork(this, () =>
                                     {
                                         foreach (var tableInfo in selectedRows)
                                         {
                                             var table = tableInfo.DataTable;
                                             // Rows are cast to double before multiplying, so the
                                             // cell count cannot overflow int. For example, 50,000
                                             // rows × 50,000 columns gives 2.5e9, which is above
                                             // int.MaxValue.
                                             info.Add(string.Format(UI.Strings.TablesConfigurationDialog_TableInfoButtonItemClick_Line,
                                                                    tableInfo.Name,
                                                                    table.Rows.Count,
                                                                    table.Columns.Count,
                                                                    ((double)table.Rows.Count) * table.Columns.Count));
                                         }
                                     });

            Logger.ShowInformation(QueryHelpers.Join(info, Environment.NewLine), TableInfoButtonItem.ToCaptionString());
        }

        /// <summary>
        /// Shared by the export and import file dialogs, and built from the form's current caption.
        /// </summary>
        private string SelectTableTitle => string.Format(UI.Strings.DialogTitle_Format, Text, UI.Strings.TablesConfigurationDialog_SelectTable_Title);

        private void ExportTablesButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            var selectedRows = ColumnEditorBinder.GetSelectedItems<TableInfo>(TablesGridView).ToArray();

            if (selectedRows is null || selectedRows.Length <= 0)
            {
                Logger.ShowWarning(UI.Strings.TablesConfigurationDialog_NoTableSelected, ExportTablesButtonItem.ToCaptionString());
                return;
            }

            // If one of the tables is a read only table, do not export ...

            if (selectedRows.Any(x => x.ReadOnly))
            {
                Logger.ShowInformation(UI.Strings.TablesConfigurationDialog_OneOfTablesToExportIsReadOnly, ExportTablesButtonItem.ToCaptionString());
                return;
            }

            // Export the template ...

            using (var dialog = ColumnEditorBinder.ConfigureDialog(new XtraSaveFileDialog(), ExportTablesButtonItem.ToCaptionString(), SelectTableTitle))
            {
                // Cancelling the save dialog returns without writing anything.
                if (dialog.ShowDialog(this) is not DialogResult.OK) return;

                // All selected TableInfo objects are written as one array, which is the shape the
                // import handler reads back with ReadFile<TableInfo[]>.
                JsonHelper.WriteFile(selectedRows, dialog.FileName);
            }
        }

        private void ImportTablesButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (var dialog = ColumnEditorBinder.ConfigureDialog(new XtraOpenFileDialog(), ImportTablesButtonItem.ToCaptionString(), SelectTableTitle))
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    try
                    {
                        // Imported tables are appended after the existing rows. This method
                        // neither replaces nor merges entries that share a name.
                        CollectionHelper.AddRange(TablesData, JsonHelper.ReadFile<TableInfo[]>(dialog.FileName));
                    }
                    catch (Exception ex)
                    {
                        // A read or parse failure is reported with the exception message, and the
                        // list is left as it was before the AddRange call.
                        Logger.ShowWarning(string.Format(UI.Strings.TablesConfigurationDialog_ImportTemplates_Error_Title, ImportTablesButtonItem.ToCaptionString(), ex.Message), StringHolder.Text);
                    }
                    finally
                    {
                        // Runs on success and on failure, returning focus to the grid after the
                        // file dialog closes.
                        TablesGridView.Focus();
                    }
                }
            }
        }

        private void ClearCacheBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Clears the reporting table cache, then confirms to the user; the grid's rows are not
            // touched.
            ReportingApplication.ClearTableCache();

            Logger.ShowInformation(UI.Strings.ConfigurationReportingMenu_ClearReportingCache_Done_Message, ClearCacheBarButtonItem.ToCaptionString());
        }
        #endregion

        #region IConfigurable Implementation
        public TablesConfigurationData Configuration
        {
            // Each read builds a new object holding an array copy of the list. The array is
            // separate from the grid, but the TableInfo objects in it are the same references the
            // grid shows.
            get
            {
                var tables = new TablesConfigurationData();
                tables.TableSources = TablesData.ToArray();

                return tables;
            }

            set
            {
                // Clearing first means a second assignment replaces the rows instead of adding to
                // them.
                TablesData.Clear();

                CollectionHelper.AddRange(TablesData, value.TableSources);
                // Needs an active UI document. The flag comes from the data storage that belongs
                // to the assigned value in that document; the method's out value is discarded.
                TablesAreReadOnly = RevitExtensions.IsReadOnly(DocumentStorageExtensions.GetDataStorage(value, ActiveUiDocument.Document), out _);
            }
        }

        public string Title
        {
            get
            {
                // Title, HelpLink and IconResource each create a new ConfigureTablesCommand on
                // every read and take one property from it.
                return new ConfigureTablesCommand().InternalName;
            }
        }

        public string HelpLink
        {
            get
            {
                return new ConfigureTablesCommand().HelpTopic;
            }
        }

        public Stream IconResource => new ConfigureTablesCommand().IconResource;

        public Action SaveToRevit { get; set; }
        #endregion

        #region ICommandItem Implementation
        /// <summary>
        /// Hands both the grid view and the shared list to the tracker refresh, so it works on the
        /// same rows the user sees.
        /// </summary>
        public void Execute() => ChangeTrackerGridExtensions.RefreshTrackers(TablesGridView, TablesData);
        #endregion

        #region Methods
        /// <summary>
        /// Disposes the designer container, which owns BarManager, before the base form disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer Generated Code
        /// <summary>
        /// Builds the grid with its four columns and the toolbar, wires the five button click
        /// handlers and the Load handler, and applies localized text and layout from the form's
        /// resources.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(TablesConfigurationDialog));
            ConfigurationFormAction = new ConfigurationFormAction();
            TablesGridControl = new DevExpress.XtraGrid.GridControl();
            TablesGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            NameGridColumn = new GridColumn();
            DescriptionGridColumn = new GridColumn();
            ReadOnlyGridColumn = new GridColumn();
            LastUpdatedGridColumn = new GridColumn();
            BarManager = new DevExpress.XtraBars.BarManager(components);
            bar4 = new Bar();
            EditTableButtonItem = new BarButtonItem();
            TableInfoButtonItem = new BarButtonItem();
            ExportTablesButtonItem = new BarButtonItem();
            ImportTablesButtonItem = new BarButtonItem();
            ClearCacheBarButtonItem = new BarButtonItem();
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            bar1 = new Bar();
            bar2 = new Bar();
            bar3 = new Bar();
            ((System.ComponentModel.ISupportInitialize)TablesGridControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)TablesGridView).BeginInit();
            ((System.ComponentModel.ISupportInitialize)BarManager).BeginInit();
            SuspendLayout();
            // 
            // ConfigurationFormAction
            // 
            resources.ApplyResources(ConfigurationFormAction, "ConfigurationFormAction");
            ConfigurationFormAction.Name = "ConfigurationFormAction";
            // 
            // TablesGridControl
            // 
            resources.ApplyResources(TablesGridControl, "TablesGridControl");
            TablesGridControl.MainView = TablesGridView;
            TablesGridControl.Name = "TablesGridControl";
            TablesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { TablesGridView });
            // 
            // TablesGridView
            // 
            TablesGridView.Columns.AddRange(new GridColumn[] { NameGridColumn, DescriptionGridColumn, ReadOnlyGridColumn, LastUpdatedGridColumn });
            TablesGridView.GridControl = TablesGridControl;
            TablesGridView.Name = "TablesGridView";
            // 
            // NameGridColumn
            // 
            resources.ApplyResources(NameGridColumn, "NameGridColumn");
            NameGridColumn.Name = "NameGridColumn";
            // 
            // DescriptionGridColumn
            // 
            resources.ApplyResources(DescriptionGridColumn, "DescriptionGridColumn");
            DescriptionGridColumn.Name = "DescriptionGridColumn";
            // 
            // ReadOnlyGridColumn
            // 
            resources.ApplyResources(ReadOnlyGridColumn, "ReadOnlyGridColumn");
            ReadOnlyGridColumn.Name = "ReadOnlyGridColumn";
            // 
            // LastUpdatedGridColumn
            // 
            resources.ApplyResources(LastUpdatedGridColumn, "LastUpdatedGridColumn");
            LastUpdatedGridColumn.Name = "LastUpdatedGridColumn";
            // 
            // BarManager
            // 
            BarManager.Bars.AddRange(new Bar[] { bar4 });
            BarManager.DockControls.Add(barDockControlTop);
            BarManager.DockControls.Add(barDockControlBottom);
            BarManager.DockControls.Add(barDockControlLeft);
            BarManager.DockControls.Add(barDockControlRight);
            BarManager.Form = this;
            BarManager.Items.AddRange(new BarItem[] { EditTableButtonItem, TableInfoButtonItem, ExportTablesButtonItem, ImportTablesButtonItem, ClearCacheBarButtonItem });
            BarManager.MaxItemId = 29;
            // 
            // bar4
            // 
            bar4.BarName = "Tools";
            bar4.DockCol = 0;
            bar4.DockRow = 0;
            bar4.DockStyle = BarDockStyle.Standalone;
            bar4.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(EditTableButtonItem), new LinkPersistInfo(TableInfoButtonItem), new LinkPersistInfo(ExportTablesButtonItem, true), new LinkPersistInfo(ImportTablesButtonItem), new LinkPersistInfo(ClearCacheBarButtonItem, true) });
            resources.ApplyResources(bar4, "bar4");
            // 
            // EditTableButtonItem
            // 
            EditTableButtonItem.Id = 9;
            resources.ApplyResources(EditTableButtonItem, "EditTableButtonItem");
            EditTableButtonItem.Name = "EditTableButtonItem";
            EditTableButtonItem.ItemClick += EditTableButtonItem_ItemClick;
            // 
            // TableInfoButtonItem
            // 
            TableInfoButtonItem.Id = 18;
            resources.ApplyResources(TableInfoButtonItem, "TableInfoButtonItem");
            TableInfoButtonItem.Name = "TableInfoButtonItem";
            TableInfoButtonItem.ItemClick += TableInfoButtonItem_ItemClick;
            // 
            // ExportTablesButtonItem
            // 
            ExportTablesButtonItem.Id = 17;
            resources.ApplyResources(ExportTablesButtonItem, "ExportTablesButtonItem");
            ExportTablesButtonItem.Name = "ExportTablesButtonItem";
            ExportTablesButtonItem.ItemClick += ExportTablesButtonItem_ItemClick;
            // 
            // ImportTablesButtonItem
            // 
            ImportTablesButtonItem.Id = 16;
            resources.ApplyResources(ImportTablesButtonItem, "ImportTablesButtonItem");
            ImportTablesButtonItem.Name = "ImportTablesButtonItem";
            ImportTablesButtonItem.ItemClick += ImportTablesButtonItem_ItemClick;
            // 
            // ClearCacheBarButtonItem
            // 
            ClearCacheBarButtonItem.Id = 28;
            resources.ApplyResources(ClearCacheBarButtonItem, "ClearCacheBarButtonItem");
            ClearCacheBarButtonItem.Name = "ClearCacheBarButtonItem";
            ClearCacheBarButtonItem.ItemClick += ClearCacheBarButtonItem_ItemClick;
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
            // bar1
            // 
            resources.ApplyResources(bar1, "bar1");
            bar1.DockCol = 0;
            bar1.DockRow = 0;
            bar1.DockStyle = BarDockStyle.Standalone;
            // 
            // bar2
            // 
            resources.ApplyResources(bar2, "bar2");
            bar2.DockCol = 0;
            bar2.DockRow = 0;
            bar2.DockStyle = BarDockStyle.Standalone;
            bar2.OptionsBar.DisableCustomization = true;
            bar2.OptionsBar.UseWholeRow = true;
            // 
            // bar3
            // 
            resources.ApplyResources(bar3, "bar3");
            bar3.CanDockStyle = BarCanDockStyle.Standalone;
            bar3.DockCol = 0;
            bar3.DockRow = 0;
            bar3.DockStyle = BarDockStyle.Standalone;
            bar3.OptionsBar.AllowQuickCustomization = false;
            bar3.OptionsBar.DrawBorder = false;
            bar3.OptionsBar.UseWholeRow = true;
            // 
            // TablesConfigurationDialog
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(TablesGridControl);
            Controls.Add(ConfigurationFormAction);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "TablesConfigurationDialog";
            Load += TemplatesConfigurationDialog_Load;
            ((System.ComponentModel.ISupportInitialize)TablesGridControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)TablesGridView).EndInit();
            ((System.ComponentModel.ISupportInitialize)BarManager).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Passed to BarManager's constructor, so disposing this container also disposes the bar
        /// manager.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ConfigurationFormAction ConfigurationFormAction;
        private DevExpress.XtraGrid.GridControl TablesGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView TablesGridView;
        private DevExpress.XtraBars.BarManager BarManager;
        private Bar bar1;
        private Bar bar2;
        private Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private Bar bar4;
        private BarButtonItem EditTableButtonItem;
        private BarButtonItem TableInfoButtonItem;
        private BarButtonItem ExportTablesButtonItem;
        private BarButtonItem ImportTablesButtonItem;
        private GridColumn NameGridColumn;
        private GridColumn DescriptionGridColumn;
        private BarButtonItem ClearCacheBarButtonItem;
        private GridColumn LastUpdatedGridColumn;
        private GridColumn ReadOnlyGridColumn;
        #endregion
    }
}
