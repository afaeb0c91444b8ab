using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    internal sealed partial class ElementGeometry
    {
        /// <summary>
        /// The point nearest to xyz (Minimum) or furthest from it (Maximum); false when there are
        /// no points.
        /// </summary>
        private static bool TryFindNearestPoint(IEnumerable<Autodesk.Revit.DB.Point> points, Autodesk.Revit.DB.XYZ xyz, ExtremeKind kind, out Autodesk.Revit.DB.Point nearest)
        {
            var ordered = points.OrderBy(p => p.Coord.DistanceTo(xyz));
            nearest = kind == ExtremeKind.Minimum ? ordered.FirstOrDefault() : ordered.LastOrDefault();
            return nearest != null;
        }
    }
}
