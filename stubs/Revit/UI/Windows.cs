// Stand-in of the AdWindows ribbon and the UIFramework main window for building and running alleBex without Revit.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;

namespace Autodesk.Windows
{
    public static class ComponentManager
    {
        public static RibbonControl Ribbon { get; } = new RibbonControl();

        /// <summary>
        /// There is no host window, so the handle is zero.
        /// </summary>
        public static IntPtr ApplicationWindow => IntPtr.Zero;
    }

    public class RibbonControl
    {
        public List<RibbonTab> Tabs { get; } = new List<RibbonTab>();

        internal RibbonTab GetOrAddTab(string title)
        {
            var tab = Tabs.FirstOrDefault(candidate => candidate.Title == title);
            if (tab == null)
            {
                tab = new RibbonTab { Title = title };
                Tabs.Add(tab);
            }
            return tab;
        }
    }

    public class RibbonTab
    {
        public string Title { get; set; }

        public List<RibbonPanel> Panels { get; } = new List<RibbonPanel>();
    }

    public class RibbonPanel
    {
        public RibbonPanelSource Source { get; set; } = new RibbonPanelSource();
    }

    public class RibbonPanelSource
    {
        public string Title { get; set; }
    }

    public enum RibbonItemSize
    {
        Standard,
        Large,
    }

    public class RibbonItem
    {
        public bool ShowText { get; set; } = true;

        public string Text { get; set; }

        public RibbonItemSize Size { get; set; }
    }

    public class RibbonButton : RibbonItem
    {
        public Orientation Orientation { get; set; }

        public ICommand CommandHandler { get; set; }
    }

    public class RibbonListButton : RibbonButton
    {
        public bool IsSynchronizedWithCurrentItem { get; set; }
    }
}

namespace UIFramework
{
    public static class UIThemeManager
    {
        public static MainWindow MainWindow { get; } = new MainWindow();
    }

    /// <summary>
    /// The host's main window. Without Revit there is no window, so it has no child windows.
    /// </summary>
    public class MainWindow
    {
        public IEnumerable<IntPtr> GetChildHandles()
        {
            return Enumerable.Empty<IntPtr>();
        }

        public bool isDocumentViewFrame(IntPtr handle)
        {
            return false;
        }
    }
}
