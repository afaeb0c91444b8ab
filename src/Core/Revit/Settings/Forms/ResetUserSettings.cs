using alleBex.Core.Revit.UI;
using DevExpress.XtraEditors;

namespace alleBex.Core.Revit.Settings.Forms
{
    /// <summary>
    /// Lets the user pick which personal settings to reset; the command reads the ticked boxes
    /// after OK.
    /// </summary>
    internal sealed class ResetUserSettings : ValidatedForm
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// These are internal so the command can read their Checked state after OK.
        /// </summary>
        internal CheckEdit MachineSettingsCheckEdit;
        internal CheckEdit WindowPositionCheckEdit;
        internal CheckEdit GridStatesCheckEdit;
        internal CheckEdit ResetThemeCheckEdit;
        internal CheckEdit SuppressedMessagesCheckEdit;
        private ConfigurationFormAction ConfigurationFormAction;

        public ResetUserSettings()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// The boxes are 26 pixels apart from y=12 to y=116. A height of 187 leaves room for the
        /// 35-pixel bar docked at the bottom.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResetUserSettings));
            this.MachineSettingsCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.WindowPositionCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.GridStatesCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.ResetThemeCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.SuppressedMessagesCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.ConfigurationFormAction = new ConfigurationFormAction();
            ((System.ComponentModel.ISupportInitialize)(this.MachineSettingsCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WindowPositionCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridStatesCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ResetThemeCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SuppressedMessagesCheckEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // MachineSettingsCheckEdit
            this.MachineSettingsCheckEdit.Location = new System.Drawing.Point(12, 12);
            this.MachineSettingsCheckEdit.Name = "MachineSettingsCheckEdit";
            this.MachineSettingsCheckEdit.Properties.Caption = resources.GetString("MachineSettingsCheckEdit.Properties.Caption");
            this.MachineSettingsCheckEdit.Size = new System.Drawing.Size(300, 20);
            // WindowPositionCheckEdit
            this.WindowPositionCheckEdit.Location = new System.Drawing.Point(12, 38);
            this.WindowPositionCheckEdit.Name = "WindowPositionCheckEdit";
            this.WindowPositionCheckEdit.Properties.Caption = resources.GetString("WindowPositionCheckEdit.Properties.Caption");
            this.WindowPositionCheckEdit.Size = new System.Drawing.Size(300, 20);
            // GridStatesCheckEdit
            this.GridStatesCheckEdit.Location = new System.Drawing.Point(12, 64);
            this.GridStatesCheckEdit.Name = "GridStatesCheckEdit";
            this.GridStatesCheckEdit.Properties.Caption = resources.GetString("GridStatesCheckEdit.Properties.Caption");
            this.GridStatesCheckEdit.Size = new System.Drawing.Size(300, 20);
            // ResetThemeCheckEdit
            this.ResetThemeCheckEdit.Location = new System.Drawing.Point(12, 90);
            this.ResetThemeCheckEdit.Name = "ResetThemeCheckEdit";
            this.ResetThemeCheckEdit.Properties.Caption = resources.GetString("ResetThemeCheckEdit.Properties.Caption");
            this.ResetThemeCheckEdit.Size = new System.Drawing.Size(300, 20);
            // SuppressedMessagesCheckEdit
            this.SuppressedMessagesCheckEdit.Location = new System.Drawing.Point(12, 116);
            this.SuppressedMessagesCheckEdit.Name = "SuppressedMessagesCheckEdit";
            this.SuppressedMessagesCheckEdit.Properties.Caption = resources.GetString("SuppressedMessagesCheckEdit.Properties.Caption");
            this.SuppressedMessagesCheckEdit.Size = new System.Drawing.Size(300, 20);
            // ConfigurationFormAction
            this.ConfigurationFormAction.ApplyButtonVisible = false;
            this.ConfigurationFormAction.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ConfigurationFormAction.ExportImportVisible = false;
            this.ConfigurationFormAction.Name = "ConfigurationFormAction";
            this.ConfigurationFormAction.Size = new System.Drawing.Size(324, 35);
            this.ConfigurationFormAction.TakeOwnershipVisible = false;
            // ResetUserSettings
            this.ClientSize = new System.Drawing.Size(324, 187);
            this.Controls.Add(this.MachineSettingsCheckEdit);
            this.Controls.Add(this.WindowPositionCheckEdit);
            this.Controls.Add(this.GridStatesCheckEdit);
            this.Controls.Add(this.ResetThemeCheckEdit);
            this.Controls.Add(this.SuppressedMessagesCheckEdit);
            this.Controls.Add(this.ConfigurationFormAction);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ResetUserSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.MachineSettingsCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WindowPositionCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridStatesCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ResetThemeCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SuppressedMessagesCheckEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
