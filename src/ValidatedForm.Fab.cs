using DevExpress.LookAndFeel;

namespace alleBex
{
    internal partial class ValidatedForm
    {
        /// <summary>
        /// Shows the product logo, the form's icon, in the title bar.
        /// </summary>
        internal void AddLogoToControlBox()
        {
            ShowIcon = true;
        }

        /// <summary>
        /// Takes the skin chosen for the whole application.
        /// </summary>
        internal void ApplyTheming()
        {
            LookAndFeel.SetSkinStyle(UserLookAndFeel.Default.SkinName);
        }
    }
}
