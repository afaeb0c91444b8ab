using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors;

namespace alleBex.Core.Revit.ProductInfo.Forms
{
    /// <summary>
    /// Shows the add-in's version, the host and licence details, and the active model's details;
    /// the diagnostics report reads the same details through the static methods.
    /// </summary>
    internal sealed class AboutDialog : XtraForm
    {
        private System.ComponentModel.IContainer components;
        private LabelControl VersionLabelControl;
        private MemoEdit DetailsMemoEdit;
        private PanelControl ButtonsPanelControl;
        private SimpleButton OkSimpleButton;

        public AboutDialog()
        {
            InitializeComponent();
            VersionLabelControl.Text = string.Join(" ", ResourceSource.ExtensionName, ResourceSource.ExtensionVersion);
            Autodesk.Revit.DB.Document document = ResourceSource.ActiveDocument;
            IEnumerable<string> lines = GetDetailLines();
            if (document != null)
            {
                lines = lines.Concat(new[] { "", document.Title, GetPrimaryDetail(), GetSecondaryDetail(), GetTertiaryDetail() });
            }
            DetailsMemoEdit.Text = string.Join(System.Environment.NewLine, lines);
        }

        /// <summary>
        /// The active model's file path.
        /// </summary>
        internal static string GetPrimaryDetail() => ResourceSource.ActiveDocument?.PathName;

        /// <summary>
        /// Whether the active model is workshared.
        /// </summary>
        internal static string GetSecondaryDetail() => ResourceSource.ActiveDocument?.IsWorkshared.ToString();

        /// <summary>
        /// Whether the active model is a family.
        /// </summary>
        internal static string GetTertiaryDetail() => ResourceSource.ActiveDocument?.IsFamilyDocument.ToString();

        /// <summary>
        /// The host, the add-in's file, the user and the licence holder, one to a line.
        /// </summary>
        internal static IEnumerable<string> GetDetailLines()
        {
            yield return string.Join(" ", ResourceSource.ProductName, ResourceSource.RevitVersionBuild);
            yield return ResourceSource.ExtensionFile;
            yield return ResourceSource.CurrentUserName;
            yield return LorbenixSession.ClientInfo;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutDialog));
            this.VersionLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.DetailsMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.ButtonsPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.OkSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.DetailsMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ButtonsPanelControl)).BeginInit();
            this.ButtonsPanelControl.SuspendLayout();
            this.SuspendLayout();
            // VersionLabelControl
            this.VersionLabelControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.VersionLabelControl.Name = "VersionLabelControl";
            this.VersionLabelControl.Padding = new System.Windows.Forms.Padding(6);
            // DetailsMemoEdit
            this.DetailsMemoEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DetailsMemoEdit.Name = "DetailsMemoEdit";
            this.DetailsMemoEdit.Properties.ReadOnly = true;
            // ButtonsPanelControl
            this.ButtonsPanelControl.Controls.Add(this.OkSimpleButton);
            this.ButtonsPanelControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ButtonsPanelControl.Name = "ButtonsPanelControl";
            this.ButtonsPanelControl.Size = new System.Drawing.Size(444, 42);
            // OkSimpleButton
            this.OkSimpleButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.OkSimpleButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkSimpleButton.Location = new System.Drawing.Point(357, 9);
            this.OkSimpleButton.Name = "OkSimpleButton";
            this.OkSimpleButton.Size = new System.Drawing.Size(75, 23);
            this.OkSimpleButton.Text = resources.GetString("OkSimpleButton.Text");
            // AboutDialog
            this.AcceptButton = this.OkSimpleButton;
            this.CancelButton = this.OkSimpleButton;
            this.ClientSize = new System.Drawing.Size(444, 301);
            this.Controls.Add(this.DetailsMemoEdit);
            this.Controls.Add(this.VersionLabelControl);
            this.Controls.Add(this.ButtonsPanelControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.DetailsMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ButtonsPanelControl)).EndInit();
            this.ButtonsPanelControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
