/*
 * Shows a modal export settings dialog and returns the chosen project, backup path and local-write
 * flag through out parameters. ShowExportDialog fills in the starting values, reads the results
 * only after OK, and disposes the form on every path. On load and after each login change,
 * DisplayProjects fetches the projects again into Projects, which ShowExportDialog then searches
 * by name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors.Controls;

namespace alleBex.ZenbeRia.Revit.Forms
{
    internal sealed partial class ZenbeRiaExportDialog : ValidatedForm
    {
        private ZenbeRiaExportDialog()
        {
            InitializeComponent();

            // Uses a resource string when there is no session or the user name is null.
            UserNameLabelControl.Text = RenmetecApi.CurrentSession?.UserName ?? StringResources.UnknownUserName;

            ChangeLoginSimpleButton.Click += LoginSimpleButton_Click;

            Load += ZenbeRiaExportDialog_Load;

            Validation.AddControlValidator(ProjectComboBoxEdit, ProjectLabel);
            Validation.AddControlValidator(FileTextEdit, FileLabel);
        }

        public static bool ShowExportDialog(string project, string file, out ProjectInfo project_info, out string file_path, out bool write_locally)
        {
            ZenbeRiaExportDialog dialog = null;

            // The out values are set first, so a cancelled dialog returns null, null and false.
            project_info = null;
            file_path = null;
            write_locally = false;

            try
            {
                dialog = new ZenbeRiaExportDialog();

                ColumnEditorBinder.ApplyFormLayout(dialog, ExportCommand.IconStream, StringResources.Eco_Revit_Resources_ZenbeRia_Forms_ExportDialog_CFormKey, true);

                dialog.ProjectComboBoxEdit.Text = project;
                dialog.FileTextEdit.Text = file;
                dialog.WriteLocallyCheckEdit.Checked = Application.UserSettings.ExportWriteLocally;

                if (dialog.ShowDialog(ResourceSource.OwnerWindow) == System.Windows.Forms.DialogResult.OK)
                {
                    // First throws if no fetched project has the selected name. If several
                    // projects share a name, the first in fetch order is used.
                    project_info = dialog.Projects.Where(p => p.Name == dialog.ProjectComboBoxEdit.Text).First();

                    file_path = dialog.FileTextEdit.Text;

                    write_locally = dialog.WriteLocallyCheckEdit.Checked;
                    // Saved only on OK, so the check box's state becomes the default for the next
                    // export.
                    Application.UserSettings.ExportWriteLocally = dialog.WriteLocallyCheckEdit.Checked;

                    return true;
                }
                else
                {
                    return false;
                }
            }
            finally
            {
                if (dialog != null)
                    dialog.Dispose();
            }
        }

        private ProjectInfo[] Projects { get; set; }

        private void DisplayProjects()
        {
            // The text is kept before the list is cleared, so a project that is still listed stays
            // selected. If it is missing after a login change, the box is emptied.
            string current_setting_value = ProjectComboBoxEdit.Text;

            this.ProjectComboBoxEdit.Properties.Items.Clear();

            Projects = RenmetecApi.FetchItems();

            // Same-named projects show as one sorted entry.
            object[] items = Projects.Select(p => p.Name).Distinct().OrderBy(p => p).ToArray();

            this.ProjectComboBoxEdit.Properties.Items.AddRange(items);

            if (this.ProjectComboBoxEdit.Properties.Items.Contains(current_setting_value))
                this.ProjectComboBoxEdit.Text = current_setting_value;
            else
                this.ProjectComboBoxEdit.Text = string.Empty;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void LoginSimpleButton_Click(System.Object sender, System.EventArgs e)
        {
            // The list is fetched again whatever the login dialog returns.
            var s = ZenbeRiaLoginDialog.ShowLoginDialog();

            DisplayProjects();
        }
        private void ZenbeRiaExportDialog_Load(System.Object sender, System.EventArgs e)
        {
            DisplayProjects();
        }
    }
}
