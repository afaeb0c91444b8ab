/*
 * Defines the serializable base for per-user settings that are shared across the add-in's tools.
 * Load reads the settings file through ReadFile and falls back to a new instance when nothing is
 * returned, and Save hands the instance to WriteFile. Most nested option objects and collections
 * start out non-null, so a fresh instance can be used without checking them.
 */
using System;
using System.IO;
using alleBex.Core.Revit.AssignLevel;
using alleBex.Core.Revit.FamilyBrowser;
using static alleBex.Core.Revit.Framework.ApplicationBase;
using alleBex.Core.Revit.ProductInfo;
using alleBex.Core.Revit.ProductInfo.Forms;
using alleBex.Core.Revit.RunAlignment;
using alleBex.Core.Revit.SelectionFilter;
using alleBex.Core.Revit.Spooling;
using alleBex.Core.Revit.UI;
using alleBex.Core.Revit.Utilities;
using static alleBex.Core.Revit.Framework.ApplicationBase.UserSettingsManager;

namespace alleBex.Core.Revit
{
    /// <summary>
    ///     All members of class should be serializable.
    /// </summary>
    [Serializable]
    public abstract class GlobalUserSettingsDataBase
    {
        /// <summary>
        /// The path is built on every access: the settings file name gets the configured extension
        /// and is placed in the running assembly's folder. ChangeExtension replaces any existing
        /// extension, so "a.txt" with extension "json" becomes "a.json".
        /// </summary>
        internal static string GlobalUserSettingsFileName => Path.Combine(Commander.RunningAssemblyPath,
            Path.ChangeExtension(UserSettingsService.UserSettingsFileName, UserSettingsService.UserSettingsFileExtension));

        internal static T Load<T>() where T : GlobalUserSettingsDataBase, new()
        {
            // When ReadFile yields null, a new T is returned, carrying every initializer default
            // declared below.
            return ReadFile<T>()!            ?? new();
        }

        internal static void Save<T>(T pSettings) where T : GlobalUserSettingsDataBase
        {
            // The false flag is passed to WriteFile unchanged.
            WriteFile(pSettings, false);
        }

        public Languages Language { get; set; }
        public string LicenseState { get; set; }
        public string LicenseServerConfig { get; set; }
        public string GlobalConfigurationFolderPath { get; set; }
        /// <summary>
        /// Initialized with new() so a fresh settings object never exposes a null NotificationInfo.
        /// </summary>
        public NotificationInfo NotificationSettings { get; set; } = new();

        public AssignLevelSelectionOptions AssignLevelSelectionOption { get; set; }

        public AlignmentAndSpacingPreferences AlignmentPreferences { get; set; } = new();

        public bool ShowInternalTools { get; set; }
        /// <summary>
        /// This is nullable but starts as true on a new instance, so a null value only comes from
        /// assigned or loaded data.
        /// </summary>
        public bool? PowerShellEnabled { get; set; } = true;
        public int PowerShellExecutionLimit { get; set; } = 5;

        public FamilyBrowserRememberedData FamilyBrowserRememberedData { get; set; } = new();

        public SpoolingRememberedData SpoolingRememberedData { get; set; } = new();

        public SelectionFilterRememberedData SelectionFilterRememberedData { get; set; } = new();

        public SuppressedDialogsRememberedData SuppressedDialogsRememberedData { get; set; } = new();

        public PropertiesPanelRememberedData PropertiesPanelRememberedData { get; set; } = new();
        public bool DefaultShowGroupedColumns { get; set; } = true;

        public bool DefaultAutoFitColumns { get; set; } = true;

        public bool DisableDefaultLibrary { get; set; }

        /// <summary>
        /// Store the path with environment variables unresolved
        /// </summary>
        public String CustomFamilyContentLibraryPathValue { get; set; } = "";

        /// <summary>
        /// Provides the path with environment variables resolved.
        /// </summary>
        internal string CustomFamilyContentLibraryPath
        {
            // Expansion runs on each read, so the value follows the current environment. Any
            // unknown %VAR% tokens are left as they are.
            get { return Environment.ExpandEnvironmentVariables(CustomFamilyContentLibraryPathValue); }
            // The value is un-expanded before it is stored, so a stored path keeps its variable
            // form and the getter expands it again.
            set { CustomFamilyContentLibraryPathValue = ResourceSource.UnexpandEnvironmentVariables(value); }
        }

        public string LastCreatedSpoolViewSheetSetName { get; set; } = "";

        public string LastCreatedPreFabPackageViewSheetSetName { get; set; } = "";

        public string LastCreatedLocationViewSheetSetName { get; set; } = "";

        public HotKeySettings HotKeySettings { get; set; } = new();

        public double LastUsedRotationAngle { get; set; } = 0;
        public double LastUsedReconnectTolerance { get; set; }
        public string ActiveDevExpressTheme { get; set; } = "alleBex Theme";
        public int MaterialsBatchSize { get; set; } = 500;
        /// <summary>
        /// Starts as an empty array rather than null, so it can be enumerated right away.
        /// </summary>
        public EulaAcceptance[] EulaAcceptances { get; set; } = Array.Empty<EulaAcceptance>();
        public bool UseVerboseLogging { get; set; }
        public bool StatsOptOut { get; set; }
        public bool SuppressProjectPromptOnOpen { get; set; }
        public bool IsValidatedLicenese_AutomatedAccess { get; set; }
        public int StartupCount { get; set; }
    }
}
