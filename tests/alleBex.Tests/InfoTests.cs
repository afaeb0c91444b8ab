using System;
using System.ComponentModel;
using alleBex.Core.Revit;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.ProductInfo;
using alleBex.Core.Revit.ProductInfo.Forms;
using alleBexMechanical;
using Autodesk.Revit.UI;
using DevExpress.XtraEditors;
using Xunit;

namespace alleBex.Tests
{
    /// <summary>The product-information commands: about, web pages, notifications, EULA and sign-in.</summary>
    public class InfoTests
    {
        /// <summary>The command first asks WPF's Keyboard whether Ctrl is held, which Mono lacks.</summary>
        [Fact]
        public void About_StopsOnTheWpfModifierKeyUnderMono()
        {
            TestModel model = ModelBuilder.Plan().Open();
            Assert.Throws<System.IO.FileNotFoundException>(() => Commands.Run(new AboutCommand(), model));
        }

        /// <summary>What the command shows without Ctrl, set up as the command sets it up.</summary>
        [Fact]
        public void AboutDialog_ShowsTheActiveModelAndClosesOnOk()
        {
            TestModel model = ModelBuilder.Plan().Open();
            using (var dialog = new AboutDialog())
            using (Dialogs.Answer<AboutDialog>(d => Dialogs.Click(d, "OKButton")))
            {
                ColumnEditorBinder.ApplyFormLayout(dialog, new AboutCommand().IconResource, null, true);
                Assert.Equal(System.Windows.Forms.DialogResult.OK, dialog.ShowDialog());
                Assert.Contains(model.Document.Title, Dialogs.Find<MemoEdit>(dialog, "DetailsMemoEdit").Text);
            }
        }

        /// <summary>The updates and support addresses are hidden strings ("#" + key), which the shell cannot open.</summary>
        [Fact]
        public void UpdatesAndSupportPages_StopOnTheirHiddenAddresses()
        {
            Assert.Throws<Win32Exception>(() => Commands.Run(new HelpCommand(), null));
            Assert.Throws<Win32Exception>(() => Commands.Run(new SupportCommand(), null));
        }

        /// <summary>The help and ideas page addresses are never assigned, so there is nothing to open.</summary>
        [Fact]
        public void HelpAndIdeasPages_HaveNoAddress()
        {
            Assert.Throws<InvalidOperationException>(() => Commands.Run(new HelpCommand2(), null));
            Assert.Throws<InvalidOperationException>(() => Commands.Run(new IdeasCommand(), null));
        }

        [Fact]
        public void Notifications_OkStoresTheDialogsSettings()
        {
            NotificationService.NotificationSettings = (60, false, false, false, DateTime.Today);
            using (Dialogs.Answer<NotificationConfigurationDialog>(d =>
            {
                Dialogs.Find<SpinEdit>(d, "IntervalCheckSpinEdit").Value = 120;
                Dialogs.Find<CheckEdit>(d, "ShowPopupsCheckEdit").Checked = true;
                Dialogs.Click(d, "OKButton");
            }))
            {
                Assert.Equal(Result.Succeeded, Commands.Run(new NotificationsCommand(), null));
            }

            Assert.Equal((120d, false, true, false), (NotificationService.NotificationSettings.Item1, NotificationService.NotificationSettings.Item2,
                NotificationService.NotificationSettings.Item3, NotificationService.NotificationSettings.Item4));
        }

        [Fact]
        public void Eula_DeclinedAfterAcceptance_RemovesTheRecordedAcceptance()
        {
            ApplicationBase.UserSettingsDataCore = new MechanicalApplication.UserSettingsData
            {
                EulaAcceptances = new[] { new EulaAcceptance { ProductVersion = StartupApplication.ProductVersion, AcceptedOn = DateTime.Today } },
            };
            using (Dialogs.Answer<EulaAcceptanceDialog>(d => Dialogs.Click(d, "DeclineSimpleButton")))
            {
                Assert.Equal(Result.Succeeded, Commands.Run(new EulaAcceptanceCommand(), null));
            }

            Assert.Empty(ApplicationBase.UserSettingsDataCore.EulaAcceptances);
            Assert.Empty(GlobalUserSettingsDataBase.Load<MechanicalApplication.UserSettingsData>().EulaAcceptances);
        }

        /// <summary>
        /// The typed user name is kept while signed out; the Cognito stand-in refuses every sign-in.
        /// The job then stops where the next sign-in check is queued: the dispatcher's group check
        /// (StateHolder56/Holder0183) is a proxy whose member nothing tells.
        /// </summary>
        [Fact]
        public void Login_Closed_KeepsTheTypedUserNameAndStaysSignedOut()
        {
            // The start sets up the task queue that the next sign-in check goes through.
            Started.Ensure();
            using (Dialogs.Answer<LoginDialog>(d =>
            {
                Dialogs.Find<TextEdit>(d, "UserNameTextEdit").Text = "user@example.com";
                // The dialog's bar hides Cancel: the user closes the window.
                d.Close();
            }))
            {
                // The queued sign-in check hands focus back through user32, which Mono on Linux lacks.
                Assert.Throws<EntryPointNotFoundException>(() => Commands.Run(new LoginCommand(), null));
            }

            Assert.False(LorbenixSession.IsAuthenticated());
            Assert.Equal("user@example.com", LorbenixSession.AccessToken);
        }
    }
}
