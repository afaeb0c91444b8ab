using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    internal sealed partial class ElementGeometry
    {
        /// <summary>
        /// The element's model geometry, read with no view, seen in the frame of the given
        /// transform (for example a view's crop box transform): ToLocal maps a model point into it.
        /// </summary>
        internal ElementGeometry(Autodesk.Revit.DB.Element element, Autodesk.Revit.DB.Transform transform)
            : this(element, null, true)
        {
            Transform = transform;
        }

        /// <summary>
        /// The points, line points and solid edge points of the geometry, in the frame of
        /// Transform.
        /// </summary>
        public IEnumerable<Autodesk.Revit.DB.XYZ> GetVertexes()
        {
            return Points().Select(p => p.Coord)
                .Concat(GetGeometryLinePoints())
                .Concat(GetGeometrySolidPoints())
                .Select(ToLocal);
        }
    }
}
