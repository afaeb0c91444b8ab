/*
 * Handles the spool manager form's actions on prefab packages and spools: generating sheets,
 * creating a package from selected spools, unpackaging, and renaming packages or spools. Each
 * action reads the highlighted rows from PreFabPackagesGridView or SpoolsGridView and returns
 * early on an empty selection. It also returns early when the user cancels a dialog and, in most
 * actions, when IsOperationBlocked reports a block. Work that needs shared state is handed to a
 * small context object (TitleBlockContext, PackageDeletionContext, SpoolRenameContext) whose
 * fields are filled before its callback runs. Grids are refreshed once the work is done.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using alleBex.Core.Revit.UI;
using alleBex.Core.Revit.UI.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using DevExpress.XtraBars;

namespace alleBex.Core.Revit.Spooling.Forms {
    partial class SpoolManager<T> : SpoolManager where T : SpoolManagerDataBase, new() {
        private void GenerateSheets() {
            var context = new TitleBlockContext();
            context.Owner = this;
            context.selectedPackages = ColumnEditorBinder.GetDataRowsOf<SheetRecord>(PreFabPackagesGridView).ToArray();
            // An empty selection returns silently here, whereas CreatePackage and
            // UnpackageSelected show a warning.
            if (CollectionHelper.IsNullOrEmpty(context.selectedPackages)) {
                return;
            }

            var sheetedPackages = context.selectedPackages.Where(SelectorCache.Instance.IsPackageFlagged);
            // Collecting into a hash set lists each described id once in the prompt, so two
            // flagged packages with the same id give a single entry.
            var sheetNumbers    = CollectionHelper.ToHashSet(sheetedPackages.Select(SelectorCache.Instance.DescribePackageId));
            if (sheetNumbers.Any()) {
                // Declining stops before title block selection, so no sheets are added.
                if (!Logger.Confirm(
                    $"At least one of the packages selected already has a sheet {Environment.NewLine}" +
                    $"Continuing will generate additional sheets for the selected packages{Environment.NewLine}" +
                    "Numbers: " + QueryHelpers.Join(sheetNumbers, ", "),
                    StringHolder.Text)) {
                    return;
                }
            }

            var assemblyName = PreFabPackagesTabPage.Text + ResourceStrings.ReadString(4653) + GenerateSheetsButton.Caption;
            // TrySelect fills the context's getTitleBlock and getTitleBlockType before
            // ApplyTitleBlocks reads them; a false result (a cancel) skips the progress run
            // entirely.
            if (!TitleBlockSelector.TrySelect(context.selectedPackages, this, assemblyName,
                ConstantTable.ReadInt32(5404) != 0,
                out context.getTitleBlock, out context.getTitleBlockType)) {
                return;
            }

            // The progress total is the number of selected packages, so three packages give a
            // dialog counting to three while ApplyTitleBlocks runs.
            new ProgressTrackerDialog()
                .WithProgress(context.selectedPackages.Length)
                .WithTitle(assemblyName)
                .Run(context.ApplyTitleBlocks);

            RefreshGrids();
            // Runs only after the grids are refreshed, passing a flag read from ConstantTable.
            GenerateSheets(ConstantTable.ReadInt32(5408) != 0);
        }

        private void CreatePackage(object? sender, ItemClickEventArgs e) {
            var setter = new PackageNameSetter();
            var selectedSpools = ColumnEditorBinder.GetDataRowsOf<T>(SpoolsGridView).ToArray();
            if (CollectionHelper.IsNullOrEmpty(selectedSpools)) {
                Logger.ShowWarning("No Packages Selected.", StringHolder.Text);
                return;
            }
            if (IsOperationBlocked(ConstantTable.ReadInt32(5412) != 0)) {
                return;
            }

            // Each selected spool maps to one assembly instance; if any of them is a sheet
            // assembly, the package is not created and a message names the spools tab and package
            // column.
            var assemblies = selectedSpools.Select(SelectorCache.Instance.SpoolToAssemblyInstance).ToArray();
            if (assemblies.Any(SelectorCache.Instance.IsSheetAssembly)) {
                Logger.ShowMessage(InstanceHolder12015.Get(SheetWarningTexts.Get(), SpoolsTabPage.Text, SpoolPreFabPackageColumn.Caption),
                    StringHolder.Text);
                return;
            }

            // An empty name from the worker cancels; otherwise ResolveName may change the name
            // based on the assemblies, and that final name is what gets written to the spools.
            setter.packageName = PreFabPackageWorker.GetPackageName();
            if (StringExtensions.IsNullOrEmpty(setter.packageName)) {
                return;
            }
            setter.packageName = ValueHolder034.Invoke(PreFabPackageWorker).ResolveName(assemblies, setter.packageName);

            try {
                // The new package is added to PreFabPackagesData and committed before the selected
                // spool rows get the package name, so the grid refresh shows the new name.
                var package = PreFabPackageWorker.CreatePackage(assemblies, setter.packageName);
                PreFabPackagesData.Add(package);
                PreFabPackageWorker.Commit();
                QueryHelpers.ForEach(selectedSpools, setter.SetPackageName);
                SpoolsGridView.RefreshData();
                // The extra steps here end with SaveChanges, and a sheet for the package is
                // activated in a new UIDocument only when the second check also passes.
                if (Holder0485.Invoke(ValueHolder034.Invoke(PreFabPackageWorker))) {
                    QuillHalyard.Invoke(package, SentinelHolder072.Invoke(ValueHolder034.Invoke(PreFabPackageWorker)));
                    PackageTagger.Invoke(package, ImageCropper.Invoke(ValueHolder034.Invoke(PreFabPackageWorker)));
                    package.SaveChanges();
                    if (WorkerStatusCheck.Invoke(ValueHolder034.Invoke(PreFabPackageWorker))) {
                        var uiDocument = new UIDocument(ResourceSource.ActiveDocument);
                        RevitExtensions2.ActivateSheets(uiDocument, new[] { StaticHolder0034.Invoke(package) });
                    }
                }
                // Finish is reached only when no step above throws; on an exception the error
                // message carries the package name and exception text instead.
                PreFabPackageWorker.Finish();
            } catch (Exception ex) {
                Logger.ShowError(SingletonHolder1217.Get() + setter.packageName + ResourceStrings.ReadString(4084) + ex.Message,
                    StringHolder.Text);
            }

            // The grids are refreshed whether creation succeeded or failed.
            RefreshGrids();
        }

        private void UnpackageSelected(object? sender, ItemClickEventArgs e) {
            var context = new PackageDeletionContext();
            context.Owner = this;
            context.packagesToDelete = ColumnEditorBinder.GetDataRowsOf<SheetRecord>(PreFabPackagesGridView).ToArray();
            if (CollectionHelper.IsNullOrEmpty(context.packagesToDelete)) {
                Logger.ShowWarning("No Packages Selected.", StringHolder.Text);
                return;
            }
            // The confirmation prompt is shown only when the operation is not blocked, because ||
            // stops at the first true test.
            if (IsOperationBlocked(ConstantTable.ReadInt32(5424) != 0) ||
                !Logger.Confirm(InstanceHolder0934.Get() + PreFabPackagesTabPage.Text, StringHolder.Text)) { return; }

            // All selected packages are deleted inside one transaction named after the unpackage
            // button's caption.
            RevitExtensions.RunInTransaction(ResourceSource.ActiveDocument, UnpackageButton.Caption, context.DeletePackages);
            RefreshGrids();
        }

        /// <summary>
        /// Null sheets are dropped before activation, and nothing more happens if activation fails.
        /// Otherwise a count different from expectedSheetCount warns with the tab page's text; for
        /// example, expecting 3 with one null sheet leaves 2 and warns.
        /// </summary>
        private static void ValidateSheetSelection( XtraTabPage pageToConfirm, int expectedSheetCount, IEnumerable<ViewSheet> sheets ) {

            var viewSheets = CollectionHelper.WhereNotNull(sheets).ToArray();
            if (!RevitExtensions2.ActivateSheets(new UIDocument(ResourceSource.ActiveDocument), viewSheets)) { return; }

            if( expectedSheetCount == viewSheets.Length) { return; }
            Logger.ShowWarning(IPathResolver.Get() + pageToConfirm.Text, StringHolder.Text);
        }

        private void RenamePackage(object? sender, ItemClickEventArgs e) {
            var selectedPackages = ColumnEditorBinder.GetDataRowsOf<SheetRecord>(PreFabPackagesGridView);
            if (CollectionHelper.IsNullOrEmpty(selectedPackages) || IsOperationBlocked(ConstantTable.ReadInt32(5428) != 0)) { return; }

            // The using declaration disposes the dialog on every exit, including cancel.
            using var renameForm = new RenameSpoolDialog( e.Item.Caption );
            ColumnEditorBinder.ApplyFormLayout( renameForm, IconResource, null, ConstantTable.ReadInt32(5432) != 0 );
            if (renameForm.ShowDialog(this) != DialogResult.OK) {
                return;
            }

            if( SharedHolder1.Get( ResourceSource.ActiveDocument, renameForm.GetSpoolName(), PreFabPackagesData, selectedPackages )
                      .Rename( this, SelectorCache.Instance.OnSpoolRenamed ) ) {
                Refresh();
            }
        }

        private void RenameSpool(object? sender, ItemClickEventArgs e) {
            var context = new SpoolRenameContext();
            context.Owner = this;
            var selectedSpools = ColumnEditorBinder.GetDataRowsOf<T>(SpoolsGridView);
            if (CollectionHelper.IsNullOrEmpty(selectedSpools) || IsOperationBlocked(ConstantTable.ReadInt32(5440) != 0)) { return; }

            using var renameForm = new RenameSpoolDialog( e.Item.Caption );
            ColumnEditorBinder.ApplyFormLayout( renameForm, IconResource, null, ConstantTable.ReadInt32(5444) != 0 );
            if (renameForm.ShowDialog(this) != DialogResult.OK) {
                return;
            }

            // The renamer is stored on the context before Rename runs, so ApplyRename can reach
            // it.
            context.renamer = SpoolRenamerFactory.Get( ResourceSource.ActiveDocument, renameForm.GetSpoolName(), SpoolsData, selectedSpools );
            if ( context.renamer.Rename( this, context.ApplyRename ) ) {
                Refresh();
            }
        }

        /// <summary>
        /// An empty sheet set returns false without creating a printer; otherwise PrintSheets
        /// decides the result and may change packageName through the ref argument.
        /// </summary>
        private bool PromptForSheetNames(IEnumerable<ViewSheet> spoolSheets,
            ref string packageName) {
            if (spoolSheets.Any()) {
                return new SheetSetPrinter(ResourceSource.ActiveDocument, IconResource).PrintSheets(this, spoolSheets,
                    ref packageName);
            }
            return false;
        }

        protected override void Dispose(bool disposing) {
            // components is disposed only on an explicit dispose and only if it was created.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
