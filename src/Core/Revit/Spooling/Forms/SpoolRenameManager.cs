using System;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;

namespace alleBex.Core.Revit.Spooling.Forms
{
    /// <summary>
    /// Renames the selected spools or packages with one rename algorithm: the algorithm works out
    /// the new names, and the caller writes them in one transaction.
    /// </summary>
    internal class SpoolRenameManager
    {
        public SpoolRenameManager(Document document, SpoolRenameAlgorithm options, SpoolManagerDataBase[] spools)
        {
            Document = document;
            Options = options;
            Options.Document = document;
            Source = new SpoolRenameDataSource(this, spools);
        }

        public SpoolRenameManager(Document document, SpoolRenameAlgorithm options, SheetRecord[] preFabPackages)
        {
            Document = document;
            Options = options;
            Options.Document = document;
            Source = new SpoolRenameDataSource(this, preFabPackages);
        }

        public Document Document { get; }

        public SpoolRenameAlgorithm Options { get; }

        public SpoolRenameDataSource Source { get; }

        /// <summary>
        /// The renames of the last run; names that stay the same are left out.
        /// </summary>
        public SpoolRenameData[] Renames { get; private set; } = Array.Empty<SpoolRenameData>();

        /// <summary>
        /// Works out the new names and hands them to applyRenames inside one transaction named
        /// after the algorithm. Returns false, after telling the user, when no name changes.
        /// </summary>
        public bool Rename(IWin32Window owner, Action<SpoolRenameData[]> applyRenames)
        {
            Renames = Options.GenerateRenames(Source).Where(rename => rename.NewName != rename.OldName).ToArray();
            if (!Renames.Any())
            {
                Logger.ShowMessage(SpoolingResources.RenameNoChangesNotice, Options.GetAlgorithmName());
                return false;
            }

            Options.PostProcess(this, Renames);
            RevitExtensions.RunInTransaction(Document, Options.GetAlgorithmName(), () => applyRenames(Renames));
            return true;
        }

        public void ApplyRenames(Action<SpoolRenameData> applyRename)
        {
            foreach (SpoolRenameData rename in Renames)
            {
                applyRename(rename);
            }
        }
    }
}
