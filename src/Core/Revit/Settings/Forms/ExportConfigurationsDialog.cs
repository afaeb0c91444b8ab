using alleBex.Core.Revit.UI;

namespace alleBex.Core.Revit.Settings.Forms
{
    /// <summary>
    /// The settings export that ExportConfigurationsCommand shows: OK exports every configuration
    /// stored in the active document into a folder the user picks.
    /// </summary>
    internal sealed class ExportConfigurationsDialog : ValidatedForm
    {
        private System.ComponentModel.IContainer components;
        private ConfigurationFormAction ConfigurationFormAction;

        public ExportConfigurationsDialog()
        {
            InitializeComponent();
            // The export always reads from the active document, whatever else is open.
            ConfigurationFormAction.OKButton.Click += (sender, e) => ExportConfigurationsCommand.ExportConfigurations(this, ResourceSource.ActiveDocument);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Apply, export/import and take-ownership are hidden. The form is only the 35-pixel action
        /// bar.
        /// </summary>
        private void InitializeComponent()
        {
            this.ConfigurationFormAction = new ConfigurationFormAction();
            this.SuspendLayout();
            // ConfigurationFormAction
            this.ConfigurationFormAction.ApplyButtonVisible = false;
            this.ConfigurationFormAction.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ConfigurationFormAction.ExportImportVisible = false;
            this.ConfigurationFormAction.Name = "ConfigurationFormAction";
            this.ConfigurationFormAction.Size = new System.Drawing.Size(324, 35);
            this.ConfigurationFormAction.TakeOwnershipVisible = false;
            // ExportConfigurationsDialog
            this.ClientSize = new System.Drawing.Size(324, 35);
            this.Controls.Add(this.ConfigurationFormAction);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportConfigurationsDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
