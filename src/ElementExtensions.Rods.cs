using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static partial class ElementExtensions
    {
        /// <summary>
        /// The elements above one rod of the source element: rays go straight up from the rod
        /// origin (a single rod from its centre only, other rods from points around the rod within
        /// the clearance), and every element hit within the length is offered to the filter once,
        /// at its nearest distance; a hit at the origin counts as intersecting. Elements hidden in
        /// the 3D view are left out unless includeHidden is set. Without a 3D view nothing is
        /// found.
        /// </summary>
        internal static Element[] FindElementsAtRod(Element source, XYZ rodOrigin, bool singleRod, double length, double clearance, Func<Element, ElementId, double, bool, bool> customFilter, bool includeHidden)
        {
            var document = source.Document;
            var view = document.ActiveView as View3D
                ?? new FilteredElementCollector(document).OfClass(typeof(View3D)).Cast<View3D>().FirstOrDefault(v => !v.IsTemplate);
            if (view == null)
            {
                return new Element[0];
            }

            var intersector = new ReferenceIntersector(view)
            {
                FindReferencesInRevitLinks = true,
                TargetType = FindReferenceTarget.Element
            };

            var centre = new UV(rodOrigin.X, rodOrigin.Y);
            var origins = singleRod ? new[] { centre } : GetRayOrigins(centre, clearance);

            var references = origins
                .SelectMany(origin => intersector.Find(new XYZ(origin.U, origin.V, rodOrigin.Z), XYZ.BasisZ))
                .Where(hit => hit.Proximity <= length)
                .Select(hit => new ClashReference(document, hit))
                .Where(reference => reference.Element.Id != source.Id)
                .Where(reference => includeHidden || !reference.Element.IsHidden(view));

            return FilterOverlapping(references)
                .Where(reference => customFilter == null || customFilter(reference.Element, reference.LinkedElementId, reference.DistanceToOrigin, reference.DistanceToOrigin <= 1.0E-9))
                .Select(reference => reference.Element)
                .ToArray();
        }
    }
}
