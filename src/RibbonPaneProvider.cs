/*
 * Describes the dockable pane that hosts ButtonPanelForm, docked right, with Label and PaneId both
 * taken from one GUID string.
 */
using System;
using Autodesk.Revit.UI;

namespace alleBex
{
    internal class RibbonPaneProvider : DockablePaneHost<ButtonPanelForm>
    {
        /// <summary>
        /// Any replacement value must parse as a Guid, or PaneId throws FormatException.
        /// </summary>
        static string providedPaneId = "A1E83C62-4E2F-4A10-ACFA-FFB30F0BC204";
        /// <summary>
        /// The pane's GUID string, which Label and PaneId are built from.
        /// </summary>
        public static string ProvidedPaneId { get { return providedPaneId; } set { providedPaneId = value; } }
        public override string Label => ProvidedPaneId;
        public override string PaneTitle => "MEP Diagram";
        /// <summary>
        /// Builds a new ProjectParametersCommand on every read.
        /// </summary>
        public override string PaneName => new ProjectParametersCommand().InternalName;
        public override DockPosition DockPosition => DockPosition.Right;

        public override DockablePaneId PaneId => new DockablePaneId(new Guid(RibbonPaneProvider.ProvidedPaneId));
    }
}
