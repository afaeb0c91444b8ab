using System.Collections.Generic;
using System.Linq;
using alleBex.Core.Revit.UI;
using DevExpress.XtraEditors;

namespace alleBex.Core.Revit.ProductInfo.Forms
{
    /// <summary>
    /// Shows the add-in's version, the host and licence details, and the active model's details;
    /// the diagnostics report reads the same details through the static methods.
    /// </summary>
    internal sealed class AboutDialog : ValidatedForm
    {
        private System.ComponentModel.IContainer components;
        private LabelControl VersionLabelControl;
        private MemoEdit DetailsMemoEdit;
        private ConfigurationFormAction ConfigurationFormAction;

        public AboutDialog()
        {
            InitializeComponent();
            VersionLabelControl.Text = string.Join(" ", ResourceSource.ExtensionName, ResourceSource.ExtensionVersion);
            Autodesk.Revit.DB.Document document = ResourceSource.ActiveDocument;
            // The lines are produced lazily, so the values are read when they are joined below.
            IEnumerable<string> lines = GetDetailLines();
            if (document != null)
            {
                // The blank entry separates the model lines from the host lines. The model lines
                // are added only with an open document, since the detail methods return null
                // without one.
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
            // Each value takes its own line in both this dialog and the diagnostics report.
            // Reordering these lines changes both.
            yield return string.Join(" ", ResourceSource.ProductName, ResourceSource.RevitVersionBuild);
            yield return ResourceSource.ExtensionFile;
            yield return ResourceSource.CurrentUserName;
            yield return LorbenixSession.ClientInfo;
        }

        protected override void Dispose(bool disposing)
        {
            // This form's InitializeComponent never creates components, so it stays null and only
            // the base dispose runs.
            if (disposing && components != null) components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.VersionLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.DetailsMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.ConfigurationFormAction = new ConfigurationFormAction();
            ((System.ComponentModel.ISupportInitialize)(this.DetailsMemoEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // VersionLabelControl
            this.VersionLabelControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.VersionLabelControl.Name = "VersionLabelControl";
            this.VersionLabelControl.Padding = new System.Windows.Forms.Padding(6);
            // DetailsMemoEdit
            this.DetailsMemoEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DetailsMemoEdit.Name = "DetailsMemoEdit";
            this.DetailsMemoEdit.Properties.ReadOnly = true;
            // ConfigurationFormAction
            this.ConfigurationFormAction.ApplyButtonVisible = false;
            this.ConfigurationFormAction.CancelButtonVisible = false;
            this.ConfigurationFormAction.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ConfigurationFormAction.ExportImportVisible = false;
            this.ConfigurationFormAction.Name = "ConfigurationFormAction";
            this.ConfigurationFormAction.Size = new System.Drawing.Size(444, 42);
            this.ConfigurationFormAction.TakeOwnershipVisible = false;
            // AboutDialog
            this.ClientSize = new System.Drawing.Size(444, 301);
            this.Controls.Add(this.DetailsMemoEdit);
            this.Controls.Add(this.VersionLabelControl);
            this.Controls.Add(this.ConfigurationFormAction);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.DetailsMemoEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
