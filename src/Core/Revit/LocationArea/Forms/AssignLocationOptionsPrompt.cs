using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using alleBex.Core.Revit.UI;

namespace alleBex.Core.Revit.LocationArea.Forms
{
    /// <summary>
    /// Asks which locations get their ids written: every location in the project, locations
    /// picked in the model, or the locations ticked in the list.
    /// </summary>
    internal sealed class AssignLocationOptionsPrompt : ValidatedForm
    {
        private System.ComponentModel.IContainer components;
        private RadioGroup ScopeRadioGroup;
        private CheckedListBoxControl LocationsCheckedListBoxControl;
        private ConfigurationFormAction ConfigurationFormAction;

        private AssignLocationOptionsPrompt()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns false on Cancel or close, with no scope and no locations.
        /// </summary>
        internal static bool Show(out SelectionScope scope, out LbsLocation[] locations)
        {
            // Set before the dialog opens, so the Cancel path still returns a defined scope and an
            // empty array, never null.
            scope = SelectionScope.None;
            locations = new LbsLocation[0];
            using (AssignLocationOptionsPrompt dialog = new AssignLocationOptionsPrompt())
            {
                AssignLocationCommand command = new AssignLocationCommand();
                dialog.Text = command.InternalName;
                ColumnEditorBinder.ApplyFormLayout(dialog, command, true);
                foreach (LbsLocation location in LbsLocation.GetInstances(ResourceSource.Document, null).Select(instance => new LbsLocation(instance)))
                {
                    // The item's value is the LbsLocation itself, which is cast back when the
                    // ticked entries are read.
                    dialog.LocationsCheckedListBoxControl.Items.Add(new CheckedListBoxItem(location, location.Name));
                }
                // This default selection keeps the cast below from unboxing null.
                dialog.ScopeRadioGroup.EditValue = SelectionScope.EntireProject;
                if (dialog.ShowDialog(ResourceSource.MainWindowHandle) != DialogResult.OK)
                {
                    return false;
                }

                scope = (SelectionScope)dialog.ScopeRadioGroup.EditValue;
                CheckedListBoxItemCollection items = dialog.LocationsCheckedListBoxControl.Items;
                // Ticked locations are returned whatever the scope, and the array is empty when
                // none are ticked. Values are read before the using block disposes the dialog.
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
            this.ConfigurationFormAction = new ConfigurationFormAction();
            ((System.ComponentModel.ISupportInitialize)(this.ScopeRadioGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LocationsCheckedListBoxControl)).BeginInit();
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
            // ConfigurationFormAction
            this.ConfigurationFormAction.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ConfigurationFormAction.ShowApplyButton = false;
            this.ConfigurationFormAction.Name = "ConfigurationFormAction";
            // AssignLocationOptionsPrompt
            this.ClientSize = new System.Drawing.Size(344, 321);
            this.Controls.Add(this.LocationsCheckedListBoxControl);
            this.Controls.Add(this.ScopeRadioGroup);
            this.Controls.Add(this.ConfigurationFormAction);
            this.Name = "AssignLocationOptionsPrompt";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.ScopeRadioGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LocationsCheckedListBoxControl)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
