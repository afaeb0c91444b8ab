/*
 * At startup, registers the button panel and the selection filter pane and reports success;
 * shutdown does nothing.
 */
using Autodesk.Revit.UI;
using alleBex.Core.Revit.SelectionFilter;

namespace alleBex
{
    internal class StartupApplication2 : IStartupHook
    {
        public bool HandleStartup(UIControlledApplication application)
        {
            DockablePaneRegistry.RegisterPane<RibbonPaneProvider, ButtonPanelForm>();
            DockablePaneRegistry.RegisterPane<SelectionFilterDockPaneProvider, SelectionFilterDockPane>();
            return true;
        }

        public void HandleShutdown(UIControlledApplication application)
        {
        }
    }
}
