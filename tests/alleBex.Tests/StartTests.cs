using System.IO;
using System.Linq;
using alleBex.Core.Revit;
using alleBex.Core.Revit.FamilyBrowser;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.ProductInfo.Forms;
using alleBex.Core.Revit.Reporting;
using alleBex.Core.Revit.SelectionFilter;
using alleBex.Core.Revit.Utilities;
using alleBexMechanical;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Xunit;

namespace alleBex.Tests
{
    public class StartTests
    {
        /// <summary>
        /// The start, as Revit runs it: the EULA first (accepted here), then every start-up hook (the spool sheet manager last),
        /// then the ribbon, where under Mono it stops: the ribbon's button types keep WPF images, so
        /// PopulateRibbonPanel can't be loaded (TypeLoadException) and the start reports Failed.
        /// Hooks register their panes and updaters only once per session, so one test checks them all.
        /// </summary>
        [Fact]
        public void StartAndShutdown_AcceptedEula_StartsEveryHookBeforeTheRibbonAndReleasesThemAtShutdown()
        {
            Application application = ModelBuilder.Application;
            UIControlledApplication controlled = ModelBuilder.Controlled;
            Started.Ensure();
            Assert.IsType<EulaAcceptanceDialog>(Assert.Single(Started.Answered));
            Assert.Equal(Result.Failed, Started.Result);

            // The acceptance is kept in the user settings file.
            Assert.Contains(Started.Acceptances, a => a.ProductVersion == StartupApplication.ProductVersion);
            // Panes of StartupApplication2, FamilyBrowserStartup, ReportingApplication and PropertiesPanelApplication.
            AssertPane<ButtonPanelForm>(controlled);
            AssertPane<SelectionFilterDockPane>(controlled);
            AssertPane<FamilyBrowserControl>(controlled);
            AssertPane<FindElementsDockPaneControl>(controlled);
            AssertPane<PropertiesPanel1Control>(controlled);
            // Updaters of ParameterSyncApplication and PointStatusApplication.
            Assert.Equal(2, ParameterSyncApplication.ParameterSyncUpdaters.Count);
            Assert.All(ParameterSyncApplication.ParameterSyncUpdaters, u => Assert.True(Autodesk.Revit.DB.UpdaterRegistry.IsUpdaterRegistered(u.GetUpdaterId())));
            Assert.True(Autodesk.Revit.DB.UpdaterRegistry.IsUpdaterRegistered(PointStatusApplication.PointStatusUpdater.GetUpdaterId()));
            // SpoolSheetManager's sheet queues and its five assembly updaters.
            Assert.NotNull(SpoolSheetManager.CreateViewSheetEvent);
            Assert.NotNull(SpoolSheetManager.CreatePreFabPackageViewSheetEvent);
            Assert.All(new[] { "8527E187-3EDC-5443-101F-FD13C8556A1B", "5A9A476D-3356-8BFA-05E5-0599EC4EE41F", "7E63CDD0-52B3-4C12-82E3-4B9B50D84DBD", "FBFE5C8B-EB55-4DF0-BE29-A6FBE3941223", "6A62B47C-EE3D-DA0F-5F69-41A7C3917511" },
                g => Assert.True(Autodesk.Revit.DB.UpdaterRegistry.IsUpdaterRegistered(new UpdaterId(controlled.ActiveAddInId, new System.Guid(g)))));
            // PropertiesPanelApplication's document events.
            Assert.Contains(Handlers(application, "DocumentChanged"), h => h.Method.DeclaringType == typeof(PropertiesPanelApplication));
            Assert.Contains(Handlers(application, "DocumentClosing"), h => h.Method.DeclaringType == typeof(PropertiesPanelApplication));
            // The tab and its panel exist; under Mono the ribbon stops at the first button's image.
            Assert.Single(controlled.GetRibbonPanels(new MechanicalApplication().TabName));

            // Shutdown: the hooks let go of the host's events and the user settings are saved, with the
            // parameter-sync answer kept in the application settings so the next start doesn't ask it again.
            File.Delete(GlobalUserSettingsDataBase.GlobalUserSettingsFileName);
            Assert.Equal(Result.Succeeded, Started.Ensure().OnShutdown(controlled));
            Assert.DoesNotContain(Handlers(application, "DocumentChanged"), h => h.Method.DeclaringType == typeof(PropertiesPanelApplication));
            Assert.True(File.Exists(GlobalUserSettingsDataBase.GlobalUserSettingsFileName));
            alleBex.Properties.Settings.Default.Reload();
            Assert.NotNull(alleBex.Properties.Settings.Default.SettingFlag);
            Assert.Equal(AlleBexUtilities.LastFlag, alleBex.Properties.Settings.Default.SettingFlag);
        }

        [Fact]
        public void OnStartup_DeclinedEula_StopsBeforeAnyHook()
        {
            File.Delete(GlobalUserSettingsDataBase.GlobalUserSettingsFileName);
            UIControlledApplication controlled = ModelBuilder.Controlled;
            Result result;
            using (Dialogs dialogs = Dialogs.Answer<EulaAcceptanceDialog>(d => Dialogs.Click(d, "DeclineSimpleButton")))
            {
                // The decline is followed by an information message, closed here.
                dialogs.CloseUnexpected = true;
                result = new MechanicalApplication().OnStartup(controlled);
            }

            Assert.Equal(Result.Cancelled, result);
            Assert.DoesNotContain(ApplicationBase.UserSettingsDataCore.EulaAcceptances, a => a.ProductVersion == StartupApplication.ProductVersion);
        }

        private static void AssertPane<T>(UIControlledApplication controlled)
            where T : RevitDockablePanelBase, new()
        {
            DockablePaneHost<T> provider = DockablePaneRegistry.GetProvider<T>();
            Assert.NotNull(provider);
            Assert.NotNull(controlled.GetDockablePane(new DockablePaneId(new System.Guid(provider.Label))));
        }

        private static System.Delegate[] Handlers(Application application, string eventName) =>
            ((System.Delegate)typeof(Application).GetField(eventName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(application))?.GetInvocationList()
            ?? new System.Delegate[0];
    }
}
