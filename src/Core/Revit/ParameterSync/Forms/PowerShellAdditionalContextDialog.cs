using System.Windows.Forms;

using DevExpress.XtraEditors;

namespace alleBex.Core.Revit.ParameterSync.Forms
{
    /// <summary>
    /// Chooses the additional context that a PowerShell rule's script receives: connected,
    /// contained, linked and nested elements, and the elements of the run with its filter.
    /// </summary>
    internal sealed class PowerShellAdditionalContextDialog : ValidatedForm
    {
        internal CheckEdit ConnectedCheckEdit { get; } = new CheckEdit { Text = "Connected" };
        internal CheckEdit ContainedElementsCheckEdit { get; } = new CheckEdit { Text = "ContainedElements" };
        internal CheckEdit LinkedModelsCheckEdit { get; } = new CheckEdit { Text = "LinkedModels" };
        internal CheckEdit NestedElementsCheckEdit { get; } = new CheckEdit { Text = "NestedElements" };
        internal CheckEdit TraversalCheckEdit { get; } = new CheckEdit { Text = "Traversal" };
        internal CheckEdit TraverseBranchesCheckEdit { get; } = new CheckEdit { Text = "TraverseBranches" };
        internal SelectionFilterButtonEdit TraversalSelectionFilterEditButton { get; } = new SelectionFilterButtonEdit();

        public PowerShellAdditionalContextDialog()
        {
            // Clicking either button in a modal dialog sets DialogResult and closes the form; no
            // click handlers are needed.
            var okButton = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK };
            var cancelButton = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var layout = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, AutoSize = true };

            // The order here is the top-down display order, with the filter button after the
            // traversal options and OK and Cancel last.
            layout.Controls.AddRange(new Control[]
            {
                ConnectedCheckEdit,
                ContainedElementsCheckEdit,
                LinkedModelsCheckEdit,
                NestedElementsCheckEdit,
                TraversalCheckEdit,
                TraverseBranchesCheckEdit,
                TraversalSelectionFilterEditButton,
                okButton,
                cancelButton
            });

            Controls.Add(layout);
            // Enter confirms the dialog and Esc cancels it, even while a check box has focus.
            AcceptButton = okButton;
            CancelButton = cancelButton;
            StartPosition = FormStartPosition.CenterParent;
            // The caption and the control name are both the class name.
            Text = Name = nameof(PowerShellAdditionalContextDialog);
        }
    }
}
