/*
 * Startup hook whose startup and shutdown handlers do no work, plus a settable static delegate
 * that stays null until something assigns it.
 */
using System;

using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

using alleBex.Core.Revit.Settings;

namespace alleBex
{
  internal class StartupApplication3 : IStartupHook
  {
    internal static Func<Document, ProjectParameterData[]> GetProjectParameterData { get; set; }

    public bool HandleStartup(UIControlledApplication application)
    {
      return true;
    }

    public void HandleShutdown(UIControlledApplication application)
    {
    }
  }
}
