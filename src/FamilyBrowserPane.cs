using System;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.FamilyBrowser;

namespace alleBex
{
    internal class FamilyBrowserPane : DockablePaneHost<FamilyBrowserControl>
    {
        /// <summary>
        /// A fixed identifier of its own, because Revit needs a GUID here.
        /// </summary>
        public override string Label => "71F68A6C-629E-47E4-AF5F-332395B45189";

        public override string PaneName => new ShowFamilyBrowserCommand().InternalName;

        public override string PaneTitle => Core.Revit.Resources.FamilyBrowserCaption;

        public override DockPosition DockPosition => DockPosition.Right;

        public override DockablePaneId PaneId => new DockablePaneId(new Guid(Label));
    }
}
