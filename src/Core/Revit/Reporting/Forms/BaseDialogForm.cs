using System.Windows.Forms;

namespace alleBex.Core.Revit.Reporting.Forms
{
    /// <summary>
    /// A validated dialog of the reporting forms; derived dialogs override the hooks they use.
    /// </summary>
    internal class BaseDialogForm : ValidatedForm
    {
        public virtual bool CanAccept => true;

        public virtual DialogResult ShowDataProfilesDialog()
        {
            return DialogResult.None;
        }

        public virtual void PopulateEditors()
        {
        }
    }
}
