using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// The spool identifier that a new spool stamps on its assembly and members.
    /// </summary>
    internal static class SpoolParameters
    {
        /// <summary>
        /// The identifier that the element carries; empty when it is in no spool.
        /// </summary>
        internal static string GetSpoolIdentifier(Element element)
        {
            return RevitExtensions.GetParameterValue<string>(element, ParameterIds.Get(24423));
        }

        /// <summary>
        /// Gives the families nested in the element the identifier that the element carries.
        /// </summary>
        internal static void RefreshSpoolIdentifier(Element element)
        {
            string identifier = GetSpoolIdentifier(element);
            foreach (Element subElement in RevitExtensions.GetSubElements(element, false))
            {
                RevitExtensions.SetParameterValue(subElement, ParameterIds.Get(24423), identifier);
            }
        }
    }
}
