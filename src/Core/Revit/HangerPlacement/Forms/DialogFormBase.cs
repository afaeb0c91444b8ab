using System.Windows.Forms;

using DevExpress.XtraEditors;

namespace alleBex.Core.Revit.HangerPlacement.Forms
{
    /// <summary>
    /// A validated dialog that can check its inputs on demand.
    /// </summary>
    internal class DialogFormBase : ValidatedForm
    {
        /// <summary>
        /// Runs the form's validation; the errors, if any, are shown and false is returned.
        /// </summary>
        protected bool ValidateForm()
        {
            return ValidateInput();
        }
    }
}
