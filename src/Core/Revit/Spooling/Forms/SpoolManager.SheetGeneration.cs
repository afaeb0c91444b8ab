/*
 * Loads the document's spools and prefab packages into two grids, tracks which rows the user
 * changed, and saves those changes by generating sheets. Changes are saved when the form closes
 * with OK or when the generate button is clicked; both paths go through GenerateSheets.
 * GenerateSheets takes the rows whose change tracker is active and passes them to ProcessSpools
 * under a progress dialog. TryGenerateSheet builds the sheet for one spool. SpoolsData and
 * PreFabPackagesData are shared by all of these: ReloadSpools empties and refills them, and
 * RefreshGrids must follow so the grids show the new contents.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

using DevExpress.XtraBars;
using DevExpress.XtraDialogs;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;

using alleBex.Core.Extensions;
using alleBex.Core.Revit.UI;
using alleBex.Core.Revit.UI.Forms;

namespace alleBex.Core.Revit.Spooling.Forms
{
    internal partial class SpoolManager<T> : SpoolManager where T : SpoolManagerDataBase, new()
    {
        /// <summary>
        /// Any close that is not OK asks the user to confirm discarding changes if the tracker
        /// reports them, and declining keeps the form open. An OK close never asks and saves the
        /// changes instead.
        /// </summary>
        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            // Ask the user before discarding changes when the form was not accepted
            if (DialogResult != DialogResult.OK)
            {
                if (IsTrackerActive(true))
                {
                    if (!Logger.ConfirmDiscardChanges(null, StringHolder.Text))
                    {
                        // Keep the form open
                        e.Cancel = true;
                        return;
                    }
                }
            }

            // Save the data if the form was accepted
            if (DialogResult == DialogResult.OK)
            {
                // Passing false saves the pending changes without activating the sheets that get
                // created.
                GenerateSheets(false);
            }
        }

        /// <summary>
        /// UpdateCurrentRow commits an edit still open in the focused row, so that edit is checked
        /// too. Because || short-circuits, the packages grid's current row is not committed once
        /// the spools side already reports a change.
        /// </summary>
        public override bool HasUnsavedChanges => (SpoolsGridView.UpdateCurrentRow() || SpoolsData.Any(x => x.IsTrackerActive())) || (PreFabPackagesGridView.UpdateCurrentRow() || PreFabPackagesData.Any(x => x.IsTrackerActive()));

        public override DialogResult RunDialog()
        {
            // The dialog is modal and owned by the main window.
            return ShowDialog(ResourceSource.MainWindow);
        }

        /// <summary>
        /// The combo items are cleared before AddRange, so calling this again does not duplicate
        /// the status names. Clearing the column filters lets rows hidden by an old filter show
        /// against the new statuses.
        /// </summary>
        public override void LoadConfiguration()
        {
            // Initialise the Spooling Configuration Data
            SpoolingConfigurationData = SpoolSheetsCommand.GetSpoolingConfigData();

            // Configure the Status Repository Combo Box Item
            StatusRepositoryItemComboBox.Items.Clear();
            ComboBoxItemCollection items = StatusRepositoryItemComboBox.Items;
            object[] values = SpoolingConfigurationData.Records.Select((x) => x.Name).ToArray();
            items.AddRange(values);
            StatusBindingSource.DataSource = SpoolingConfigurationData.Records;
            SpoolsGridView.ClearColumnsFilter();
        }

        private void OnPackageNameChanged(object sender, CellValueChangedEventArgs e)
        {
            // The value read is the cell's new value, so only spools already assigned the new
            // package name are matched, using exact case-sensitive string equality.
            IEnumerable<T> spoolManagersForPackage = GetSpoolsForPackage((string)PreFabPackagesGridView.GetRowCellValue(e.RowHandle, PreFabPackageNameGridColumn));
            // Marking these spools Modified makes GenerateSheets include them on the next save.
            spoolManagersForPackage.ForEach(x => x.SetChangeState(ChangeTrackerState.Modified));
        }

        private void PopulatePackageItems()
        {
            PreFabPackagesRepositoryItemComboBox.Items.Clear();
            ComboBoxItemCollection items = PreFabPackagesRepositoryItemComboBox.Items;
            // Packages that share a name appear once, sorted with the default string comparer.
            object[] values = PreFabPackagesData.Select(x => x.Name).Distinct().OrderBy(x => x).ToArray();
            items.AddRange(values);
        }

        private static ViewSheet[] GetAllViewSheets()
        {
            // Collects every sheet in the active document, so the loader can match spools to their
            // sheets.
            return new FilteredElementCollector(ResourceSource.ActiveDocument).OfClass(typeof(ViewSheet)).Cast<ViewSheet>().ToArray();
        }

        private void ReloadSpools()
        {
            SpoolsData.Clear();
            PreFabPackagesData.Clear();

            // Collect all the spools that exist together with their sheet data
            Dictionary<ElementId, (string, string, HashSet<ElementId>)> sheetData = SpoolSheetManager.LoadSpoolCache(ResourceSource.ActiveDocument);
            // Cache entries whose id no longer resolves to an assembly instance are dropped here,
            // so they never become rows.
            AssemblyInstance[] spoolsInDoc = sheetData.Select(x => x.Key.ToElement<AssemblyInstance>()).WhereNotNull().ToArray();
            ViewSheet[] sheets = GetAllViewSheets();

            // The progress range is one more than the spool count: with 10 spools the bar runs to
            // 11.
            int totalStepsToDo = spoolsInDoc.Length;
            ProgressDialogState result = new ProgressTrackerDialog()
                .WithTitle(string.Format(Strings.All_ProgressForm_Loading, Text))
                .WithInfo(string.Format(Strings.All_ProgressForm_LoadingItems, SpoolsTabPage.Text))
                .WithProgress(totalStepsToDo + 1)
                .Run((p) => LoadSpools(p, spoolsInDoc, sheets));

            // Reset the entire form when the User Cancels the form during load
            if (result == ProgressDialogState.Canceled)
            {
                // A cancelled load may have filled part of the lists, so both are emptied again
                // rather than showing a partial set.
                SpoolsData.Clear();
                PreFabPackagesData.Clear();
            }
        }

        private void RefreshGrids()
        {
            SpoolsGridControl.RefreshDataSource();
            PreFabPackagesGridControl.RefreshDataSource();
        }

        /// <summary>
        /// Declared with new, this method hides Control.Refresh, so a call made through a
        /// base-typed reference does not reload the spools.
        /// </summary>
        public new void Refresh()
        {
            ReloadSpools();
            // The grids are refreshed only after the reload, so they bind to the refilled lists.
            RefreshGrids();
        }

        private void GenerateSheets(bool createSheetsIfRequired)
        {
            // Collect the spools and packages to process
            T[] spoolsToProcess = SpoolsData.Where(x => x.IsTrackerActive()).ToArray();
            // Only rows whose tracker is active are saved; unchanged rows are skipped.
            SheetRecord[] packagesToProcess = PreFabPackagesData.Where(x => x.IsTrackerActive()).ToArray();

            // Ensure there are any changes to saved
            if (!spoolsToProcess.Any() && !packagesToProcess.Any())
            {
                // With nothing to save, no progress dialog is shown and the grids are not
                // refreshed.
                return;
            }

            ElementId[] spoolIdsToBeProcessed = spoolsToProcess.Select(x => x.SpoolId).ToArray();
            List<ViewSheet> generatedSheets = new List<ViewSheet>();
            List<string> errorMessages = new List<string>();

            // Configure the Progression Tracker
            ProgressDialogState result = new ProgressTrackerDialog()
                .WithOwner(this)
                .WithTitle(Strings.All_ProgressForm_SavingChanges)
                .WithProgress(spoolsToProcess.Length + packagesToProcess.Length)
                .Run((p) => ProcessSpools(p, spoolsToProcess, packagesToProcess, spoolIdsToBeProcessed, generatedSheets, errorMessages));

            // Let the user know the processing was cancelled
            if (result == ProgressDialogState.Canceled)
            {
                // A cancel only warns; the sheets already generated are still activated and the
                // errors still shown below.
                Logger.Warning(Strings.All_ProgressForm_Cancelled, StringHolder.Text);
            }

            // Display the Error Messages if any occurred
            if (errorMessages.Any())
            {
                // Messages are made distinct ignoring case and shown one per line in a single
                // error dialog.
                Logger.Error(string.Join(Environment.NewLine, errorMessages.Distinct(StringComparer.OrdinalIgnoreCase)), Strings.AllTitle_AtLeastOneWarning);
            }

            // Open the created sheets
            if (createSheetsIfRequired)
            {
                // Only the sheets collected in generatedSheets during processing are activated.
                RevitExtensions2.ActivateSheets(new UIDocument(ResourceSource.ActiveDocument), generatedSheets.ToArray());
            }

            RefreshGrids();
        }

        private IEnumerable<T> GetSpoolsForPackage(string packageName)
        {
            return SpoolsData.Where(x => x.PreFabPackageName == packageName);
        }

        private bool TryGenerateSheet(T spoolManagerData, IEnumerable<ElementId> generatedSheets, out ViewSheet sheetCreated, out string warning)
        {
            sheetCreated = null;
            warning = null;

            // Determine the attributes required to Generate the sheet
            SheetGenerator.Configure(ResourceSource.ActiveDocument, spoolManagerData.TitleBlock, spoolManagerData.TitleBlockType);

            // If the title block cannot be prepared, nothing is created and the warning names the
            // title block column and the chosen title block.
            if (!SheetGenerator.TryPrepare())
            {
                warning = string.Format(Strings.MSG_SpoolManager_CreateSheet_NoFile, TitleBlockColumn.Caption, spoolManagerData.TitleBlock);
            }
            else
            {
                // Attempt to generate the sheet
                try
                {
                    // The update is logged in its own transaction, named by the prefix plus the
                    // spool name, before the sheet is created. The ids of sheets already generated
                    // in this run are passed along.
                    RevitExtensions.RunInTransaction(ResourceSource.ActiveDocument, Strings.SpoolManager_CreateSheet_TransactionText + spoolManagerData.SpoolName, () => LogSpoolUpdate(spoolManagerData));

                    // Create the Sheet for the spool
                    sheetCreated = SheetGenerator.CreateAssemblySheet(spoolManagerData.SpoolId, spoolManagerData.SpoolName, generatedSheets);
                }
                catch (Autodesk.Revit.Exceptions.ArgumentException)
                {
                    // Revit's argument exception becomes a generic cannot-create message; any
                    // other exception is reported with its details.
                    warning = Strings.MSG_SpoolManager_CreateSheet_CanNotCreateASheet;
                }
                catch (Exception e)
                {
                    warning = e.GetDetails();
                }
            }

            // Success means only that no warning was set.
            return string.IsNullOrEmpty(warning);
        }

        private void OnGenerateSheetsClicked()
        {
            // Ensure there are valid spool manager items selected in the grid
            T[] spoolManagersData = ColumnEditorBinder.GetDataRowsOf<T>(SpoolsGridView).ToArray();
            // Generation stops while there are unsaved changes or when the grid yields no rows.
            if (!spoolManagersData.Any() || IsTrackerActive(true))
            {
                return;
            }

            // Let the user know that some of the spools are locked
            if (spoolManagersData.Any(x => x.IsLocked))
            {
                // Locked spools only trigger a suppressible warning; processing continues.
                SuppressibleMessageBox.ShowSuppressibleMessage(this, Text, Strings.MSG_SpoolManager_GenerateSheets_LockedSpools, Strings.MSG_SpoolManager_GenerateSheets_LockedSpoolsDetails, null, null, false, SuppressibleMessageBox.MessageIconKind.Warning);
            }

            // Ask the user before regenerating the spools that already have a sheet
            HashSet<string> spoolsWithSheets = new HashSet<string>(spoolManagersData.Where(x => x.ViewSheet != null).Select(x => x.SpoolName));
            // The set lists each spool name once in the confirmation message.
            if (spoolsWithSheets.Any())
            {
                if (!Logger.Confirm(string.Concat(Strings.MSG_SpoolManager_GenerateSheets_ExistingSheets, Strings.SpoolManager_GenerateSheets_ListPrefix, string.Join(Strings.SpoolManager_GenerateSheets_ListSeparator, spoolsWithSheets)), StringHolder.Text))
                {
                    return;
                }
            }

            // Let the user choose the title block and template for the sheets
            Func<T, string> getTitleBlockName, getTemplateName;
            // The selector returns per-spool functions for the title block and template;
            // cancelling it aborts generation.
            if (!TitleBlockSelector.TrySelect(spoolManagersData, this, GenerateSheetsButton.Caption, true, out getTitleBlockName, out getTemplateName))
            {
                return;
            }

            foreach (T spoolManagerData in spoolManagersData)
            {
                spoolManagerData.TitleBlock = getTitleBlockName(spoolManagerData);
                // The sheet condition is the chosen title block name followed by a fixed suffix.
                spoolManagerData.SpoolSheetCondition = string.Concat(spoolManagerData.TitleBlock, Strings.SpoolManager_GenerateSheets_StatusSuffix);
                spoolManagerData.TitleBlockType = getTemplateName(spoolManagerData);
                // Forcing Modified ensures every chosen row passes the tracker filter in
                // GenerateSheets, even if its values did not change.
                spoolManagerData.SetChangeState(ChangeTrackerState.Modified);
            }

            GenerateSheets(ShouldOpenGeneratedSheets());
        }
    }
}
