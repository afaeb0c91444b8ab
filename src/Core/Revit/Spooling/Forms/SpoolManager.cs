/*
 * Builds a spool manager window whose grid rows are of type T. The constructor reads the active
 * document's spool generation configuration once, then shares that one instance with the package
 * worker, which also receives this form. The worker is created only after the configuration has
 * loaded and the form has refreshed.
 */
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using alleBex.Core.Revit.UI;

namespace alleBex.Core.Revit.Spooling.Forms
{
    internal partial class SpoolManager<T> : SpoolManager where T : SpoolManagerDataBase, new()
    {
        public SpoolManager(AssemblySheetBuilder sheetGenerator, string caption, Stream iconResource) : base()
        {
            this.InitializeControls();
            this.SheetGenerator = sheetGenerator;
            this.SpoolGenerationConfig = DocumentStorageExtensions.GetConfiguration<SpoolGenerationData>(ResourceSource.ActiveDocument);

            this.Text = caption;
            this.IconResource = iconResource;

            this.LoadConfiguration();

            this.Refresh();

            this.ConfigurationFormAction.SetApplyAction(this.SetCommandsEnabled);
            this.PreFabPackageWorker = new PackageWorker(ResourceSource.ActiveDocument, SpoolGenerationConfig, this);

            this.FormClosing += OnFormClosing;
            this.FormClosed += OnFormClosed;
        }

        #region Private Properties

        /// <summary>
        /// Both binding lists are created with the form and are get-only, so they are filled in
        /// place rather than replaced.
        /// </summary>
        private BindingList<T> SpoolsData { get; } = new BindingList<T>();
        private BindingList<SheetRecord> PreFabPackagesData { get; } = new BindingList<SheetRecord>();

        private AssemblySheetBuilder SheetGenerator { get; }
        private SpoolGenerationData SpoolGenerationConfig { get; }
        private Stream IconResource { get; }
        private PackageWorker PreFabPackageWorker { get; }
        /// <summary>
        /// This is the only settable private property, and the constructor leaves it null.
        /// </summary>
        private IRecordSource SpoolingConfigurationData { get; set; }

        #endregion

    }
}
