using Autodesk.Revit.DB;

namespace alleBex
{
    internal static partial class RevitExtensions
    {
        /// <summary>
        /// The element as a fabrication part, or null when it is not one.
        /// </summary>
        public static FabricationPart GetFabricationPart(this Element element) => element as FabricationPart;
    }
}
