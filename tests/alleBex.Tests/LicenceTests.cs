using System;
using alleBex.Core.Revit;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.ProductInfo;
using alleBex.Core.Revit.ProductInfo.Forms;
using alleBexMechanical;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Xunit;

namespace alleBex.Tests
{
    public class LicenceTests
    {
        /// <summary>Sign-in always fails (the Cognito stand-in refuses), so Execute refuses a licensed command before it runs.</summary>
        [Fact]
        public void Execute_LicensedCommandWhileSignInFails_IsRefusedAndLeavesTheModel()
        {
            TestModel model = ModelBuilder.Plan().Pipe(100, 0, 10).Open();
            var view = (View)model[3];
            using (var t = new Transaction(model.Document, "override"))
            {
                t.Start();
                view.SetElementOverrides(new ElementId(100), new OverrideGraphicSettings().SetHalftone(true));
                t.Commit();
            }
            model.UIDocument.Selection.SetElementIds(new[] { new ElementId(100) });
            string message = string.Empty;
            Result result;
            using (new Dialogs { CloseUnexpected = true })
            {
                result = new ElementVisibilityCommand().Execute(model.CommandData, ref message, new ElementSet());
            }

            Assert.Equal(Result.Failed, result);
            Assert.NotEmpty(message);
            Assert.True(view.GetElementOverrides(new ElementId(100)).Halftone);
        }

        /// <summary>
        /// The sign-in that the login dialog runs on its user name and password (LoginDialog's rule calls
        /// SignIn silently) is refused by the Cognito stand-in. The next sign-in check is then queued, and the
        /// job stops where the queue reads the host's foreground window (user32, which Mono lacks; see InfoTests).
        /// </summary>
        [Fact]
        public void SignIn_Refused_StaysSignedOut()
        {
            // The start sets up the queue that the next sign-in check goes through.
            Started.Ensure();

            Assert.Throws<EntryPointNotFoundException>(() => LorbenixSession.SignIn(true, "user@example.com", "secret", true));

            Assert.False(LorbenixSession.IsAuthenticated());
        }

        /// <summary>
        /// The sign-in dialog's OK runs its validation, whose rule tries the sign-in with the typed user name
        /// and password; the stand-in refuses it, so the dialog stays open, shows the error label and says why
        /// in a message (under Mono the reason is where the queued sign-in check stops: user32).
        /// </summary>
        [Fact]
        public void LoginDialog_Ok_TriesTheSignInAndShowsWhy()
        {
            // The start sets up the queue that the next sign-in check goes through.
            Started.Ensure();
            bool errorShown = false;
            bool stayedOpen = false;
            // OK is pressed from the dialog's own queue, so that the message it shows is closed as it comes.
            using (Dialogs dialogs = Dialogs.Answer<LoginDialog>(d => d.BeginInvoke((Action)(() =>
            {
                Dialogs.Find<DevExpress.XtraEditors.TextEdit>(d, "UserNameTextEdit").Text = "user@example.com";
                Dialogs.Find<DevExpress.XtraEditors.TextEdit>(d, "PasswordTextEdit").Text = "secret";
                Dialogs.Click(d, "OKButton");
                errorShown = Dialogs.Find<DevExpress.XtraEditors.LabelControl>(d, "ErrorMessageLabelControl").Visible;
                stayedOpen = d.Visible;
                d.Close();
            }))))
            {
                dialogs.CloseUnexpected = true;
                Assert.Throws<EntryPointNotFoundException>(() => Commands.Run(new LoginCommand(), null));
            }

            Assert.True(errorShown);
            Assert.True(stayedOpen);
            Assert.False(LorbenixSession.IsAuthenticated());
        }

        /// <summary>An acceptance recorded for this version is not asked again at the next start; another version's is.</summary>
        [Fact]
        public void Eula_AcceptedForThisVersionOnly_IsAskedAgainForAnother()
        {
            var settings = new MechanicalApplication.UserSettingsData { EulaAcceptances = new[] { new EulaAcceptance { ProductVersion = StartupApplication.ProductVersion } } };
            ApplicationBase.UserSettingsDataCore = settings;
            using (Dialogs dialogs = new Dialogs { CloseUnexpected = true })
            {
                Assert.True(EulaAcceptanceDialog.CheckAndExecuteAgreementAction(false));
                Assert.Empty(dialogs.Answered);
                Assert.Empty(dialogs.Closed);
            }

            settings.EulaAcceptances = new[] { new EulaAcceptance { ProductVersion = "0.0" } };
            using (Dialogs dialogs = Dialogs.Answer<EulaAcceptanceDialog>(d => d.Close()))
            {
                dialogs.CloseUnexpected = true;
                Assert.False(EulaAcceptanceDialog.CheckAndExecuteAgreementAction(false));
                Assert.Single(dialogs.Answered);
            }
        }
    }
}
