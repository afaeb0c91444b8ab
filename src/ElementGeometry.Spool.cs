using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    internal sealed partial class ElementGeometry
    {
        /// <summary>
        /// The curves among the element's geometry.
        /// </summary>
        public IEnumerable<Autodesk.Revit.DB.Curve> Curves => Geometry.OfType<Autodesk.Revit.DB.Curve>();
    }
}
