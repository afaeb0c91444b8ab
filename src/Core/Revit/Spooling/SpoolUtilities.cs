using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace alleBex.Core.Revit.Spooling
{
    internal static class SpoolUtilities
    {
        /// <summary>
        /// A spool cannot be made of the picked elements.
        /// </summary>
        internal class SpoolingException : Exception
        {
            public SpoolingException(string message) : base(message)
            {
            }
        }

        /// <summary>
        /// The elements that can join a new spool: those in no assembly yet, assemblies excluded.
        /// </summary>
        internal static IEnumerable<Element> GetSpoolableElements(IEnumerable<Element> elements)
        {
            return elements.Where(element => element != null
                && !(element is AssemblyInstance)
                && element.AssemblyInstanceId == ElementId.InvalidElementId);
        }

        /// <summary>
        /// The sheet made for the assembly, or null.
        /// </summary>
        internal static ViewSheet GetSheet(AssemblyInstance assembly)
        {
            if (assembly == null)
            {
                return null;
            }
            return new FilteredElementCollector(assembly.Document)
                .OfClass(typeof(ViewSheet))
                .Cast<ViewSheet>()
                .FirstOrDefault(sheet => sheet.AssociatedAssemblyInstanceId == assembly.Id);
        }

        internal static bool OpenSheets(UIDocument uiDocument, ViewSheet[] sheets)
        {
            return RevitExtensions2.ActivateSheets(uiDocument, sheets);
        }
    }
}
