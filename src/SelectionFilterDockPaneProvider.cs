/*
 * Describes the Revit dockable pane that hosts SelectionFilterDockPane, docked on the right, whose
 * label, title and identifier all come from one text.
 */
using Autodesk.Revit.UI;
using alleBex.Core.Revit.SelectionFilter;

namespace alleBex;

internal class SelectionFilterDockPaneProvider : DockablePaneHost<SelectionFilterDockPane>
{
    public override string Label => Titles.ReviewElements;

    /// <summary>
    /// Creates a SelectionFilterCommand2 on each read just to take its InternalName.
    /// </summary>
    public override string PaneName => new SelectionFilterCommand2().InternalName;

    public override string PaneTitle => Label;

    public override DockPosition DockPosition => DockPosition.Right;

    /// <summary>
    /// Label is parsed as a GUID, so it must hold a valid GUID string or the Guid constructor
    /// throws FormatException.
    /// </summary>
    public override DockablePaneId PaneId => new DockablePaneId(new System.Guid(Label));
}
