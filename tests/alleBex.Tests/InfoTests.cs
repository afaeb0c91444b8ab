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
        [Fact]
        public void About_ShowsTheAboutDialog()
        {
            TestModel model = ModelBuilder.Plan().Open();
            using (Dialogs dialogs = Dialogs.Answer<AboutDialog>(d => d.Close()))
            {
                Assert.Equal(Result.Succeeded, Commands.Run(new AboutCommand(), model));
                Assert.Single(dialogs.Answered);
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

        /// <summary>The typed user name is kept while signed out; the Cognito stand-in refuses every sign-in.</summary>
        [Fact]
        public void Login_Cancelled_KeepsTheTypedUserNameAndStaysSignedOut()
        {
            using (Dialogs.Answer<LoginDialog>(d =>
            {
                Dialogs.Find<TextEdit>(d, "UserNameTextEdit").Text = "user@example.com";
                Dialogs.Click(d, "Cancel_Button");
            }))
            {
                Commands.Run(new LoginCommand(), null);
            }

            Assert.False(LorbenixSession.IsAuthenticated());
            Assert.Equal("user@example.com", LorbenixSession.AccessToken);
        }
    }
}
