using System;
using System.Linq;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.UI;
using alleBex.Core.Revit.UI.Forms;

namespace alleBex.Core.Revit.Spooling.Forms
{
    internal partial class SpoolManager<T> where T : SpoolManagerDataBase, new()
    {
        /// <summary>
        /// One row and one progress step per spool; the packages of the document are read in the
        /// last step.
        /// </summary>
        private void LoadSpools(ProgressTrackerDialog progress, AssemblyInstance[] spools, ViewSheet[] sheets)
        {
            int step = 0;
            foreach (AssemblyInstance spool in spools)
            {
                progress.Advance(step++, spool.Name);
                T spoolData = new T();
                spoolData.UpdateSpool(spool, sheets);
                SpoolsData.Add(spoolData);
            }

            progress.Advance(step, PreFabPackagesTabPage.Text);
            CollectionHelper.AddRange(PreFabPackagesData, SheetRecord.LoadSheetItems(ResourceSource.ActiveDocument, false, true));
        }

        /// <summary>
        /// True when a spool row, or with includePackages also a package row, has changed.
        /// </summary>
        private bool IsTrackerActive(bool includePackages)
        {
            return SpoolsData.Any(ChangeTrackerGridExtensions.IsTrackerActive)
                || includePackages && PreFabPackagesData.Any(ChangeTrackerGridExtensions.IsTrackerActive);
        }

        /// <summary>
        /// An operation on the model waits until the changes in the grids are saved; notify tells
        /// the user so.
        /// </summary>
        private bool IsOperationBlocked(bool notify)
        {
            if (!IsTrackerActive(true))
            {
                return false;
            }
            if (notify)
            {
                Logger.ShowMessage(SpoolingResources.SpoolManagerSaveChangesFirstNotice, Text);
            }
            return true;
        }

        /// <summary>
        /// The user's choice of opening the sheets that are made.
        /// </summary>
        private static bool ShouldOpenGeneratedSheets()
        {
            return ApplicationBase.UserSettingsDataCore.SpoolingRememberedData.OpenSheetsOnCreation;
        }

        /// <summary>
        /// Each tab shows the number of its rows.
        /// </summary>
        private void UpdateCounters()
        {
            SpoolsTabPage.Text = string.Format("{0} ({1})", SpoolsTabPage.Text, SpoolsData.Count);
            PreFabPackagesTabPage.Text = string.Format("{0} ({1})", PreFabPackagesTabPage.Text, PreFabPackagesData.Count);
        }

        /// <summary>
        /// The selectors and handlers that the spool and package commands pass on.
        /// </summary>
        private sealed class SelectorCache
        {
            public static readonly SelectorCache Instance = new SelectorCache();

            /// <summary>
            /// A package that already has its sheet.
            /// </summary>
            internal bool IsPackageFlagged(SheetRecord package)
            {
                return package.ViewSheet != null;
            }

            internal string DescribePackageId(SheetRecord package)
            {
                return package.ViewSheet.SheetNumber;
            }

            internal AssemblyInstance SpoolToAssemblyInstance(T spool)
            {
                return spool.Spool;
            }

            /// <summary>
            /// A spool that already carries the sheet number of a package.
            /// </summary>
            internal bool IsSheetAssembly(AssemblyInstance assembly)
            {
                return !StringExtensions.IsNullOrEmpty(SpoolNameReader.GetName(assembly));
            }

            /// <summary>
            /// Gives each renamed package its new name, on its sheet, views and elements. The
            /// elements are read under the old name first.
            /// </summary>
            internal void OnSpoolRenamed(SpoolRenameData[] renames)
            {
                foreach (SpoolRenameData rename in renames)
                {
                    SheetRecord package = rename.PreFabPackage;
                    package.GetAllElements();
                    package.Name = rename.NewName;
                    package.CheckAssemblies(null, false);
                }
            }
        }

        private sealed class TitleBlockContext
        {
            public SpoolManager<T> Owner;
            public SheetRecord[] selectedPackages;
            public Func<SheetRecord, string> getTitleBlock;
            public Func<SheetRecord, string> getTitleBlockType;

            internal void ApplyTitleBlocks(ProgressTrackerDialog dialog)
            {
                Owner.TransferPacks(dialog, selectedPackages, getTitleBlock, getTitleBlockType);
            }
        }

        private sealed class PackageNameSetter
        {
            public string packageName;

            internal void SetPackageName(T spool)
            {
                spool.PreFabPackageName = packageName;
            }
        }

        private sealed class PackageDeletionContext
        {
            public SpoolManager<T> Owner;
            public SheetRecord[] packagesToDelete;

            /// <summary>
            /// Takes each package out of the grid and clears its name from its spools and
            /// elements.
            /// </summary>
            internal void DeletePackages()
            {
                foreach (SheetRecord package in packagesToDelete)
                {
                    Owner.PreFabPackagesData.Remove(package);
                    Owner.SetSpoolPackageName(Owner.SpoolsData.Where(spool => package.GetAssemblies().Any(assembly => assembly.Id == spool.SpoolId)), StringHolder.Text);
                    QueryHelpers.ForEach(package.GetAllElements(true), element => RevitExtensions.SetParameterValue(element, ParameterIds.GetString(21966), StringHolder.Text));
                }
            }
        }

        private sealed class SpoolRenameContext
        {
            public SpoolManager<T> Owner;
            public SpoolRenameManager renamer;

            /// <summary>
            /// Gives each renamed spool its new name, then lets the rows act on the renames.
            /// </summary>
            internal void ApplyRename(SpoolRenameData[] renames)
            {
                foreach (SpoolRenameData rename in renames)
                {
                    rename.Spool.Spool.AssemblyTypeName = rename.NewName;
                    rename.Spool.SpoolName = rename.NewName;
                }
                Owner.RenameSpool(renamer);
            }
        }
    }
}
