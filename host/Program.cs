using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace alleBex.Host
{
    /// <summary>
    /// Does Revit's part for alleBex on the Revit stand-in: reads the add-in manifest, starts each application, opens
    /// the model file given first on the command line, runs each command named after it as Revit runs a button's
    /// class, prints each Result and message, and shuts down.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            XDocument manifest = XDocument.Load(Path.Combine(folder, "alleBex.addin"));
            var application = new Application();
            var controlled = new UIControlledApplication(application);
            var started = new List<(string Name, IExternalApplication Application)>();
            Assembly addIn = null;

            foreach (XElement entry in manifest.Root.Elements("AddIn").Where(e => (string)e.Attribute("Type") == "Application"))
            {
                addIn = Assembly.LoadFrom(Path.Combine(folder, (string)entry.Element("Assembly")));
                string name = (string)entry.Element("FullClassName");
                IExternalApplication external = null;
                controlled.ActiveAddInId = new AddInId(Guid.Parse((string)entry.Element("AddInId")));
                Console.WriteLine(name + " OnStartup: " + Run(() =>
                {
                    external = (IExternalApplication)Activator.CreateInstance(addIn.GetType(name, true));
                    return external.OnStartup(controlled);
                }));
                if (external != null)
                {
                    started.Add((name, external));
                }
            }
            controlled.RaiseApplicationInitialized();

            var uiApplication = new UIApplication(application);
            if (args.Length > 0)
            {
                uiApplication.OpenAndActivateDocument(Path.GetFullPath(args[0]));
                Console.WriteLine("Opened " + args[0]);
            }

            foreach (string commandName in args.Skip(1))
            {
                string message = string.Empty;
                string result = Run(() =>
                {
                    var command = (IExternalCommand)Activator.CreateInstance(addIn.GetType(commandName, true));
                    return command.Execute(new ExternalCommandData(uiApplication), ref message, new ElementSet());
                });
                Console.WriteLine(commandName + ": " + result + (string.IsNullOrEmpty(message) ? string.Empty : " (" + message + ")"));
            }

            foreach (var (name, external) in Enumerable.Reverse(started))
            {
                Console.WriteLine(name + " OnShutdown: " + Run(() => external.OnShutdown(controlled)));
            }
            return 0;
        }

        /// <summary>
        /// Revit reports an add-in's exception in a dialog and carries on; this prints it instead.
        /// </summary>
        private static string Run(Func<Result> call)
        {
            try
            {
                return call().ToString();
            }
            catch (Exception exception)
            {
                return "threw " + exception.GetBaseException().GetType().Name + ": " + exception.GetBaseException().Message + (Environment.GetEnvironmentVariable("HOST_TRACE") != null ? "\n" + exception.GetBaseException().StackTrace : "");
            }
        }
    }
}
