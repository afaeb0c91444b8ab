// Stand-in of the Revit API (dockable panes) for building and running alleBex without Revit.
using System;
using System.Windows;

namespace Autodesk.Revit.UI
{
    /// <summary>
    /// Only three of Revit's positions; Left, Top, Bottom and Floating are absent here.
    /// </summary>
    public enum DockPosition
    {
        Hidden,
        Tabbed,
        Right,
    }

    public class DockablePaneId
    {
        readonly Guid guid;

        public DockablePaneId(Guid guid)
        {
            this.guid = guid;
        }

        public override bool Equals(object obj)
        {
            return obj is DockablePaneId other && other.guid == guid;
        }

        public override int GetHashCode()
        {
            return guid.GetHashCode();
        }

        public static bool operator ==(DockablePaneId left, DockablePaneId right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(DockablePaneId left, DockablePaneId right)
        {
            return !Equals(left, right);
        }
    }

    public class DockablePaneState
    {
        public DockPosition DockPosition { get; set; }

        public DockablePaneId TabBehind { get; set; }
    }

    public class DockablePaneProviderData
    {
        public FrameworkElement FrameworkElement { get; set; }

        public DockablePaneState InitialState { get; set; }
    }

    public interface IDockablePaneProvider
    {
        void SetupDockablePane(DockablePaneProviderData data);
    }

    /// <summary>
    /// A registered pane. Its provider sets it up the first time it is shown, and every change of
    /// visibility is reported through the application's DockableFrameVisibilityChanged event.
    /// </summary>
    public class DockablePane
    {
        readonly UIControlledApplication application;
        readonly IDockablePaneProvider provider;
        DockablePaneProviderData data;
        bool shown;

        internal DockablePane(UIControlledApplication application, DockablePaneId id, string title, IDockablePaneProvider provider)
        {
            this.application = application;
            this.provider = provider;
            Id = id;
            Title = title;
        }

        internal DockablePaneId Id { get; }

        internal string Title { get; }

        public bool IsShown()
        {
            return shown;
        }

        public void Show()
        {
            if (data == null)
            {
                data = new DockablePaneProviderData();
                provider.SetupDockablePane(data);
            }
            SetShown(true);
        }

        public void Hide()
        {
            SetShown(false);
        }

        void SetShown(bool value)
        {
            if (shown != value)
            {
                shown = value;
                application.OnDockableFrameVisibilityChanged(Id, value);
            }
        }
    }
}
