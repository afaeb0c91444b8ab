/*
 * Declares paired startup and shutdown handlers taking the Revit UI-controlled application.
 */
using Autodesk.Revit.UI;

namespace alleBex
{
    internal interface IStartupHook
    {
        bool HandleStartup(UIControlledApplication application);

        void HandleShutdown(UIControlledApplication application);
    }
}
