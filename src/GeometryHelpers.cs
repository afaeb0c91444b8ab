using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class GeometryHelpers
    {
        /// <summary>
        /// Whether the element's geometry holds a solid with volume, directly or in an instance.
        /// </summary>
        internal static bool HasSolidGeometry(Element element)
        {
            var geometry = element.get_Geometry(new Options());
            if (geometry == null)
            {
                return false;
            }

            return geometry.OfType<Solid>()
                .Concat(geometry.OfType<GeometryInstance>().SelectMany(instance => instance.GetInstanceGeometry().OfType<Solid>()))
                .Any(solid => solid.Volume > 0.0);
        }
    }
}
