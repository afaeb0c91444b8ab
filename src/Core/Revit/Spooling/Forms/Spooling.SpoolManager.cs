/*
 * Event handlers for a spool manager form that send toolbar clicks to whichever tab is selected,
 * the spools tab or the prefab packages tab. Each click handler checks TabControl.SelectedTabPage
 * and works on the rows of that tab's grid: rows of type T for spools, or SheetRecord rows for
 * packages. If neither tab is selected, the click handlers do nothing. Closing the form stores
 * SpoolGenerationConfig in the active document, and switching to the spools tab repopulates the
 * package items.
 */
using DevExpress.XtraTab;
using System.Linq;
using System.Windows.Forms;

namespace alleBex.Core.Revit.Spooling.Forms
{
    internal partial class SpoolManager<T>
        where T : SpoolManagerDataBase, new()
    {
        #region Events

        /// <summary>
        /// Passes true to GenerateSheets only when the value read from the constant table is
        /// nonzero.
        /// </summary>
        private void SetCommandsEnabled() => GenerateSheets(ConstantTable.ReadInt32(5896) != 0);

        /// <summary>
        /// Saves the generation configuration into the active document so it is kept with that
        /// document.
        /// </summary>
        private void OnFormClosed(object sender, FormClosedEventArgs e) => DocumentStorageExtensions.StoreConfigurationData(ResourceSource.ActiveDocument, SpoolGenerationConfig);

        private void OnTabPageChanged(object sender, TabPageChangedEventArgs e)
        {
            // Only the spools tab triggers a refresh; changing to any other tab does not
            // repopulate.
            if (e.Page == SpoolsTabPage)
            {
                PopulatePackageItems();
            }
        }

        private void OnPrimaryItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (TabControl.SelectedTabPage == SpoolsTabPage)
            {
                // Spools go through OnGenerateSheetsClicked, while the packages tab calls
                // GenerateSheets with no argument.
                OnGenerateSheetsClicked();
            }
            else if (TabControl.SelectedTabPage == PreFabPackagesTabPage)
            {
                GenerateSheets();
            }
        }

        private void OnSheetsItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (TabControl.SelectedTabPage == SpoolsTabPage)
            {
                // The rows become an array so that the count and the sheet lookups use the same
                // snapshot.
                var spools = ColumnEditorBinder.GetDataRowsOf<T>(SpoolsGridView).ToArray();

                // Each spool's sheet is found from its assembly, and the lookups run only when
                // ValidateSheetSelection enumerates the sequence.
                ValidateSheetSelection(SpoolsTabPage, spools.Length, spools.Select(s => s.Spool).Select(s => RevitExtensions2.FindSheetForAssembly(s)));
            }
            else if (TabControl.SelectedTabPage == PreFabPackagesTabPage)
            {
                var packages = ColumnEditorBinder.GetDataRowsOf<SheetRecord>(PreFabPackagesGridView).ToArray();

                ValidateSheetSelection(PreFabPackagesTabPage, packages.Length, packages.Select(p => p.ViewSheet));
            }
        }

        private void OnSearchItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (TabControl.SelectedTabPage == SpoolsTabPage)
            {
                // The stored names are passed by ref to the prompt and written back only when it
                // returns true, so a false result leaves the stored value unchanged.
                string sheetNames = CalendarGrid.Invoke(StaticHolder1293.Call());

                if (PromptForSheetNames(ColumnEditorBinder.GetDataRowsOf<T>(SpoolsGridView).Select(s => s.ViewSheet), ref sheetNames))
                {
                    SingletonHolder0244.Invoke(StaticHolder1293.Call(), sheetNames);
                }
            }
            else if (TabControl.SelectedTabPage == PreFabPackagesTabPage)
            {
                // Follows the same read, prompt and write pattern as the spools branch, but with a
                // separate read holder and write holder for packages.
                string sheetNames = Holder0823.Invoke(StaticHolder1293.Call());

                if (PromptForSheetNames(ColumnEditorBinder.GetDataRowsOf<SheetRecord>(PreFabPackagesGridView).Select(p => p.ViewSheet), ref sheetNames))
                {
                    SharedValueHolder66.Invoke(StaticHolder1293.Call(), sheetNames);
                }
            }
        }

        /// <summary>
        /// The spool rows selected in the grid.
        /// </summary>
        private SpoolManagerDataBase[] GetSelectedSpools() => ColumnEditorBinder.GetSelectedRows<T>(SpoolsGridView).ToArray();

        /// <summary>
        /// Unlike GetSelectedSpools, returns every data row in the grid, not only the selected
        /// ones.
        /// </summary>
        private SpoolManagerDataBase[] GetSpoolData()
        {
            SpoolManagerDataBase[] spoolsToProcess = ColumnEditorBinder.GetDataRowsOf<T>(SpoolsGridView).ToArray();

            return spoolsToProcess;
        }

        #endregion Events
    }
}
