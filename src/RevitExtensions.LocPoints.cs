using Autodesk.Revit.DB;

namespace alleBex
{
    internal static partial class RevitExtensions
    {
        /// <summary>
        /// Deletes the element from its document.
        /// </summary>
        public static void Delete(this Element element)
        {
            element.Document.Delete(element.Id);
        }
    }
}
