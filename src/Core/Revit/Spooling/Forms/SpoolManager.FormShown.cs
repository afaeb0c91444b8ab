/*
 * Prepares the spool manager once the form is shown: it fills in missing title block types, binds
 * and configures the spools grid and the prefab packages grid, and then connects the toolbar
 * buttons. When the configuration has no title block types, it builds the list from the loaded
 * data and saves it to the document. Each grid gets its data source first. Its columns are then
 * registered through a chained column chooser. The first spool, or a new T when there are none,
 * acts as a template that adds columns and bar items specific to that spool type.
 */
#region Namespaces

using alleBex.Core.Revit.Framework;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using System;
using System.Collections.Generic;
using System.Linq;

#endregion

// ReSharper disable LocalizableElement
// ReSharper disable VirtualMemberCallInConstructor
// ReSharper disable PossibleNullReferenceException

namespace alleBex.Core.Revit.Spooling.Forms
{
    internal partial class SpoolManager<T> : SpoolManager where T : SpoolManagerDataBase, new()
    {
        private void OnFormShown(object sender, EventArgs e)
        {
            // The template is used only for ApplyGridColumns and BuildSpoolBar. Falling back to
            // new T() means an empty spool list still gets those columns and bar items.
            var templateSpool = SpoolsData.FirstOrDefault() ?? new T();
            var values = RevitExtensions.GetTitleBlockTypeNames(ResourceSource.Document);
            // Seeding runs only when no title block types are stored, so an existing list is left
            // unchanged. For example, spools "A1","A1" and packages "B2","A1" give the ordered
            // list ["A1","B2"], because Union drops duplicates.
            if (CollectionHelper.IsNullOrEmpty(SpoolingConfigurationData.TitleBlockTypes))
            {
                SpoolingConfigurationData.UpdateTitleBlockTypes(CollectionHelper.WhereNotNullOrEmpty(SpoolsData
                            .Select(s => s.TitleBlockType)
                            .Distinct()
                            .Union(PreFabPackagesData.Select(p => p.TitleBlockType)))
                        .OrderBy(t => t)
                        .ToArray());
                // The seeded list is saved to the document's configuration storage.
                DocumentStorageExtensions.StoreConfigurationData(ResourceSource.Document,
                    (ConfigurationDataBase)SpoolingConfigurationData);
            }

            // This fills the status combo box items used by the packages grid.
            SpoolStatusComponent.SetSpoolStatusRepositoryComboBoxITems(PreFabPackagesGridView);

            // The data source is assigned before SetupDataSource builds the column chooser for
            // this view.
            SpoolsGridControl.DataSource = SpoolsData;
            var spoolManagerGridColumnChooser =
                GridBinder.SetupDataSource<T>(SpoolsGridView, null, false, null, false, false);
            // Only the title block column gets a bulk update button. Name, package and level are
            // passed to ConfigureColumns together with the shared column set.
            spoolManagerGridColumnChooser = spoolManagerGridColumnChooser
                .WithColumn(ConditionColumn, item => item.SpoolSheetCondition, null, false, false, false, false)
                .WithColumn(SpoolNameColumn, item => item.SpoolName)
                .WithColumn(SpoolPreFabPackageColumn, item => item.PreFabPackageName)
                .WithColumn(LevelColumn, item => item.Level)
                .WithColumn(StatusColumn, item => item.SpoolStatus)
                .WithColumn(TitleBlockColumn, item => item.TitleBlock)
                .WithColumn(TitleBlockTypeColumn, item => item.TitleBlockType)
                .ConfigureView()
                .BulkUpdateButton(null, null, new[] { TitleBlockColumn }, null, null, CallbackCache.Callback)
                .WithStatusColumns()
                .ConfigureColumns(new[] { SpoolNameColumn, SpoolPreFabPackageColumn, LevelColumn },
                    GridColumnEnumerableHolder.GridColumns)
                .ConfigureDataTableButton();

            // This hides the error status column added by WithStatusColumns.
            spoolManagerGridColumnChooser.ErrorStatusColumn.Visible = false;
            // The title block combo editor offers the title block type names read from the
            // document.
            TitleBlockColumnComboBox.Items.AddRange(values);
            // Copying from the grid puts cell values on the clipboard without column headers.
            SpoolsGridView.OptionsClipboard.AllowCopy = DefaultBoolean.True;
            SpoolsGridView.OptionsClipboard.CopyColumnHeaders = DefaultBoolean.False;

            // Type-specific columns are applied after the shared columns, using the same chooser.
            templateSpool.ApplyGridColumns(SpoolsGridView, spoolManagerGridColumnChooser, ResourceSource.Document);
            
            // The packages grid follows the same pattern, with SheetRecord as its row type.
            PreFabPackagesGridControl.DataSource = PreFabPackagesData;
            var ppGridColumnChooser =
                GridBinder.SetupDataSource<SheetRecord>(PreFabPackagesGridView, null, false, null, false, false);
            
            ppGridColumnChooser = ppGridColumnChooser
                .WithColumn(PreFabPackageConditionGridColumn, item => item.SpoolSheetCondition, null, false, false,
                    false, false)
                .WithColumn(PreFabPackageNameGridColumn, item => item.Name)
                .WithColumn(PreFabPackageLevelGridColumn, item => item.Level)
                .WithColumn(PreFabPackageTitleBlockGridColumn, item => item.TitleBlock)
                .WithColumn(PreFabPackageTitleBlockTypeGridColumn, item => item.TitleBlockType)
                .WithColumn(PreFabPackageStatusGridColumn, item => item.Status)
                .ConfigureView()
                .BulkUpdateButton(null, null, new[] { PreFabPackageTitleBlockGridColumn }, null, null,
                    CallbackCache.Callback)
                .WithStatusColumns()
                .ConfigureColumns(new[] { PreFabPackageNameGridColumn, PreFabPackageLevelGridColumn },
                    GridColumnEnumerableHolder.GridColumns)
                .ConfigureDataTableButton();

            ppGridColumnChooser.ErrorStatusColumn.Visible = false;
            // Free typing is disabled, so a status can only be picked from the list.
            StatusRepositoryItemComboBox.TextEditStyle = TextEditStyles.DisableTextEditor;
            PreFabPackagesGridView.OptionsClipboard.AllowCopy = DefaultBoolean.True;
            PreFabPackagesGridView.OptionsClipboard.CopyColumnHeaders = DefaultBoolean.False;
            PreFabPackagesGridView.CellValueChanged += OnPackageNameChanged;
            
            // Counters are updated after both grids have their data.
            UpdateCounters();

            TabControl.SelectedPageChanged += OnTabPageChanged;

            // Each button below gets its image and its click handler.
            GenerateSheetsButton.ImageOptions.Image = ImageResources.Image59405;
            GenerateSheetsButton.ItemClick += OnPrimaryItemClick;
            RenamePackagesButton.ImageOptions.Image = ImageResources.Image59964;
            RenamePackagesButton.ItemClick += RenamePackage;
            RenameButton.ImageOptions.Image = ImageResources.Image59999;
            RenameButton.ItemClick += RenameSpool;
            OpenButton.ImageOptions.Image = ImageResources.Image59712;
            OpenButton.ItemClick += OnSheetsItemClick;
            CreateViewSheetSetButton.ImageOptions.Image = ImageResources.Image58818;
            CreateViewSheetSetButton.ItemClick += OnSearchItemClick;
            CreatePreFabPackageButton.ImageOptions.Image = ImageResources.Image58756;
            CreatePreFabPackageButton.ItemClick += CreatePackage;
            UnpackageButton.ImageOptions.Image = ImageResources.Image58930;
            UnpackageButton.ItemClick += UnpackageSelected;
            
            // GetSelectedSpools is passed as a delegate, so the template's bar items can read the
            // selection at the moment they are used.
            templateSpool.BuildSpoolBar(SpoolsBar, SpoolsGridView, ResourceSource.Document,
                GetSelectedSpools);
            
            // The bar manager is configured last, after all bar items have been added.
            ColumnEditorBinder.ConfigureBarManager(BarManager);
        }
    }
}
