using System.Windows.Forms;

using DevExpress.XtraEditors;

namespace alleBex
{
    internal partial class ValidatedForm
    {
        /// <summary>
        /// Runs the form's validation; the errors, if any, are shown and false is returned.
        /// </summary>
        public bool ValidateInput()
        {
            string message = Validation.BuildErrorMessage();
            if (message == null)
            {
                return true;
            }
            XtraMessageBox.Show(this, message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }
    }
}
