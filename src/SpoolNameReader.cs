using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SpoolNameReader
    {
        /// <summary>
        /// The spool (sheet number) that the element, sheet or view carries; null when it has none.
        /// </summary>
        internal static string GetName(Element element)
        {
            return RevitExtensions.GetParameterValue<string>(element, ParameterIds.GetString(21966));
        }

        /// <summary>
        /// Whether the element is a family nested in another family instance.
        /// </summary>
        internal static bool IsNested(Element element)
        {
            return (element as FamilyInstance)?.SuperComponent != null;
        }
    }
}
