/*
 * Keeps one host per pane control type for Revit dockable panes in a shared static dictionary.
 * RegisterPane creates the host, registers it with Revit under a GUID parsed from its Label, and
 * stores it keyed by the control type. GetProvider, GetPaneControl and ShowPane look hosts up
 * there, so they find nothing for a type until RegisterPane has run for it. Revit then calls
 * SetupDockablePane on the host, which builds a WPF page around the Windows Forms panel and sets
 * the initial dock state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Forms.Integration;

using Autodesk.Revit.UI;

using Page = System.Windows.Controls.Page;

namespace alleBex
{
    internal static class DockablePaneRegistry
    {
        static readonly Dictionary<Type, IDockablePaneHost> providers = new Dictionary<Type, IDockablePaneHost>();

        static Dictionary<Type, IDockablePaneHost> Providers => providers;

        public static event EventHandler<RevitDockablePanelBase> PaneShown;

        public static event EventHandler<RevitDockablePanelBase> PaneHidden;

        public static RevitDockablePanelBase[] AllPanes => Providers.Values.Select(x => x.Info).ToArray();

        public static void RegisterPane<TProvider, TPaneControl>() where TProvider : DockablePaneHost<TPaneControl>, new() where TPaneControl : RevitDockablePanelBase, new()
        {
            TProvider provider = new TProvider();
            Type paneType = typeof(TPaneControl);
            // Label must parse as a GUID, or the Guid constructor throws. The displayed name is
            // the product name and the pane name joined by a space and passed through
            // SplitJoinWords.
            ResourceSource.RevitUIControlledApplication.RegisterDockablePane(new DockablePaneId(new Guid(provider.Label)), StringExtensions.SplitJoinWords(string.Concat(ResourceSource.ProductName, " ", provider.PaneName), " "), (IDockablePaneProvider)provider);
            // Each pane control type may be registered once; a second call for the same
            // TPaneControl throws.
            if (Providers.ContainsKey(paneType))
            {
                throw new InvalidOperationException("DockablePaneProvider is already registered!");
            }
            Providers.Add(paneType, provider);
        }

        public static TPaneControl GetPaneControl<TPaneControl>() where TPaneControl : RevitDockablePanelBase, new()
        {
            // Yields null when no host is registered for the type. PaneControl itself stays null
            // until Revit has called SetupDockablePane.
            return GetProvider<TPaneControl>()?.PaneControl;
        }

        public static DockablePaneHost<TPaneControl> GetProvider<TPaneControl>() where TPaneControl : RevitDockablePanelBase, new()
        {
            IDockablePaneHost provider = default(IDockablePaneHost);
            Providers.TryGetValue(typeof(TPaneControl), out provider);
            // On a miss, TryGetValue leaves provider null, and casting null yields null rather
            // than throwing.
            return (DockablePaneHost<TPaneControl>)provider;
        }

        public static Result ShowPane<TPaneControl>() where TPaneControl : RevitDockablePanelBase, new()
        {
            DockablePaneHost<TPaneControl> dockableWindow = GetProvider<TPaneControl>();
            if (dockableWindow != null)
            {
                // Show toggles visibility, so calling ShowPane on a pane that is already shown
                // hides it.
                dockableWindow.Show();
                return Result.Succeeded;
            }
            Logger.Fail("Subscribe to DockablePaneProviders", StringHolder.Text);
            return Result.Failed;
        }

        public static void OnPaneShown(RevitDockablePanelBase panel)
        {
            // Copying the event to a local keeps the null check and the call on the same delegate,
            // even if a handler unsubscribes in between.
            EventHandler<RevitDockablePanelBase> eventHandler = PaneShown;
            if (eventHandler != null)
            {
                eventHandler(null, panel);
            }
        }

        public static void OnPaneHidden(RevitDockablePanelBase panel)
        {
            EventHandler<RevitDockablePanelBase> eventHandler = PaneHidden;
            if (eventHandler != null)
            {
                eventHandler(null, panel);
            }
        }

        public static bool IsDockablePaneVisible(this IDockablePaneHost providerInstance)
        {
            try
            {
                // Pane asks Revit for the pane on each access. Any exception from that lookup is
                // treated as unavailable and yields false.
                DockablePane dockablePane = providerInstance.Pane;
                return dockablePane != null;
            }
            catch
            {
                return false;
            }
        }

        public static void RegisterPaneHandler()
        {
            PaneRegistrar registrar = PaneRegistrar.Instance;
            string description = "Adding remaining Dockable Window Providers";
            registrar.Execute(description, delegate
            {
                // Keeps every registered pane whose host returns a Pane. IsVisible is then ANDed
                // with the authentication check, so without a session those panes are hidden. With
                // one, each pane is set back to its current shown state.
                IEnumerable<RevitDockablePanelBase> enumerable = AllPanes.Where(x => x.Host.IsDockablePaneVisible());
                QueryHelpers.ForEach(enumerable, delegate (RevitDockablePanelBase x)
                {
                    x.Host.IsVisible &= LorbenixSession.IsAuthenticated();
                });
            });
        }
    }

    /// <summary>
    /// Ties a pane control type to Revit. Label supplies the pane GUID, and the control instance is
    /// only created once Revit calls SetupDockablePane.
    /// </summary>
    internal abstract class DockablePaneHost<TPaneControl> : IDockablePaneHost, IDockablePaneProvider where TPaneControl : RevitDockablePanelBase, new()
    {
        TPaneControl paneControl;

        protected DockablePaneHost() { }

        public abstract string Label { get; }

        public abstract string PaneName { get; }

        public abstract DockPosition DockPosition { get; }

        public abstract DockablePaneId PaneId { get; }

        public abstract string PaneTitle { get; }

        public RevitDockablePanelBase Info => PaneControl;

        public TPaneControl PaneControl
        {
            get
            {
                return paneControl;
            }
            private set
            {
                paneControl = value;
            }
        }

        /// <summary>
        /// Looked up fresh on every access, using the same Label-based id that RegisterPane
        /// registered.
        /// </summary>
        public DockablePane Pane => ResourceSource.RevitUIControlledApplication.GetDockablePane(new DockablePaneId(new Guid(Label)));

        public bool IsVisible
        {
            get
            {
                return Pane.IsShown();
            }
            set
            {
                if (value)
                {
                    Pane.Show();
                }
                else
                {
                    Pane.Hide();
                }
            }
        }

        public void Show()
        {
            IsVisible = !IsVisible;
        }

        public void SetupDockablePane(DockablePaneProviderData data)
        {
            // A Page holds a Grid, which holds a WindowsFormsHost, because the panel is a Windows
            // Forms control docked to fill its host.
            Page page2 = new Page { Tag = "<Pending>" };
            Grid grid2 = new Grid { Tag = "<Pending>" };
            page2.Content = grid2;
            data.FrameworkElement = (FrameworkElement)page2;
            PaneControl = new TPaneControl();
            RevitDockablePanelBase panel = PaneControl;
            panel.Dock = DockStyle.Fill;
            // The panel receives this host before it is placed in the WPF tree and before the grid
            // view defaults are applied.
            panel.Initialize(this);
            WindowsFormsHost material = new WindowsFormsHost { Child = panel };
            grid2.Children.Add(material);
            ColumnEditorBinder.ApplyGridViewDefaults(PaneControl, PaneTitle);
            // TabBehind uses PaneId, which is a separate property from the Label-based id the pane
            // is registered under.
            data.InitialState = new DockablePaneState
            {
                DockPosition = DockPosition,
                TabBehind = PaneId
            };
        }
    }
}
