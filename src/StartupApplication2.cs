using Autodesk.Revit.UI;

namespace alleBex
{
    internal class StartupApplication2 : IStartupHook
    {
        public bool HandleStartup(UIControlledApplication application)
        {
            // Ties the dockable pane to its provider, so the panel exists before any document
            // opens.
            DockablePaneRegistry.RegisterPane<RibbonPaneProvider, ButtonPanelForm>();
            return true;
        }

        public void HandleShutdown(UIControlledApplication application)
        {
        }
    }
}
