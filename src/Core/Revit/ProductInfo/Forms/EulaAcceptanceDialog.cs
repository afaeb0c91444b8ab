using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using alleBex.Core.Revit.Framework;

namespace alleBex.Core.Revit.ProductInfo.Forms
{
    /// <summary>
    /// Shows the licence agreement. Only Accept records an acceptance; Decline or closing the
    /// window leaves the agreement refused.
    /// </summary>
    internal sealed class EulaAcceptanceDialog : XtraForm
    {
        private System.ComponentModel.IContainer components;
        private MemoEdit EulaMemoEdit;
        private PanelControl ButtonsPanelControl;
        private SimpleButton AcceptSimpleButton;
        private SimpleButton DeclineSimpleButton;

        private EulaAcceptanceDialog()
        {
            InitializeComponent();
            AcceptSimpleButton.Text = ProductInfoResources.Accept;
            DeclineSimpleButton.Text = ProductInfoResources.Decline;
        }

        /// <summary>
        /// Returns true only when the agreement stands accepted; a refusal is told to the user and
        /// returns false, so the add-in does not start.
        /// </summary>
        internal static bool CheckAndExecuteAgreementAction(bool showAlways)
        {
            if (CheckEulaAcceptance(showAlways))
            {
                return true;
            }
            Logger.Information(ProductInfoResources.MustAcceptEulaNotice, null);
            return false;
        }

        /// <summary>
        /// Shows the agreement unless this product version's acceptance is recorded and showAlways
        /// is false. Accepting records it in the user settings; refusing removes this version's
        /// record, so the next start asks again.
        /// </summary>
        internal static bool CheckEulaAcceptance(bool showAlways)
        {
            GlobalUserSettingsDataBase settings = ApplicationBase.UserSettingsDataCore;
            string version = StartupApplication.ProductVersion;
            // The match is on the exact version string, so each new product version asks again.
            // Missing settings or a missing list leave this null, and the dialog is shown.
            EulaAcceptance recorded = settings?.EulaAcceptances?.FirstOrDefault(acceptance => acceptance.ProductVersion == version);
            // With showAlways, the dialog appears even over a recorded acceptance, and a decline
            // then removes that record.
            if (recorded != null && !showAlways)
            {
                return true;
            }

            bool accepted;
            using (EulaAcceptanceDialog dialog = new EulaAcceptanceDialog())
            {
                // Only Accept yields OK; Decline and closing the window both count as a refusal.
                accepted = dialog.ShowDialog(ResourceSource.MainWindowHandle) == DialogResult.OK;
            }

            // Settings are written only when the outcome differs from the record, so accepting a
            // recorded version or declining an unrecorded one saves nothing. Without settings,
            // nothing is stored, but the answer is still returned.
            if (settings != null && accepted != (recorded != null))
            {
                // Drops this version's record and keeps the acceptances of other versions. A
                // missing list counts as empty.
                EulaAcceptance[] others = (settings.EulaAcceptances ?? Array.Empty<EulaAcceptance>()).Where(acceptance => acceptance != recorded).ToArray();
                settings.EulaAcceptances = accepted
                    ? others.Concat(new[] { new EulaAcceptance { ProductVersion = version, AcceptedOn = DateTime.Now } }).ToArray()
                    : others;
                GlobalUserSettingsDataBase.Save(settings);
            }
            return accepted;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EulaAcceptanceDialog));
            this.EulaMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.ButtonsPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.AcceptSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.DeclineSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.EulaMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ButtonsPanelControl)).BeginInit();
            this.ButtonsPanelControl.SuspendLayout();
            this.SuspendLayout();
            // EulaMemoEdit
            this.EulaMemoEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EulaMemoEdit.Name = "EulaMemoEdit";
            this.EulaMemoEdit.Properties.ReadOnly = true;
            this.EulaMemoEdit.Text = resources.GetString("EulaMemoEdit.Text");
            // ButtonsPanelControl
            this.ButtonsPanelControl.Controls.Add(this.AcceptSimpleButton);
            this.ButtonsPanelControl.Controls.Add(this.DeclineSimpleButton);
            this.ButtonsPanelControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ButtonsPanelControl.Name = "ButtonsPanelControl";
            this.ButtonsPanelControl.Size = new System.Drawing.Size(584, 42);
            // AcceptSimpleButton
            this.AcceptSimpleButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.AcceptSimpleButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.AcceptSimpleButton.Location = new System.Drawing.Point(416, 9);
            this.AcceptSimpleButton.Name = "AcceptSimpleButton";
            this.AcceptSimpleButton.Size = new System.Drawing.Size(75, 23);
            // DeclineSimpleButton
            this.DeclineSimpleButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.DeclineSimpleButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.DeclineSimpleButton.Location = new System.Drawing.Point(497, 9);
            this.DeclineSimpleButton.Name = "DeclineSimpleButton";
            this.DeclineSimpleButton.Size = new System.Drawing.Size(75, 23);
            // EulaAcceptanceDialog
            this.CancelButton = this.DeclineSimpleButton;
            this.ClientSize = new System.Drawing.Size(584, 461);
            this.Controls.Add(this.EulaMemoEdit);
            this.Controls.Add(this.ButtonsPanelControl);
            this.Name = "EulaAcceptanceDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = resources.GetString("$this.Text");
            ((System.ComponentModel.ISupportInitialize)(this.EulaMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ButtonsPanelControl)).EndInit();
            this.ButtonsPanelControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
