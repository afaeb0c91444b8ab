using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Media.Imaging;
using Autodesk.Revit.UI;

namespace alleBex.ZenbeRia.Revit.Support
{
    internal static class Utils
    {
        /// <summary>
        /// The folder of the add-in's own data under the user's local application data.
        /// </summary>
        internal const string FrameworkPath = "alleBex";

        /// <summary>
        /// The integration's folder, set when the framework is loaded.
        /// </summary>
        internal static DirectoryInfo FrameworkDirectory { get; private set; }

        internal static string UserSettingsPath => Path.Combine(FrameworkDirectory.FullName, "UserSettings.json");

        /// <summary>
        /// The parameters that each panel exports, by panel title.
        /// </summary>
        internal static Dictionary<string, string[]> RegisteredParameters { get; } = new Dictionary<string, string[]>();

        /// <summary>
        /// Starts the shared framework for an application of the add-in (only the first start
        /// counts) and keeps the folder of the panel's data.
        /// </summary>
        internal static void LoadFramework(UIControlledApplication application, string panelTitle, Assembly assembly, DirectoryInfo directory)
        {
            ResourceSource.Initialize(application, application.ControlledApplication.VersionNumber, assembly, assembly.Location);
            FrameworkDirectory = directory;
        }

        internal static PushButtonData CreatePushButtonData(string text, string assemblyPath, Type commandType, Type availabilityType, Stream icon, string toolTip, string helpUrl)
        {
            var button = new PushButtonData(commandType.FullName, text, assemblyPath, commandType.FullName)
            {
                AvailabilityClassName = availabilityType.FullName,
                ToolTip = toolTip
            };
            if (icon != null)
            {
                button.LargeImage = BitmapFrame.Create(icon);
            }
            button.SetContextualHelp(new ContextualHelp(ContextualHelpType.Url, helpUrl));
            return button;
        }

        internal static void RegisterParameters(string panelTitle, string[] parameterNames)
        {
            RegisteredParameters[panelTitle] = parameterNames;
        }
    }
}
