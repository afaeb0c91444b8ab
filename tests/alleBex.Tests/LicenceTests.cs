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
