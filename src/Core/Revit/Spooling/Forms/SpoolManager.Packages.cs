using System;
using System.Collections.Generic;
using System.Linq;
using alleBex.Core.Revit.UI;
using alleBex.Core.Revit.UI.Forms;
using Autodesk.Revit.DB;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace alleBex.Core.Revit.Spooling.Forms
{
    /// <summary>
    /// Generic spool manager form that uses the SpoolManagerDataBase class.
    /// </summary>
    /// <typeparam name="T">The type of the spool manager data, which extends SpoolManagerDataBase.</typeparam>
    internal partial class SpoolManager<T> : SpoolManager where T : SpoolManagerDataBase, new()
    {
        #region Spool

        /// <summary>
        /// Processes the selected spools and generates their sheets.
        /// </summary>
        protected override void ProcessSpoolsAsync()
        {
            // Get selected spools
            var spoolsToProcess = ColumnEditorBinder.GetSelectedRows<T>(SpoolsGridView).ToArray();
            if (spoolsToProcess.Length == 0) return;
            
            // Taken once, before the dialog runs, so the full selection is passed to every
            // GenerateSheet call.
            var spoolIdsToBeProcessed = spoolsToProcess.Select(s => s.SpoolId).ToArray();
            var packagesToProcess = ColumnEditorBinder.GetSelectedRows<SheetRecord>(PreFabPackagesGridView).ToArray();
            var errorMessages = new List<string>();
            var generatedSheets = new List<ViewSheet>();

            var title = "Processing Spools...";
            var statusMessages = new[]
            {
                "Generating spool details and downloading to PC"
            };

            new ProgressTrackerDialog()
                .WithOwner(this)
                .WithTitle(title)
                .WithInfo(statusMessages[0])
                .WithProgress(spoolsToProcess.Length + packagesToProcess.Length)
                .Run(dialog => ProcessSpools(dialog, spoolsToProcess, packagesToProcess, spoolIdsToBeProcessed, generatedSheets, errorMessages));
        }

        /// <summary>
        /// Saves the given spools and packages, one progress step each.
        /// </summary>
        private void ProcessSpools(ProgressTrackerDialog dialog, T[] spoolsToProcess, SheetRecord[] packagesToProcess,
            ElementId[] spoolIdsToBeProcessed, List<ViewSheet> generatedSheets, ICollection<string> errorMessages)
        {
            // Spools and packages share this counter, so the dialog keeps advancing past the
            // spool count into the packages.
            int processedCount = 0;

            // Process each spool
            foreach (var spoolManagerData in spoolsToProcess)
            {
                // Update dialog with status information
                dialog.Advance(processedCount++, $"Processing: {spoolManagerData.SpoolName}...");
                int earlierErrorCount = errorMessages.Count;
                // Each spool gets its own transaction, so a failure in one spool's validation
                // does not roll back the work already committed for earlier spools.
                RevitExtensions.ExecuteTransaction(ResourceSource.ActiveDocument,
                    $"Assign Loaded Data To Grid Control: {spoolManagerData.SpoolName}",
                    () =>
                    {
                        var assembly = spoolManagerData.Spool;

                        // When validation succeeds, configError is not merged, but
                        // parameterErrors is still read below, so per-parameter errors are
                        // reported either way.
                        if (!spoolManagerData.TryGetParameterNames(SpoolingConfigurationData, out var parameterErrors, out var configError))
                            CollectionHelper.AddRange(errorMessages, configError);

                        // Parameter errors go to the sheet manager as an Updated update
                        // tied to this assembly, not into errorMessages, so they never show up
                        // as pending action text.
                        if (parameterErrors.Any())
                            SpoolSheetManager.NotifySpoolUpdated(ResourceSource.ActiveDocument,
                                new SpoolSheetManager.SpoolUpdateEventArgs(SpoolSheetManager.SpoolUpdateAction.Updated,
                                    assembly, null, parameterErrors));
                    });

                if (spoolManagerData.IsSpoolValid)
                {
                    // Sheet generation receives the ids of every selected spool, not just this
                    // one.
                    if (TryGenerateSheet(spoolManagerData, spoolIdsToBeProcessed,
                            out var generatedSheet,
                            out var errorMessage))
                    {
                        generatedSheets.Add(generatedSheet);
                        spoolManagerData.ViewSheet = generatedSheet;
                    }
                    else
                    {
                        errorMessages.Add(errorMessage);
                    }
                }

                // errorMessages is shared across the whole run, so only the errors added for this
                // spool are read; null when this spool has none.
                spoolManagerData.SetPendingActionText(errorMessages.Skip(earlierErrorCount).FirstOrDefault());
                // The assembly instance is fetched again here rather than reused from inside
                // the transaction, because that local only exists in the lambda.
                spoolManagerData.SetCustomStatus(spoolManagerData.Spool, spoolManagerData.SpoolStatus);
                // Success is set even when validation or sheet generation failed; the failures
                // surface only through the pending action text and the reported errors.
                spoolManagerData.SetChangeState(ChangeTrackerState.Computed);

                dialog.UpdateElapsedTime();
            }
        
            // All selected packages are checked inside one transaction, after every spool has
            // been processed.
            RevitExtensions.ExecuteTransaction(ResourceSource.ActiveDocument,
                $"Assign Loaded Data To Grid Control: {PreFabPackagesTabPage.Text}",
                () =>
                {
                    // Process each package
                    foreach (var package in packagesToProcess)
                    {
                        // Update dialog with status information
                        dialog.Advance(processedCount++, $"Processing: {package.Name}...");

                        // Validate package assemblies exist
                        if (!package.CheckAssemblies(null, false))
                        {
                            // The same text is added for every invalid package; it is shown
                            // only once.
                            errorMessages.Add($"Pack ID is not valid in this model space in tab {PreFabPackagesTabPage.Text}");
                        }

                        dialog.UpdateElapsedTime();
                    }
                });

            // Refreshes the package trackers once, after all spools and packages are done.
            PreFabPackagesGridView.RefreshTrackers(PreFabPackagesData);
        }
        #endregion

        #region Spool Manager Data Base

        /// <summary>
        /// Processes all prefabrication package spools and applies title blocks
        /// </summary>
        /// <param name="selectedPackages">Array of selected package titles to process</param>
        /// <param name="getTitleBlock">Function to extract the title block from a package</param>
        /// <param name="getTitleBlockType">Function to extract the title block type from a package</param>
        protected override void TransferPacks(SheetRecord[] selectedPackages, 
            Func<SheetRecord, string> getTitleBlock, Func<SheetRecord, string> getTitleBlockType)
        {
            string title = "Transferring Spool Packages...";
            var statusMessage = new[]
            {
                $"Transferring spool packages from '{PreFabPackagesTabPage}'."
            };

            new ProgressTrackerDialog()
                .WithOwner(this)
                .WithTitle(title)
                .WithInfo(statusMessage[0])
                .WithProgress(selectedPackages.Length)
                .Run(dialog => TransferPacks(dialog, selectedPackages, getTitleBlock, getTitleBlockType));
        }

        /// <summary>
        /// Transfers the packages with the given progress dialog, one step each.
        /// </summary>
        private void TransferPacks(ProgressTrackerDialog dialog, SheetRecord[] selectedPackages,
            Func<SheetRecord, string> getTitleBlock, Func<SheetRecord, string> getTitleBlockType)
        {
            // Process each selected package
            foreach (var package in selectedPackages)
            {
                dialog.WithInfo($"Processing Spool Pack: {package.Name}...");

                // Only handle packages whose sheet number could be set
                if (package.TrySetSheetNumber(false))
                {
                    // A failure in one package is logged and the loop moves on, so the
                    // remaining packages are still transferred and the dialog still advances.
                    try
                    {
                        // Update the package with title block and title block type
                        package.TitleBlock = getTitleBlock(package);
                        package.TitleBlockType = getTitleBlockType(package);

                        // Save the package and update its spools
                        package.SaveChanges();
                        // Spools are marked as transferred only after SaveChanges returns
                        // without throwing.
                        GetSpoolsForPackage(package.Name).ForEach(spool => spool.SetChangeState(ChangeTrackerState.Computed));
                    }
                    catch (Exception ex)
                    {
                        // Log any errors that occurred during processing
                        Logger.LogError($"Error processing Spool Pack '{package.Name}': {ex.Message}", StringHolder.Text);
                    }
                }
                
                // Runs for packages whose sheet number could not be set as well, so progress
                // always reaches the number of selected packages.
                dialog.Increment();
            }
        }

        /// <inheritdoc/>
        protected virtual void SetSpoolPackageName(IEnumerable<T> spools, string packageName)
        {
            spools.ForEach(s => s.PreFabPackageName = packageName);
        }

        /// <summary>
        /// Deletes the given prefabrication packages from the list and clears the package of their spools
        /// </summary>
        /// <param name="packagesToDelete"></param>
        protected override void DeletePackages(SheetRecord[] packagesToDelete)
        {
            RevitExtensions.ExecuteTransaction(ResourceSource.ActiveDocument, "Delete Packages", () =>
            {
                // Only packages with a spool creation status of 4 are removed; any other selected
                // package is left untouched.
                var transferredPackages = packagesToDelete
                    .Where(p => (int)p.GetChangeState() == 4);

                foreach (var package in transferredPackages)
                {
                    // The package is taken out of the list before its assemblies are checked; its
                    // spools are then reset through AssemblyInstances.
                    PreFabPackagesData.Remove(package);
                    package.CheckAssemblies(null, false);

                    package.GetAssemblies().ForEach(spool =>
                        SpoolsData.First(s => s.SpoolId == spool.Id).PreFabPackageName = StringHolder.Text);
                }
            });
        }

        /// <inheritdoc/>
        protected override bool UpdateSpool(Guid spoolId, string packageName)
        {
            // spoolId is not used here; the result is true when any spool's package id contains
            // packageName, compared with the invariant culture.
            return SpoolsData.Any(s => s.PreFabPackageName.ContainsInvariant(packageName));
        }

        /// <inheritdoc/>
        protected virtual void LogSpoolUpdate(T spoolManagerData)
        {
            RevitExtensions.ExecuteTransaction(ResourceSource.ActiveDocument, "Update Spool",
                () => SpoolSheetManager.NotifySpoolUpdated(ResourceSource.ActiveDocument, new SpoolSheetManager.SpoolUpdateEventArgs(SpoolSheetManager.SpoolUpdateAction.Updated, ResourceSource.ActiveDocument, spoolManagerData.SpoolId)));
        }

        /// <inheritdoc/>
        protected override void RenameSpool(SpoolRenameManager renamer)
        {
            // A renamed spool with no matching entry in SpoolsData is skipped by the
            // null-conditional call.
            renamer.ApplyRenames(renamedSpool =>
                SpoolsData.FirstOrDefault(s => s.SpoolId == renamedSpool.Spool.SpoolId)?
                    .OnRename(renamer.Document, renamedSpool));
        }
        #endregion
    }
}
