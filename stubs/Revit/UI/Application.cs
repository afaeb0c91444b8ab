// Stand-in of the Revit API (external applications, commands and the UI application) for building and running alleBex without Revit.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Events;

namespace Autodesk.Revit.UI
{
    public enum Result
    {
        Succeeded,
        Cancelled,
        Failed,
    }

    public interface IExternalApplication
    {
        Result OnStartup(UIControlledApplication application);

        Result OnShutdown(UIControlledApplication application);
    }

    public interface IExternalCommand
    {
        Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements);
    }

    public interface IExternalCommandAvailability
    {
        bool IsCommandAvailable(UIApplication applicationData, CategorySet selectedCategories);
    }

    public class ExternalCommandData
    {
        public ExternalCommandData(UIApplication application)
        {
            Application = application;
        }

        public UIApplication Application { get; }

        /// <summary>
        /// The active view of the active document.
        /// </summary>
        public View View => Application.ActiveUIDocument?.ActiveView;
    }

    /// <summary>
    /// What an add-in sees of the host while it starts: the tabs, panels and dockable panes that
    /// it creates are recorded here.
    /// </summary>
    public class UIControlledApplication
    {
        internal static readonly List<UIControlledApplication> All = new List<UIControlledApplication>();

        readonly Dictionary<string, List<RibbonPanel>> tabs = new Dictionary<string, List<RibbonPanel>>();
        readonly Dictionary<DockablePaneId, DockablePane> panes = new Dictionary<DockablePaneId, DockablePane>();

        readonly Application application;

        public UIControlledApplication(Application application)
        {
            this.application = application;
            ControlledApplication = new ControlledApplication(application);
            All.Add(this);
        }

        public ControlledApplication ControlledApplication { get; }

        /// <summary>
        /// The host sets this to the id from the manifest before it starts each add-in.
        /// </summary>
        public AddInId ActiveAddInId { get; set; }

        public event EventHandler<ViewActivatedEventArgs> ViewActivated;

        public event EventHandler<DockableFrameVisibilityChangedEventArgs> DockableFrameVisibilityChanged;

        public event EventHandler<DockableFrameFocusChangedEventArgs> DockableFrameFocusChanged;

        public event EventHandler<SelectionChangedEventArgs> SelectionChanged;

        /// <summary>
        /// The host calls this once every add-in has started, as Revit does.
        /// </summary>
        public void RaiseApplicationInitialized()
        {
            application.RaiseApplicationInitialized();
        }

        /// <summary>
        /// A name that already exists is ignored here. Revit throws for a duplicate tab.
        /// </summary>
        public void CreateRibbonTab(string tabName)
        {
            if (!tabs.ContainsKey(tabName))
            {
                tabs.Add(tabName, new List<RibbonPanel>());
                Autodesk.Windows.ComponentManager.Ribbon.GetOrAddTab(tabName);
            }
        }

        /// <summary>
        /// A tab not created first throws KeyNotFoundException here. Duplicate panel names are
        /// accepted, which Revit refuses.
        /// </summary>
        public RibbonPanel CreateRibbonPanel(string tabName, string panelName)
        {
            var panel = new RibbonPanel(panelName);
            tabs[tabName].Add(panel);
            Autodesk.Windows.ComponentManager.Ribbon.GetOrAddTab(tabName).Panels.Add(new Autodesk.Windows.RibbonPanel
            {
                Source = new Autodesk.Windows.RibbonPanelSource { Title = panelName },
            });
            return panel;
        }

        public List<RibbonPanel> GetRibbonPanels(string tabName)
        {
            return tabs.TryGetValue(tabName, out var panels) ? panels.ToList() : new List<RibbonPanel>();
        }

        public void RegisterDockablePane(DockablePaneId id, string title, IDockablePaneProvider provider)
        {
            panes.Add(id, new DockablePane(this, id, title, provider));
        }

        public DockablePane GetDockablePane(DockablePaneId id)
        {
            if (!panes.TryGetValue(id, out var pane))
            {
                throw new ArgumentException("No dockable pane is registered with this id.");
            }
            return pane;
        }

        internal void OnViewActivated(Document document)
        {
            ViewActivated?.Invoke(this, new ViewActivatedEventArgs(document));
        }

        internal void OnSelectionChanged(ICollection<ElementId> selectedElements)
        {
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(selectedElements));
        }

        internal void OnDockableFrameVisibilityChanged(DockablePaneId id, bool shown)
        {
            DockableFrameVisibilityChanged?.Invoke(this, new DockableFrameVisibilityChangedEventArgs(id, shown));
        }
    }
}
