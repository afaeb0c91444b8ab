/*
 * A modal dialog that lets the user pick or create a Lorbenix project to associate with the
 * current model. ShowProjectDialog builds the dialog, hands it the current association and shows
 * it. On load, the form fetches the user's projects into ExistingProjects and fills the combo box
 * with their names. A name is matched back to a project through FindProject, both when the dialog
 * closes and after a project is created. The static CouldNotRetrieveData flag records whether the
 * last fetch failed.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using static alleBex.Core.Revit.LorbenixApi.Responses;
using Project = alleBex.Core.Revit.LorbenixApi.Responses.Project;

namespace alleBex.Core.Revit.ProductInfo.Forms
{
    /// <summary>
    /// Represents a dialog from which the user can manage the Lorbenix project to be associated with the current model.
    /// </summary>
    internal sealed class LorbenixProjectDialog : ValidatedForm
    {
        private System.ComponentModel.IContainer components;
        private alleBex.Core.Revit.UI.ConfigurationFormAction ConfigurationFormAction;
        private GroupControl ProjectGroupControl;
        private ComboBoxEdit ProjectComboBoxEdit;
        private SimpleButton CreateProjectButton;
        private SimpleButton RefreshProjectsButton;
        private LabelControl ModelAssociatedToLabelControl;

        /// <summary>
        /// Static, so it holds the result of the most recent fetch by any instance; it is reset in
        /// the constructor and before each load.
        /// </summary>
        internal static bool CouldNotRetrieveData { get; set; }

        /// <summary>
        /// Starts empty so lookups and the combo fill work even if the first fetch fails; a failed
        /// fetch leaves the previous list in place because the assignment is skipped.
        /// </summary>
        private Project[] ExistingProjects { get; set; } = Array.Empty<Project>();

        private static Stream FormIconStream => IconLoader.GetStream(Assembly.GetExecutingAssembly(), "Lorbenix.ico");

        private LorbenixProjectDialog()
        {
            InitializeComponent();

            CouldNotRetrieveData = false;

            this.Text = Resources.Titles.ForProject;

            ProjectComboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;

            this.RefreshProjectsButton.Click += delegate { this.RefreshExistingProjects(); };

            // Registers the project combo box with the form's validation.
            this.Validation
                .AddControlValidator(this.ProjectComboBoxEdit, LabelControlHolder.Label)
                .RequireTextFor(Environment.NewLine);
        }

        /// <summary>
        /// Id and Name of a project association, used both as dialog input and as its result.
        /// </summary>
        internal record CurrentLorbenixProjectInfo(string Id, string Name);

        private void LoadExistingProjects()
        {
            try
            {
                CouldNotRetrieveData = false;
                ExistingProjects = LorbenixClient.GetProjectsForCurrentUser();
            }
            catch
            {
                CouldNotRetrieveData = true;
                Logger.ShowError(Resources.CouldNotRetrieveLorbenixProjects, this.RefreshProjectsButton.Text);
            }
        }

        /// <summary>
        /// Returns false with newValues null when the user cancels or when the combo text matches
        /// no loaded project. currentProject must not be null, because the Load handler reads its
        /// Id.
        /// </summary>
        public static bool ShowProjectDialog(ValidatedForm owner, string title,
                CurrentLorbenixProjectInfo currentProject, out CurrentLorbenixProjectInfo newValues)
        {
            newValues = null;

            using LorbenixProjectDialog dialog = new LorbenixProjectDialog();

            ColumnEditorBinder.ApplyFormLayout(dialog, FormIconStream, title, true);

            // Must be set before ShowDialog, since the Load handler raised by ShowDialog reads it.
            dialog.CurrentLorbenixProject = currentProject;

            if (dialog.ShowDialog(owner) != DialogResult.OK)
                return false;

            Project selectedExistingProject = dialog.FindProject(dialog.ProjectComboBoxEdit.Text);

            if (selectedExistingProject == null)
                return false;

            newValues = new CurrentLorbenixProjectInfo(selectedExistingProject.Id, selectedExistingProject.Name);

            return true;
        }

        /// <summary>
        /// Refreshes first so ExistingProjects is filled before the associated project is looked
        /// up.
        /// </summary>
        private void LorbenixProjectDialog_Load(object sender, EventArgs e)
        {
            this.RefreshExistingProjects();

            if (StringExtensions.IsNullOrEmpty(this.CurrentLorbenixProject.Id))
            {
                this.ModelAssociatedToLabelControl.Visible = false;
                return;
            }

            Project associatedProject = this.ExistingProjects.FirstOrDefault(
                p => StringExtensions.ContainsInvariant(p.Id, this.CurrentLorbenixProject.Id));

            // Appends to the designer-supplied label text, falling back to the stored name when
            // the id is not among the loaded projects.
            this.ModelAssociatedToLabelControl.Text += associatedProject?.Name ?? this.CurrentLorbenixProject.Name;

            if (associatedProject == null)
            {
                this.ModelAssociatedToLabelControl.Text += " " + (Resources.LorbenixProjectNotFound + Environment.NewLine);
            }
        }

        /// <summary>
        /// The combo text is saved before the items are cleared. It is restored only if it still
        /// matches a reloaded project, and otherwise cleared. For example, a selection whose
        /// project has been deleted becomes empty.
        /// </summary>
        private void RefreshExistingProjects()
        {
            CenterRodCheckFinder.RunWithProgress(this, this.LoadExistingProjects);

            var currentProject = this.ProjectComboBoxEdit.Text;

            this.ProjectComboBoxEdit.Properties.Items.Clear();

            this.ProjectComboBoxEdit.Properties.Items.AddRange(
                this.ExistingProjects.Select(p => p.Name).OrderBy(name => name).ToArray());

            this.ProjectComboBoxEdit.Text = this.FindProject(currentProject)?.Name ?? string.Empty;
        }

        /// <summary>
        /// Returns the first project in ExistingProjects order for which ContainsInvariant(name,
        /// p.Name) holds, or null when none do or the list is empty.
        /// </summary>
        private Project FindProject(string name)
        {
            return this.ExistingProjects.FirstOrDefault(p => StringExtensions.ContainsInvariant(name, p.Name));
        }

        private CurrentLorbenixProjectInfo CurrentLorbenixProject { get; set; }

        private void CreateProjectButton_Click(object sender, EventArgs e)
        {
            var projectName = ColumnEditorBinder.ShowInputDialog<string>(this, FormIconStream, null,
                Resources.Titles.NewProject + Environment.NewLine, this.Text, "", null, null);

            // Null, empty or whitespace-only input cancels without creating anything.
            if (StringExtensions.IsNullOrEmpty(projectName?.Trim() ?? string.Empty))
            {
                return;
            }

            var foundProject = this.FindProject(projectName);

            // A name that already matches a loaded project just selects it instead of creating a
            // duplicate.
            if (foundProject != null)
            {
                this.ProjectComboBoxEdit.Text = foundProject.Name;
                return;
            }

            try
            {
                var createdProject = LorbenixClient.CreateNewProject(projectName);

                // Set before the refresh so the refresh's restore step keeps the new project
                // selected once it appears in the reloaded list.
                this.ProjectComboBoxEdit.Text = createdProject.Name;

                this.RefreshExistingProjects();

                Logger.ShowInfo(string.Format(Resources.LorbenixProjectCreated, Environment.NewLine, createdProject.Name), this.Text);
            }
            catch (Exception ex)
            {
                // Any failure from creation or refresh is shown with the full exception text.
                Logger.ShowError(ex.ToString(), this.CreateProjectButton.Text);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout, text and the combo button style come from the form's resource file, keyed by
        /// control name.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LorbenixProjectDialog));
            this.ConfigurationFormAction = new alleBex.Core.Revit.UI.ConfigurationFormAction();
            this.ProjectGroupControl = new GroupControl();
            this.ModelAssociatedToLabelControl = new LabelControl();
            this.RefreshProjectsButton = new SimpleButton();
            this.CreateProjectButton = new SimpleButton();
            this.ProjectComboBoxEdit = new ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.ProjectGroupControl)).BeginInit();
            this.ProjectGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ProjectComboBoxEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ConfigurationFormAction
            // 
            resources.ApplyResources(this.ConfigurationFormAction, "ConfigurationFormAction");
            this.ConfigurationFormAction.ApplyButtonVisible = false;
            this.ConfigurationFormAction.CancelButtonVisible = true;
            this.ConfigurationFormAction.HelpButtonVisible = false;
            this.ConfigurationFormAction.Name = "ConfigurationFormAction";
            this.ConfigurationFormAction.OkButtonVisible = true;
            this.ConfigurationFormAction.PinButtonVisible = true;
            // 
            // ProjectGroupControl
            // 
            resources.ApplyResources(this.ProjectGroupControl, "ProjectGroupControl");
            this.ProjectGroupControl.Controls.Add(this.ModelAssociatedToLabelControl);
            this.ProjectGroupControl.Controls.Add(this.RefreshProjectsButton);
            this.ProjectGroupControl.Controls.Add(this.CreateProjectButton);
            this.ProjectGroupControl.Controls.Add(this.ProjectComboBoxEdit);
            this.ProjectGroupControl.Name = "ProjectGroupControl";
            // 
            // ModelAssociatedToLabelControl
            // 
            this.ModelAssociatedToLabelControl.Appearance.FontStyleDelta = ((FontStyle)(resources.GetObject("ModelAssociatedToLabelControl.Appearance.FontStyleDelta")));
            this.ModelAssociatedToLabelControl.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.ModelAssociatedToLabelControl, "ModelAssociatedToLabelControl");
            this.ModelAssociatedToLabelControl.Name = "ModelAssociatedToLabelControl";
            // 
            // RefreshProjectsButton
            // 
            resources.ApplyResources(this.RefreshProjectsButton, "RefreshProjectsButton");
            this.RefreshProjectsButton.Name = "RefreshProjectsButton";
            // 
            // CreateProjectButton
            // 
            resources.ApplyResources(this.CreateProjectButton, "CreateProjectButton");
            this.CreateProjectButton.Name = "CreateProjectButton";
            this.CreateProjectButton.Click += new EventHandler(this.CreateProjectButton_Click);
            // 
            // ProjectComboBoxEdit
            // 
            resources.ApplyResources(this.ProjectComboBoxEdit, "ProjectComboBoxEdit");
            this.ProjectComboBoxEdit.Name = "ProjectComboBoxEdit";
            this.ProjectComboBoxEdit.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(((ButtonPredefines)(resources.GetObject("ProjectComboBoxEdit.Properties.Buttons"))))});
            // 
            // LorbenixProjectDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.ProjectGroupControl);
            this.Controls.Add(this.ConfigurationFormAction);
            this.Name = "LorbenixProjectDialog";
            this.Load += new EventHandler(this.LorbenixProjectDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ProjectGroupControl)).EndInit();
            this.ProjectGroupControl.ResumeLayout(false);
            this.ProjectGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ProjectComboBoxEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
