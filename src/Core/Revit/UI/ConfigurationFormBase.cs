using System.Windows.Forms;

namespace alleBex.Core.Revit.UI
{
    /// <summary>
    /// A validated configuration dialog; derived dialogs may replace how they are shown.
    /// </summary>
    internal class ConfigurationFormBase : ValidatedForm
    {
        public virtual bool IsComplete => true;

        public new virtual DialogResult ShowDialog()
        {
            return base.ShowDialog();
        }
    }
}
