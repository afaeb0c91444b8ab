using Autodesk.Revit.DB;

namespace alleBex
{
    internal static partial class RevitExtensions
    {
        /// <summary>
        /// The family name of the element's type, e.g. "Basic Wall"; empty when it has no type.
        /// </summary>
        public static string FamilyName(this Element element) => (element.Document.GetElement(element.GetTypeId()) as ElementType)?.FamilyName ?? "";
    }
}
