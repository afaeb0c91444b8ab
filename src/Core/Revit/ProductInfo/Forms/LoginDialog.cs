/*
 * A modal sign-in dialog that prefills its boxes from LorbenixSession, signs in through a
 * validation rule, and writes the remember-me choice and the entered user name back to the session
 * after it closes. ShowLoginDialog is the only entry point: it builds the private form, applies
 * the layout, shows it over the main window and disposes it. AcceptTermsOfService refreshes the
 * controls from the session's authentication state, both at construction and after every rule run.
 * UpdateCpResult is that rule and does the actual sign-in, or the sign-out prompt when a session
 * already exists.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace alleBex.Core.Revit.ProductInfo.Forms
{
    internal sealed class LoginDialog : ValidatedForm
    {
        private LoginDialog()
        {
            InitializeComponent();

            this.Text = StartupApplication.ProductVersion;

            LogoPictureEdit.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            LogoPictureEdit.Image = System.Drawing.Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Resources.SignInLogo.png"));

            ErrorMessageLabelControl.Text = string.Format(AppSpecificResources.SignInFailedMessage, ResourceSource.ProductName);

            // The two labels share one spot; AcceptTermsOfService never shows both, since the
            // error needs an unauthenticated session and this one an authenticated one.
            LicenseValidLabelControl.Location = ErrorMessageLabelControl.Location;
            // Keeps the designer text, which holds a {0} placeholder, so every refresh fills it
            // from the template instead of from text already filled.
            LicenseValidLabelControl.Tag = LicenseValidLabelControl.Text;

            // Base tooltip saved for the same reason, so the client info suffix is not appended
            // again on each refresh.
            RememberSigninCheckEdit.Tag = RememberSigninCheckEdit.ToolTip;

            UserNameTextEdit.Text = LorbenixSession.AccessToken;
            PasswordTextEdit.Text = LorbenixSession.RefreshToken;

            // An empty prefilled user name passes true, which hides both status labels until a
            // sign-in is tried.
            AcceptTermsOfService(StringExtensions.IsNullOrEmpty(UserNameTextEdit.Text));

            this.ForgotPasswordLabelControl.Click += new System.EventHandler(this.ForgotPasswordLinkLabelControl_Click);

            this.Validation.AddControlValidator(UserNameTextEdit, UserNameLabelControl)
                .RequireChecked(RememberSigninCheckEdit, false);

            this.Validation.AddControlValidator(PasswordTextEdit, PasswordLabelControl)
                .RequireChecked(RememberSigninCheckEdit, false);

            this.Validation.AddRule(new Func<string>(UpdateCpResult));
            // The sign-in is this rule, so OK validates the dialog, whatever the shared setting.
            this.AutoValidateOnFormClose = true;

            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(
                (sender, e) => e.Cancel = DialogResult == DialogResult.OK);
        }

        public static void ShowLoginDialog(bool modalConfigurationDialog)
        {
            LoginDialog view = new LoginDialog();

            try
            {
                ColumnEditorBinder.ApplyFormLayout(view, new LoginCommand(), true);

                // Blanks the status text set during construction; a later refresh rewrites it from
                // the template in Tag if the session is authenticated.
                if (modalConfigurationDialog)
                    view.LicenseValidLabelControl.Text = string.Empty;

                view.RememberSigninCheckEdit.Checked = LorbenixSession.KeepSignedIn;

                view.ShowDialog(ResourceSource.MainWindow);

                LorbenixSession.KeepSignedIn = view.RememberSigninCheckEdit.Checked;

                // Keeps the typed user name so the next dialog prefills it, since the constructor
                // reads AccessToken into that box.
                if (!LorbenixSession.IsAuthenticated())
                    LorbenixSession.AccessToken = view.UserNameTextEdit.Text;

                LorbenixSession.ScheduleNextPhoneHome();
            }
            finally
            {
                // Runs even when layout or ShowDialog throws.
                view?.Dispose();
            }
        }

        /// <summary>
        /// The argument only hides the status labels; with true both stay hidden, with false
        /// exactly one of them shows.
        /// </summary>
        private void AcceptTermsOfService(Boolean acceptTermsOfService)
        {
            bool isLicensed = LorbenixSession.IsAuthenticated();

            ConfigurationFormAction.SetImage(isLicensed ? Resources.ConfigAction28Image : Resources.ConfigActionImage);

            // While authenticated the credential boxes are locked.
            QueryHelpers.ForEach(
                new TextEdit[] { UserNameTextEdit, PasswordTextEdit },
                (textEdit) => textEdit.Enabled = !isLicensed);

            ErrorMessageLabelControl.Visible = !acceptTermsOfService && !isLicensed;

            LicenseValidLabelControl.Visible = isLicensed && !acceptTermsOfService;

            if (isLicensed)
            {
                LicenseValidLabelControl.Text = ((string)LicenseValidLabelControl.Tag).Replace(
                    "{0}",
                    (AWSApplicationService.SignInUser.IsLicenseExpired() ? AppSpecificResources.LicenseExpired : AppSpecificResources.LicenseData.Replace("{0}", LorbenixSession.ClientInfo)));
            }

            // With an empty ClientInfo the format gives "tip " and Trim restores plain "tip".
            RememberSigninCheckEdit.ToolTip = string.Format("{0} {1}", RememberSigninCheckEdit.Tag, LorbenixSession.ClientInfo).Trim();
        }

        /// <summary>
        /// Returns null without touching the session when either box is empty; otherwise
        /// StringHolder.Text, or the sign-in failure message.
        /// </summary>
        private String UpdateCpResult()
        {
            if (StringExtensions.IsNullOrEmpty(UserNameTextEdit.Text) || StringExtensions.IsNullOrEmpty(PasswordTextEdit.Text))
                return null;

            String returnMessage = StringHolder.Text;

            if (LorbenixSession.IsAuthenticated())
            {
                // Already signed in, a run only asks the sign-out question and, if confirmed,
                // refreshes entitlements; the typed credentials are not used.
                if (Logger.Confirm(string.Format(AppSpecificResources.SignOutQuestion, LorbenixSession.AccessToken), StringHolder.Text))
                {
                    LorbenixSession.RefreshEntitlements(null, true);
                }
            }
            else
            {
                try
                {
                    // A false result is turned into an exception so both failure paths end in the
                    // catch and return one message.
                    if (!LorbenixSession.SignIn(true, UserNameTextEdit.Text, PasswordTextEdit.Text, true))
                        throw new Exception(string.Format(AppSpecificResources.SignInFailedMessage, ResourceSource.ProductName));
                }
                catch (Exception ex)
                {
                    returnMessage = ex.Message;
                }
            }

            // Passes false so the error or licence label now reflects the state after this
            // attempt.
            AcceptTermsOfService(false);

            return returnMessage;
        }

        private void ForgotPasswordLinkLabelControl_Click(object sender, EventArgs e)
        {
            Process.Start(string.Concat(LorbenixClient.PortalUrl, "/forgot-password"));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginDialog));
            this.ConfigurationFormAction = new alleBex.Core.Revit.UI.ConfigurationFormAction();
            this.LogoPictureEdit = new DevExpress.XtraEditors.PictureEdit();
            this.UserNameLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.UserNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.PasswordTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.PasswordLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.ErrorMessageLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.RememberSigninCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.ForgotPasswordLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.LicenseValidLabelControl = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPictureEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UserNameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PasswordTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RememberSigninCheckEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ConfigurationFormAction
            // 
            resources.ApplyResources(this.ConfigurationFormAction, "ConfigurationFormAction");
            this.ConfigurationFormAction.ApplyButtonVisible = false;
            this.ConfigurationFormAction.CancelButtonVisible = false;
            this.ConfigurationFormAction.HelpButtonVisible = false;
            this.ConfigurationFormAction.Name = "ConfigurationFormAction";
            this.ConfigurationFormAction.OkButtonVisible = true;
            this.ConfigurationFormAction.VisibleLicenseView = false;
            // 
            // LogoPictureEdit
            // 
            resources.ApplyResources(this.LogoPictureEdit, "LogoPictureEdit");
            this.LogoPictureEdit.Name = "LogoPictureEdit";
            this.LogoPictureEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.LogoPictureEdit.Properties.Appearance.Options.UseBackColor = true;
            this.LogoPictureEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.LogoPictureEdit.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.LogoPictureEdit.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            // 
            // UserNameLabelControl
            // 
            resources.ApplyResources(this.UserNameLabelControl, "UserNameLabelControl");
            this.UserNameLabelControl.Name = "UserNameLabelControl";
            // 
            // UserNameTextEdit
            // 
            resources.ApplyResources(this.UserNameTextEdit, "UserNameTextEdit");
            this.UserNameTextEdit.Name = "UserNameTextEdit";
            // 
            // PasswordTextEdit
            // 
            resources.ApplyResources(this.PasswordTextEdit, "PasswordTextEdit");
            this.PasswordTextEdit.Name = "PasswordTextEdit";
            this.PasswordTextEdit.Properties.UseSystemPasswordChar = true;
            // 
            // PasswordLabelControl
            // 
            resources.ApplyResources(this.PasswordLabelControl, "PasswordLabelControl");
            this.PasswordLabelControl.Name = "PasswordLabelControl";
            // 
            // ErrorMessageLabelControl
            // 
            this.ErrorMessageLabelControl.Appearance.ForeColor = System.Drawing.Color.Red;
            this.ErrorMessageLabelControl.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.ErrorMessageLabelControl, "ErrorMessageLabelControl");
            this.ErrorMessageLabelControl.Name = "ErrorMessageLabelControl";
            // 
            // RememberSigninCheckEdit
            // 
            resources.ApplyResources(this.RememberSigninCheckEdit, "RememberSigninCheckEdit");
            this.RememberSigninCheckEdit.Name = "RememberSigninCheckEdit";
            this.RememberSigninCheckEdit.Properties.AutoWidth = true;
            this.RememberSigninCheckEdit.Properties.Caption = resources.GetString("RememberSigninCheckEdit.Properties.Caption");
            // 
            // ForgotPasswordLabelControl
            // 
            resources.ApplyResources(this.ForgotPasswordLabelControl, "ForgotPasswordLabelControl");
            this.ForgotPasswordLabelControl.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("ForgotPasswordLabelControl.Appearance.FontStyleDelta")));
            this.ForgotPasswordLabelControl.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.ForgotPasswordLabelControl.Appearance.Options.UseFont = true;
            this.ForgotPasswordLabelControl.Appearance.Options.UseForeColor = true;
            this.ForgotPasswordLabelControl.Appearance.Options.UseTextOptions = true;
            this.ForgotPasswordLabelControl.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.ForgotPasswordLabelControl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ForgotPasswordLabelControl.Name = "ForgotPasswordLabelControl";
            // 
            // LicenseValidLabelControl
            // 
            this.LicenseValidLabelControl.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("LicenseValidLabelControl.Appearance.FontStyleDelta")));
            this.LicenseValidLabelControl.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.LicenseValidLabelControl, "LicenseValidLabelControl");
            this.LicenseValidLabelControl.Name = "LicenseValidLabelControl";
            // 
            // LoginDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.LicenseValidLabelControl);
            this.Controls.Add(this.ForgotPasswordLabelControl);
            this.Controls.Add(this.RememberSigninCheckEdit);
            this.Controls.Add(this.ErrorMessageLabelControl);
            this.Controls.Add(this.PasswordTextEdit);
            this.Controls.Add(this.PasswordLabelControl);
            this.Controls.Add(this.UserNameTextEdit);
            this.Controls.Add(this.UserNameLabelControl);
            this.Controls.Add(this.LogoPictureEdit);
            this.Controls.Add(this.ConfigurationFormAction);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoginDialog";
            ((System.ComponentModel.ISupportInitialize)(this.LogoPictureEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UserNameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PasswordTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RememberSigninCheckEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// InitializeComponent never assigns this, so the null check in Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private UI.ConfigurationFormAction ConfigurationFormAction;
        private DevExpress.XtraEditors.PictureEdit LogoPictureEdit;
        private LabelControl UserNameLabelControl;
        private TextEdit UserNameTextEdit;
        private TextEdit PasswordTextEdit;
        private LabelControl PasswordLabelControl;
        private LabelControl ErrorMessageLabelControl;
        private CheckEdit RememberSigninCheckEdit;
        private LabelControl ForgotPasswordLabelControl;
        private LabelControl LicenseValidLabelControl;
    }
}
