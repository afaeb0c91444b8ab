using System.Windows.Forms;
using Autodesk.Revit.DB;

namespace alleBex.Core.Revit.Spooling.Forms
{
    /// <summary>
    /// Makes the prefabrication packages of the Spool Manager: asks for the package's name and
    /// title block, writes the package to its spools and keeps the next name in the document.
    /// </summary>
    internal class PackageWorker
    {
        private readonly Document document;
        private readonly SpoolGenerationData configuration;
        private readonly IWin32Window owner;
        private SheetRecord pendingPackage;

        public PackageWorker(Document document, SpoolGenerationData configuration, IWin32Window owner)
        {
            this.document = document;
            this.configuration = configuration;
            this.owner = owner;
        }

        /// <summary>
        /// The package asked for last; null until one is asked for.
        /// </summary>
        internal SpoolPackage Package { get; private set; }

        /// <summary>
        /// Asks for the package; the name it is given, or empty when the dialog is cancelled.
        /// </summary>
        internal string GetPackageName()
        {
            using (CreatePackageOrSpoolDialog dialog = new CreatePackageOrSpoolDialog(configuration.NextPreFabPackageName))
            {
                if (dialog.ShowDialog(owner) != DialogResult.OK)
                {
                    return StringHolder.Text;
                }
                Package = new SpoolPackage(dialog.NameText, dialog.TitleBlockName, dialog.TitleBlockType, dialog.CreateSheetsChecked, dialog.OpenSheetsChecked);
                return Package.Name;
            }
        }

        /// <summary>
        /// The package record of the spools; the model is written on Commit.
        /// </summary>
        internal SheetRecord CreatePackage(AssemblyInstance[] assemblies, string packageName)
        {
            pendingPackage = new SheetRecord();
            pendingPackage.Name = packageName;
            pendingPackage.AssignElements(assemblies);
            return pendingPackage;
        }

        /// <summary>
        /// Writes the package's name, level and status to its spools and their elements.
        /// </summary>
        internal void Commit()
        {
            RevitExtensions.RunInTransaction(document, pendingPackage.Name, () => pendingPackage.CheckAssemblies(null, false));
        }

        /// <summary>
        /// Counts the package name up and keeps it in the document as the next package's name.
        /// </summary>
        internal void Finish()
        {
            Package.IncrementNumber();
            configuration.NextPreFabPackageName = Package.Name;
            DocumentStorageExtensions.StoreConfigurationData(document, configuration);
            pendingPackage = null;
        }
    }
}
