using System.Windows.Forms;

using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace alleBex.Core.Revit
{
    /// <summary>
    /// The active document of the Revit session and the window that owns its dialogs.
    /// </summary>
    internal static class ActiveUiDocument
    {
        public static UIDocument UIDocument => ResourceSource.ActiveUIDocument;

        public static UIDocument UiDocument => UIDocument;

        public static Document Document => ResourceSource.ActiveDocument;

        public static Document Current => Document;

        public static Document CurrentDocument => Document;

        public static string Title => Document?.Title;

        public static IWin32Window MainWindow => ResourceSource.MainWindowHandle;

        public static IWin32Window OwnerWindow => MainWindow;

        public static void RefreshActiveView()
        {
            UIDocument?.RefreshActiveView();
        }
    }
}
