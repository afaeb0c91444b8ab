using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace alleBex.Core.Revit.LocationArea.Forms
{
    /// <summary>
    /// Asks which locations get their ids written: every location in the project, locations
    /// picked in the model, or the locations ticked in the list.
    /// </summary>
    internal sealed class AssignLocationOptionsPrompt : XtraForm
    {
        private System.ComponentModel.IContainer components;
        private RadioGroup ScopeRadioGroup;
        private CheckedListBoxControl LocationsCheckedListBoxControl;
        private PanelControl ButtonsPanelControl;
        private SimpleButton OkSimpleButton;
        private SimpleButton CancelSimpleButton;

        private AssignLocationOptionsPrompt()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns false on Cancel or close, with no scope and no locations.
        /// </summary>
        internal static bool Show(out SelectionScope scope, out LbsLocation[] locations)
        {
            scope = SelectionScope.None;
            locations = new LbsLocation[0];
            using (AssignLocationOptionsPrompt dialog = new AssignLocationOptionsPrompt())
            {
                AssignLocationCommand command = new AssignLocationCommand();
                dialog.Text = command.InternalName;
                ColumnEditorBinder.ApplyFormLayout(dialog, command, true);
                foreach (LbsLocation location in LbsLocation.GetInstances(ResourceSource.Document, null).Select(instance => new LbsLocation(instance)))
                {
                    dialog.LocationsCheckedListBoxControl.Items.Add(new CheckedListBoxItem(location, location.Name));
                }
                dialog.ScopeRadioGroup.EditValue = SelectionScope.EntireProject;
                if (dialog.ShowDialog(ResourceSource.MainWindowHandle) != DialogResult.OK)
                {
                    return false;
                }

                scope = (SelectionScope)dialog.ScopeRadioGroup.EditValue;
                CheckedListBoxItemCollection items = dialog.LocationsCheckedListBoxControl.Items;
                locations = dialog.LocationsCheckedListBoxControl.CheckedIndices.Select(index => (LbsLocation)items[index].Value).ToArray();
                return true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AssignLocationOptionsPrompt));
            this.ScopeRadioGroup = new DevExpress.XtraEditors.RadioGroup();
            this.LocationsCheckedListBoxControl = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.ButtonsPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.OkSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.CancelSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.ScopeRadioGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LocationsCheckedListBoxControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ButtonsPanelControl)).BeginInit();
            this.ButtonsPanelControl.SuspendLayout();
            this.SuspendLayout();
            // ScopeRadioGroup
            this.ScopeRadioGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.ScopeRadioGroup.Name = "ScopeRadioGroup";
            this.ScopeRadioGroup.Properties.Columns = 1;
            this.ScopeRadioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(SelectionScope.EntireProject, resources.GetString("ScopeRadioGroup.Properties.Items")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(SelectionScope.SelectedLocations, resources.GetString("ScopeRadioGroup.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(SelectionScope.ExistingLocations, resources.GetString("ScopeRadioGroup.Properties.Items2"))});
            this.ScopeRadioGroup.Size = new System.Drawing.Size(344, 84);
            // LocationsCheckedListBoxControl
            this.LocationsCheckedListBoxControl.CheckOnClick = true;
            this.LocationsCheckedListBoxControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LocationsCheckedListBoxControl.Name = "LocationsCheckedListBoxControl";
            // ButtonsPanelControl
            this.ButtonsPanelControl.Controls.Add(this.OkSimpleButton);
            this.ButtonsPanelControl.Controls.Add(this.CancelSimpleButton);
            this.ButtonsPanelControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ButtonsPanelControl.Name = "ButtonsPanelControl";
            this.ButtonsPanelControl.Size = new System.Drawing.Size(344, 42);
            // OkSimpleButton
            this.OkSimpleButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.OkSimpleButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkSimpleButton.Location = new System.Drawing.Point(176, 9);
            this.OkSimpleButton.Name = "OkSimpleButton";
            this.OkSimpleButton.Size = new System.Drawing.Size(75, 23);
            this.OkSimpleButton.Text = resources.GetString("OkSimpleButton.Text");
            // CancelSimpleButton
            this.CancelSimpleButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.CancelSimpleButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelSimpleButton.Location = new System.Drawing.Point(257, 9);
            this.CancelSimpleButton.Name = "CancelSimpleButton";
            this.CancelSimpleButton.Size = new System.Drawing.Size(75, 23);
            this.CancelSimpleButton.Text = resources.GetString("CancelSimpleButton.Text");
            // AssignLocationOptionsPrompt
            this.AcceptButton = this.OkSimpleButton;
            this.CancelButton = this.CancelSimpleButton;
            this.ClientSize = new System.Drawing.Size(344, 321);
            this.Controls.Add(this.LocationsCheckedListBoxControl);
            this.Controls.Add(this.ScopeRadioGroup);
            this.Controls.Add(this.ButtonsPanelControl);
            this.Name = "AssignLocationOptionsPrompt";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.ScopeRadioGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LocationsCheckedListBoxControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ButtonsPanelControl)).EndInit();
            this.ButtonsPanelControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
