using System;
using Autodesk.Revit.UI;

namespace alleBex
{
    internal class RibbonPaneProvider : DockablePaneHost<ButtonPanelForm>
    {
        static string providedPaneId = null;
        /// <summary>
        /// Must hold a valid GUID string before PaneId is read; a null value makes the Guid
        /// constructor throw.
        /// </summary>
        public static string ProvidedPaneId { get { return providedPaneId; } set { providedPaneId = value; } }
        public override string Label => "MEP Diagram";
        public override string PaneTitle => "MEP Diagram";
        /// <summary>
        /// Pane name comes from another command's internal name, so renaming that command renames
        /// the pane.
        /// </summary>
        public override string PaneName => new ProjectParametersCommand().InternalName;
        public override DockPosition DockPosition => DockPosition.Right;

        /// <summary>
        /// A new pane id is built on each read from the static string.
        /// </summary>
        public override DockablePaneId PaneId => new DockablePaneId(new Guid(RibbonPaneProvider.ProvidedPaneId));
    }
}
