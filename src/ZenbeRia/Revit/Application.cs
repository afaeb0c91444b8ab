/*
 * Sets up the add-in when Revit starts and saves its settings when Revit closes. OnStartup loads
 * the shared framework into a folder under local application data named after the integration
 * panel, ensures an application id, and loads user settings. It then adds the export button to the
 * first panel of the mechanical tab and registers the ExportCommand.ParameterNames constants under
 * the panel title, which ExportCommand.Execute later looks up. OnShutdown writes the settings back
 * to the path they were read from.
 */
using System;
using System.IO;
using System.Linq;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.Framework;
using alleBex.ZenbeRia.Revit.Support;

namespace alleBex.ZenbeRia.Revit
{
    public class Application : IExternalApplication
    {
        private const string ApplicationTabName = "alleBex";

        internal const string MechanicalTabTitle = "alleBex Mechanical";

        internal const string IntegrationPanelTitle = "ZenbeRia Integration";

        /// <summary>
        /// Assigned only in OnStartup, so it is null until startup runs and never null afterwards.
        /// </summary>
        internal static UserSettingsData UserSettings { get; private set; }

        /// <summary>
        /// The pipe schedule that new exported parts start on; none until it is set.
        /// </summary>
        internal static string DefaultPipeScheduleName { get; set; }

        public Application() { }

        public Result OnStartup(UIControlledApplication application)
        {
            // Directory.CreateDirectory creates any missing folders and otherwise returns the
            // existing one, so a first run needs no setup.
            Utils.LoadFramework(application,
                                IntegrationPanelTitle,
                                typeof(Application).Assembly,
                                Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Utils.FrameworkPath, IntegrationPanelTitle)));

            ApplicationBase.EnsureApplicationId();

            var settings = JsonHelper.Deserialize<UserSettingsData>(Utils.UserSettingsPath, false, false);
            // A null result from reading the settings file is replaced by default settings.
            UserSettings = settings ?? new UserSettingsData();

            // Controls
            var renmetecButton = Utils.CreatePushButtonData(
                ExportCommand.ExportButtonText,
                typeof(Application).Assembly.Location,
                typeof(ExportCommand),
                typeof(ExportCommandAvailability),
                ExportCommand.IconStream,
                "Export the model to ZenbeRia to get a fabricate-able STEP or IFC. The exported data is set up in " + new DataProfilesCommand().InternalName + ".",
                ExportCommand.HelpUrl);

            // When the tab has no panel, FirstOrDefault yields null and the button is skipped
            // without an error.
            var ribbonContol = application.GetRibbonPanels(MechanicalTabTitle).FirstOrDefault()?.AddItem(renmetecButton);

            Utils.RegisterParameters(IntegrationPanelTitle, Enumerable.ToArray(IconLoader.GetConstantValues<string>(typeof(ExportCommand.ParameterNames))));

            return Result.Succeeded;
        }

        public Result OnShutdown(UIControlledApplication application)
        {
            JsonHelper.Serialize(UserSettings, Utils.UserSettingsPath);

            return Result.Succeeded;
        }
    }
}
