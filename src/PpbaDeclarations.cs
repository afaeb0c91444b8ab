using System;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace alleBex
{
    /// <summary>
    /// The identities of the properties panel: its dockable pane and the add-in it runs under.
    /// </summary>
    internal static class PpbaDeclarations
    {
        /// <summary>
        /// A fixed identifier of its own, because Revit needs a GUID here.
        /// </summary>
        internal const string PropertiesPanel1PaneGuid = "450757FF-4E63-4EF7-B8C3-4CE150CFA701";

        internal static DockablePaneId DockablePanePropertiesPanel1 { get; } = new DockablePaneId(new Guid(PropertiesPanel1PaneGuid));

        internal static AddInId PropertiesPanelAddInId => ResourceSource.RevitAddInId;
    }
}
