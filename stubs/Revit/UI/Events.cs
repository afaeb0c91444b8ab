// Stand-in of the Revit API (UI event arguments) for building and running alleBex without Revit.
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI.Events
{
    public class ViewActivatedEventArgs : EventArgs
    {
        public ViewActivatedEventArgs(Document document)
        {
            Document = document;
        }

        public Document Document { get; }
    }

    public class DockableFrameVisibilityChangedEventArgs : EventArgs
    {
        public DockableFrameVisibilityChangedEventArgs(DockablePaneId paneId, bool dockableFrameShown)
        {
            PaneId = paneId;
            DockableFrameShown = dockableFrameShown;
        }

        public DockablePaneId PaneId { get; }

        public bool DockableFrameShown { get; }
    }

    public class DockableFrameFocusChangedEventArgs : EventArgs
    {
        public DockableFrameFocusChangedEventArgs(DockablePaneId paneId, bool focusGained)
        {
            PaneId = paneId;
            FocusGained = focusGained;
        }

        public DockablePaneId PaneId { get; }

        public bool FocusGained { get; }
    }

    public class SelectionChangedEventArgs : EventArgs
    {
        readonly ICollection<ElementId> selectedElements;

        public SelectionChangedEventArgs(ICollection<ElementId> selectedElements)
        {
            this.selectedElements = selectedElements;
        }

        public ICollection<ElementId> GetSelectedElements()
        {
            return new List<ElementId>(selectedElements);
        }
    }
}
