/*
 * Shows a modal login dialog prefilled from the current session or from saved settings, and checks
 * the entered credentials by attempting a real login. On OK, it saves the username, the remember
 * flag, and either the encrypted password or an empty string. A cancelled dialog changes no
 * settings.
 */
namespace alleBex.ZenbeRia.Revit.Forms
{
    using alleBex.Core.Extensions;
    using alleBex.Core.Revit.UI;
    using System.Windows.Forms;

    internal sealed partial class ZenbeRiaLoginDialog : ValidatedForm
    {
        private ZenbeRiaLoginDialog()
        {
            InitializeComponent();

            Validation.AddControlValidator(UserNameTextEdit, UserNameLabel);
            Validation.AddControlValidator(PasswordTextEdit, PasswordLabel);
            // The form-level rule is GetLoginError, which returns the login error text, or null
            // when the login succeeds.
            Validation.AddRule(GetLoginError);
        }

        private static string PasswordKey => "<password-key>";


        public static bool ShowLoginDialog()
        {
            ZenbeRiaLoginDialog loginDialog = new ZenbeRiaLoginDialog();
            try
            {
                ColumnEditorBinder.ApplyFormLayout(loginDialog, ExportCommand.IconStream, "Login", false);
                loginDialog.UserNameTextEdit.Text = RenmetecApi.CurrentSession?.UserName ?? AppSettings.Default.UserName;
                // A session password takes priority over the saved one. The saved password is
                // decrypted only when it is non-empty, so an empty setting gives an empty box
                // without a decrypt call.
                loginDialog.PasswordTextEdit.Text = RenmetecApi.CurrentSession?.Password ?? (StringExtensions.IsNullOrEmpty(AppSettings.Default.Password) ? "" :
                    StringExtensions.DecryptWithKey(AppSettings.Default.Password, PasswordKey, StringHolder.Text));
                loginDialog.RememberPasswordCheckEdit.Checked = AppSettings.Default.RememberThisPassword;
                if (loginDialog.ShowDialog(ResourceSource.MainWindow) == DialogResult.OK)
                {
                    AppSettings.Default.UserName = loginDialog.UserNameTextEdit.Text;
                    // When the box is unchecked, the stored password is cleared, so a password
                    // remembered from an earlier login is not kept.
                    AppSettings.Default.Password = loginDialog.RememberPasswordCheckEdit.Checked ?
                        StringExtensions.EncryptWithKey(loginDialog.PasswordTextEdit.Text, PasswordKey, StringHolder.Text) : "";
                    AppSettings.Default.RememberThisPassword = loginDialog.RememberPasswordCheckEdit.Checked;
                    return true;
                }
                return false;
            }
            finally
            {
                // The dialog is disposed whether it was accepted, cancelled, or an exception was
                // thrown during setup.
                loginDialog?.Dispose();
            }
        }

        private string GetLoginError()
        {
            // Each time this rule is evaluated, it calls the login API with the current text.
            if (!RenmetecApi.TryLogin(UserNameTextEdit.Text, PasswordTextEdit.Text, out string error))
                return error;
            return null;
        }
    }
}
