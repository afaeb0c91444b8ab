/*
 * Holds process-wide state for a Revit add-in: identifiers, version strings, file locations and
 * the current user, which Initialize captures once from the controlled application at startup.
 * Revit objects that exist only later are filled in by event handlers that Initialize attaches:
 * the Application when Revit finishes starting, and the UIApplication on the first view activation
 * that has a document. The accessors for the active document, view, selection and window read
 * those fields on each call and return null until they are set. A set of alias properties exposes
 * the same values under other names, and path helpers swap the add-in folder or environment
 * folders for placeholders and back.
 */
namespace alleBex
{
    using System;
    using System.Collections;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Threading;
    using System.Windows.Forms;
    using Autodesk.Revit.DB;
    using Autodesk.Revit.DB.Events;
    using Autodesk.Revit.UI;
    using Autodesk.Revit.UI.Events;
    using UIFramework;

    internal static class ResourceSource
    {
        public static AddInId RevitAddInId { get; private set; } = null;

        public static UIControlledApplication RevitUIControlledApplication { get; private set; } = null;

        public static Autodesk.Revit.ApplicationServices.Application RevitApplication { get; private set; } = null;

        public static UIApplication RevitUIApplication { get; private set; } = null;

        /// <summary>
        /// Null both before RevitUIApplication is set and when Revit reports a zero handle;
        /// otherwise the raw handle is wrapped so it can be passed as a WinForms owner.
        /// </summary>
        public static IWin32Window MainWindowHandle => RevitUIApplication?.MainWindowHandle is IntPtr hwnd && hwnd != IntPtr.Zero ? new WindowHandleWrapper(hwnd) : null;

        /// <summary>
        /// Uses ActiveGraphicalView, so the result is the active graphical view rather than
        /// whatever view has focus.
        /// </summary>
        public static Autodesk.Revit.DB.View ActiveView => ActiveUIDocument is UIDocument uid ? uid.ActiveGraphicalView : null;
        /// <summary>
        /// Created in Initialize and null until then, so any subscription must come after that
        /// call.
        /// </summary>
        public static DocumentEventRouter DocumentManager { get; private set; }

        public static void ActivateDocumentWindow()
        {
            var mainWindow = UIThemeManager.MainWindow;
            var viewFrames = mainWindow
                .GetChildHandles()
                .Where(mainWindow.isDocumentViewFrame)
                .ToArray();

            // No document frame is open, so nothing is brought forward.
            if (!viewFrames.Any())
                return;

            // FirstOrDefault over IntPtr yields IntPtr.Zero when no frame's style value exceeds
            // the threshold. The next check turns that case into a fall back to the first frame.
            var handle = viewFrames.FirstOrDefault(h => NativeMethods.GetWindowLong(h, NativeMethods.GWL_STYLE) > 26214400);

            if (IntPtr.Zero == handle)
                handle = viewFrames[0];

            NativeMethods.SetForegroundWindow(handle);
        }

        public static Autodesk.Revit.DB.Document ActiveDocument => ActiveUIDocument is UIDocument uid ? uid.Document : null;
        public static UIDocument ActiveUIDocument => RevitUIApplication is UIApplication uia ? uia.ActiveUIDocument : null;

        /// <summary>
        /// Set true when a document starts synchronizing with central and false when it finishes,
        /// by the subscriptions made in Initialize. It is a single flag, not one per document.
        /// </summary>
        public static bool IsCurrentlyPerformingWorksharingSync { get; set; } = false;

        public static string ProductName => REVIT_INFORMATION.VERSION;
        
        public static string RevitVersion { get; private set; }

        public static string RevitVersionBuild { get; private set; } = null;

        public static string ExtensionName { get; private set; } = null;

        public static string ExtensionIdentifier => AddInDefinition.NAME_ABBR;
        
        public static string ProductNameAbbr
        {
            get;
            set;
        }

        public static Assembly ExtensionAssembly { get; private set; } = null;

        public static string ExtensionVersion { get; private set; } = null;

        public static string ExtensionFile { get; private set; } = null;
        
        /// <summary>
        /// Being settable, it can be assigned before startup; the ApplicationInitialized handler
        /// set up by Initialize then revisits it.
        /// </summary>
        public static string CurrentUserName { get; set; } = StringHolder.Text;

        public static string UserConfigurationDataPath { get; private set; } = null;

        public const string ExtensionPathPlaceholder = "{ExtensionPath}";

        public static string ExtensionDirectory => Path.GetDirectoryName(ExtensionFile);

        /// <summary>
        /// Reverses NormalizeExtensionPath: with the add-in in C:\Ext, {ExtensionPath}\icons\a.png
        /// becomes C:\Ext\icons\a.png. Null input gives an empty string rather than null.
        /// </summary>
        public static string ExpandExtensionPath(string str)
            => str?.Replace(ExtensionPathPlaceholder, ExtensionDirectory) ?? "";

        public static string NormalizeExtensionPath(string str)
        {
            var newStr = str;
            var extensionPath = ExtensionDirectory;
            var separator = Path.DirectorySeparatorChar;

            // A separator is required after the folder, so a sibling such as C:\Extra\a.png is not
            // taken as inside C:\Ext. The match ignores case, and a null str throws here.
            if (str.StartsWith(extensionPath + separator, StringComparison.OrdinalIgnoreCase))
            {
                // The substring keeps the leading separator, so C:\Ext\icons\a.png becomes
                // {ExtensionPath}\icons\a.png. Paths outside the folder are returned unchanged.
                newStr = ExtensionPathPlaceholder + newStr.Substring(extensionPath.Length);
            }

            return newStr;
        }

        private static bool IsInitialized { get; set; }
        
        public static void Initialize(UIControlledApplication uiControlledApplication, string revitVersion, Assembly assembly, string assemblyLocation)
        {
            // Later calls return at once and their arguments are ignored, so the values from the
            // first call stay in place.
            if (IsInitialized)
            {
                return;
            }

            IsInitialized = true;
            RevitAddInId = uiControlledApplication.ActiveAddInId;
            RevitUIControlledApplication = uiControlledApplication;
            RevitVersion = revitVersion;
            RevitVersionBuild = uiControlledApplication.ControlledApplication.VersionBuild;
            // Joins the product name and Revit's version number with an empty separator between
            // them.
            ExtensionName = string.Concat(ProductName, "", uiControlledApplication.ControlledApplication.VersionNumber);
            // The assembly must be stored before ExtensionInfo reads its version and registers its
            // name.
            ExtensionAssembly = assembly;
            ExtensionVersion = new ExtensionInfo(ExtensionAssembly).Version;
            ExtensionInfo.Register(ExtensionAssembly.GetName());
            ExtensionFile = assemblyLocation;
            UserConfigurationDataPath = AppDataFolderProvider.GetFolderPath();
            // Takes the first letter of each space-separated word of ExtensionIdentifier. Repeated
            // spaces give no empty words, so "Alpha  Beta Tools" yields "ABT".
            ProductNameAbbr = new string(ExtensionIdentifier
                .Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(sp => sp[0])
                .ToArray());
            ExtensionServices.Initialize();
            // DocumentManager must exist before the two subscriptions at the end of this method.
            DocumentManager = new DocumentEventRouter(uiControlledApplication, ActionHolder.Handler);

            // The Application object is only available once Revit has finished starting, so
            // RevitApplication stays null until this handler runs.
            uiControlledApplication.ControlledApplication.ApplicationInitialized += (s, e) => {
                RevitApplication = (Autodesk.Revit.ApplicationServices.Application)s;
                CurrentUserName = StringExtensions.OrIfEmpty(CurrentUserName, RevitApplication.Username);
                // If the name is still empty after OrIfEmpty with Revit's user name, the Windows
                // account name is used and RetryHelper appends the machine name to it.
                if (StringExtensions.IsNullOrEmpty(CurrentUserName))
                {
                    CurrentUserName = Environment.UserName;
                    RetryHelper.Retry(
                        () => CurrentUserName = string.Concat(CurrentUserName, "", Environment.MachineName),
                        null,
                        null,
                        3,
                        1000);
                }
            };

            // UIApplication is built from the first view activation that carries a document, and
            // later activations leave it as it is. Until then every active-document accessor
            // returns null.
            uiControlledApplication.ViewActivated += (s, e) => {
                if (RevitUIApplication == null && e.Document != null)
                {
                    RevitUIApplication = new UIApplication(e.Document.Application);
                }
            };

            DocumentManager
                .CreateSubscription(new[] { DocumentState.SynchronizingWithCentral })
                .Subscribe(e => IsCurrentlyPerformingWorksharingSync = true);

            DocumentManager
                .CreateSubscription(new[] { DocumentState.SynchronizedWithCentral })
                .Subscribe(e => IsCurrentlyPerformingWorksharingSync = false);
        }

        public static void ApplyCulture(CultureInfo culture)
        {
            // The defaults only cover threads created later. The current thread already has its
            // culture, so it is set separately.
            CultureInfo.DefaultThreadCurrentCulture = culture;
            CultureInfo.DefaultThreadCurrentUICulture = culture;
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;
        }
        
        public static double MinimumMeasurableDistance { get; set; } = 2.35325818639433E-32;

        public static string DoubleNumberFormat { get; set; } = null;

        /// <summary>
        /// This property and the aliases that follow read the backing property on every access, so
        /// they follow the active document and window instead of holding a copy.
        /// </summary>
        public static Autodesk.Revit.DB.Document Document => ActiveDocument;

        public static Autodesk.Revit.DB.Document Doc => ActiveDocument;

        public static Autodesk.Revit.DB.Document Current => ActiveDocument;

        public static Autodesk.Revit.DB.Document eccd7aa3b56e4a3d7a47046113fa89fbb60 => ActiveDocument;

        public static UIDocument UIDocument => ActiveUIDocument;

        public static UIDocument UiDocument => ActiveUIDocument;

        public static UIApplication UIApplication => RevitUIApplication;

        public static Autodesk.Revit.UI.Selection.Selection Selection => ActiveUIDocument?.Selection;

        public static IWin32Window MainWindow => MainWindowHandle;

        public static IWin32Window OwnerWindow => MainWindowHandle;

        public static IWin32Window Owner => MainWindowHandle;

        public static IWin32Window RevitWindow => MainWindowHandle;

        /// <summary>
        /// Initialize stores the tab name that ApplicationBase passes in as RevitVersion.
        /// </summary>
        public static string TabName => RevitVersion;

        public static string Context => ExtensionIdentifier;

        public static string PluginName => ExtensionName;

        public static string PluginVersion => ExtensionVersion;

        public static string Value => ExtensionDirectory;

        public static string ProductionRoot => ExtensionDirectory;

        public static string ContentLibraryFolderNameArgument => string.Empty;

        public static string ApplicationDataDirectory => UserConfigurationDataPath;

        /// <summary>
        /// The folder of the report tables, which the tables command keeps under the per-user
        /// folder.
        /// </summary>
        public static string DataTablesDirectory => ApplicationDataDirectory + new ConfigureTablesCommand().InternalName;

        public static Stream ButtonIcon => Core.Revit.Framework.ApplicationBase.IconStream;

        public static CultureInfo Culture => CultureInfo.CurrentCulture;

        /// <summary>
        /// ActiveDocument is passed even when it is null, which happens before any view is active
        /// or when no document is open.
        /// </summary>
        public static string CurrentDocumentKey => RevitExtensions.GetDocumentKey(ActiveDocument);

        public static string ExpandPath(string str) => ExpandExtensionPath(str);

        public static string ResolvePath(string str) => ExpandExtensionPath(str);

        public static string CollapsePath(string str) => NormalizeExtensionPath(str);

        public static void FocusMainWindow() => ActivateDocumentWindow();

        /// <summary>
        /// Does nothing when no UI document is active.
        /// </summary>
        public static void Refresh() => ActiveUIDocument?.RefreshActiveView();

        /// <summary>
        /// Puts back the variable whose folder begins the path, so %APPDATA%\x is kept rather than
        /// the user's own folder. The longest matching folder wins; a path under none is returned
        /// as it is.
        /// </summary>
        public static string UnexpandEnvironmentVariables(string path)
        {
            // Null or empty input comes back unchanged.
            if (StringExtensions.IsNullOrEmpty(path))
                return path;

            var match = Environment.GetEnvironmentVariables().Cast<DictionaryEntry>()
                .Select(entry => new { Name = (string)entry.Key, Folder = ((string)entry.Value ?? "").TrimEnd(Path.DirectorySeparatorChar) })
                .Where(entry => entry.Folder.Length > 0 && Path.IsPathRooted(entry.Folder))
                .Where(entry => path.Equals(entry.Folder, StringComparison.OrdinalIgnoreCase)
                    || path.StartsWith(entry.Folder + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
                .OrderByDescending(entry => entry.Folder.Length)
                .FirstOrDefault();

            // The remainder keeps its leading separator, and a path equal to the folder itself
            // becomes just %NAME%.
            return match == null ? path : string.Concat("%", match.Name, "%", path.Substring(match.Folder.Length));
        }
    }
}
