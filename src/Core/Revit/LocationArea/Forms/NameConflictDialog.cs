/*
 * Asks the user through a modal dialog how to resolve a view name conflict, and can remember the
 * answer for later conflicts. The remembered choice lives in a static property shared by every
 * call. While it holds anything but PromptAtEachOccurrence, ShowConflictDialog returns it without
 * showing a window, until ResetLastSelectedOption restores the default.
 */
using alleBex.Core.Revit.UI;
using System.IO;

namespace alleBex.Core.Revit.LocationArea.Forms
{
    internal sealed partial class NameConflictDialog : ValidatedForm
    {
        private static ViewNameConflictOptions LastSelectedConflictOption { get; set; }

        static NameConflictDialog()
        {
            NameConflictDialog.ResetLastSelectedOption();
        }

        private NameConflictDialog()
        {
            this.InitializeComponent();
        }

        public static void ResetLastSelectedOption()
        {
            NameConflictDialog.LastSelectedConflictOption = ViewNameConflictOptions.PromptAtEachOccurrence;
        }

        public static bool IsSelectionRemembered => NameConflictDialog.LastSelectedConflictOption != ViewNameConflictOptions.PromptAtEachOccurrence;

        public static bool ShowConflictDialog(string viewName, string errorMessage, out ViewNameConflictOptions conflictOption)
        {
            // The out value is set before any return, so a cancelled dialog still hands back the
            // stored option alongside false.
            conflictOption = NameConflictDialog.LastSelectedConflictOption;
            if (NameConflictDialog.IsSelectionRemembered)
                return true;

            var nameConflictDialog = new NameConflictDialog();
            try
            {
                nameConflictDialog.Text = string.Format(Properties.Resources.DialogTitle, viewName);
                ColumnEditorBinder.ApplyFormLayout(nameConflictDialog, new MemoryStream(ImageResources.Image59405.ToByteArray()), null, true);
                nameConflictDialog.PromptLabelControl.Text = errorMessage;
                nameConflictDialog.ConflictOptionsLookUpEdit.BindConflictOptions(false);
                nameConflictDialog.ConflictOptionsLookUpEdit.EditValue = NameConflictDialog.LastSelectedConflictOption;
                nameConflictDialog.TopMost = true;
                // Any result other than OK, such as closing the window, returns false and leaves
                // the stored option untouched.
                if (nameConflictDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    return false;

                conflictOption = (ViewNameConflictOptions)nameConflictDialog.ConflictOptionsLookUpEdit.EditValue;
                // Only a checked apply-to-all box stores the choice; storing
                // PromptAtEachOccurrence this way keeps the dialog appearing next time.
                if (nameConflictDialog.ApplyToAllCheckEdit.Checked)
                    NameConflictDialog.LastSelectedConflictOption = conflictOption;
                return true;
            }
            finally
            {
                nameConflictDialog?.Dispose();
            }
        }
    }
}
