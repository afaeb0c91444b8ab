using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    internal static partial class ElementExtensions
    {
        /// <summary>
        /// Returns the rod origins with their lengths, and the rod clearance.
        /// </summary>
        public static (List<(XYZ, double)>, double) GetSampledPoints(this Element source, double tolerance)
        {
            var placement = new HangerRodPlacement(source, tolerance);
            int rodCount = placement.GetRodCount();

            var points = new List<(XYZ, double)>();

            for (int i = 0; i < rodCount; i += 1)
            {
                // Origins and lengths are paired by the same index, so both lists stay aligned.
                points.Add((placement.GetRodOrigin(i), placement.GetRodLength(i)));
            }
            return (points, placement.ComputeRodClearance(ConstantTable.GetDouble(35540)));
        }

        /// <summary>
        /// Returns the elements found at each rod position of the element.
        /// </summary>
        internal static IEnumerable<Element> GetElementsAlongCurve(
            this Element source,
            double tolerance,
            bool includeHidden, Func<Element, ElementId, double, bool, bool> customFilter = null)
        {
            var placement = new HangerRodPlacement(source, tolerance);
            int rodCount = placement.GetRodCount();
            // Elements are enumerated lazily, one rod at a time, so nothing is searched until the
            // caller iterates.
            double clearance = placement.ComputeRodClearance(ConstantTable.GetDouble(77048));

            for (int i = 0; i < rodCount; i++)
            {
                // A single-rod element is flagged to FindObstructions, and every rod shares one
                // clearance computed before the loop.
                foreach (Element found in FindObstructions(source, placement.GetRodOrigin(i), rodCount == 1, placement.GetRodLength(i), clearance, customFilter, includeHidden))
                {
                    yield return found;
                }
            }
        }

        /// <summary>
        /// Casts rays down the rod from its top: one along the rod itself and the others from the
        /// origins that GetRayOrigins spreads over the search radius. Each element hit within the
        /// length comes back once, nearest distance kept, the hanger itself left out. The filter
        /// gets the element, its linked element id, the distance from the top and whether the ray
        /// along the rod hit it.
        /// </summary>
        internal static Element[] FindObstructions(Element source, XYZ origin, bool singleRod, double length, double searchRadius, Func<Element, ElementId, double, bool, bool> filter, bool includeHidden)
        {
            Document document = source.Document;
            View3D view = document.ActiveView as View3D;
            if (includeHidden || view == null)
            {
                view = RevitExtensions.GetOrCreate3DView(document);
            }
            var intersector = new ReferenceIntersector(view);
            intersector.TargetType = FindReferenceTarget.Element;
            intersector.FindReferencesInRevitLinks = true;

            var references = new List<ClashReference>();
            var alongRod = new HashSet<string>();
            UV[] rayOrigins = GetRayOrigins(new UV(origin.X, origin.Y), searchRadius);
            for (int i = 0; i < rayOrigins.Length; i++)
            {
                ClashReference[] hits = intersector.Find(new XYZ(rayOrigins[i].U, rayOrigins[i].V, origin.Z), -XYZ.BasisZ)
                    .Where(hit => hit.Proximity <= length)
                    .Select(hit => new ClashReference(document, hit))
                    .ToArray();
                // The first origin is the point itself, so its ray runs along the rod.
                if (i == 0)
                {
                    alongRod.UnionWith(hits.Select(hit => hit.DistinctId));
                }
                references.AddRange(hits);
            }

            return FilterOverlapping(references)
                .Where(reference => reference.Element.Id != source.Id)
                .Where(reference => filter == null || filter(reference.Element, reference.LinkedElementId, reference.DistanceToOrigin, alongRod.Contains(reference.DistinctId)))
                .Select(reference => reference.Element)
                .ToArray();
        }

        /// <summary>
        /// Builds the ray origins around a point for the given size.
        /// </summary>
        private static UV[] GetRayOrigins(UV point, double size)
        {
            var origins = new List<UV>();
            double radius = size / ConstantTable.GetDouble(35596);
            double half = radius / ConstantTable.GetDouble(35604);
            double offset = Math.Cos(ConstantTable.GetDouble(35612)) * radius;
            bool addRing = false;
            bool addDiagonals = false;
            double innerOffset = 0.0;

            // Origin count grows with radius: 5 for small radii, 13 with diagonals and the fixed
            // ring, 25 once the outer ring is added.
            if (radius > ConstantTable.GetDouble(35636))
            {
                addRing = true;
                addDiagonals = true;
                // With the outer ring, diagonals sit at half the radius; below that threshold they
                // sit at the full radius.
                innerOffset = half;
            }
            else if (radius > ConstantTable.GetDouble(35652))
            {
                addDiagonals = true;
                innerOffset = radius;
            }

            // The centre always comes first, followed by the four axis points at the full radius.
            origins.Add(point);
            origins.AddRange(Ring(radius));

            if (addRing)
            {
                // Eight points pair offset with half on each axis, two per quadrant, filling the
                // gaps between the axis points.
                origins.Add(new UV(point.U + offset, point.V + half));
                origins.Add(new UV(point.U + half, point.V + offset));
                origins.Add(new UV(point.U - offset, point.V + half));
                origins.Add(new UV(point.U - half, point.V + offset));
                origins.Add(new UV(point.U - offset, point.V - half));
                origins.Add(new UV(point.U - half, point.V - offset));
                origins.Add(new UV(point.U + offset, point.V - half));
                origins.Add(new UV(point.U + half, point.V - offset));
                origins.AddRange(Ring(innerOffset));
            }

            if (addDiagonals)
            {
                origins.Add(new UV(point.U + innerOffset, point.V + innerOffset));
                origins.Add(new UV(point.U - innerOffset, point.V + innerOffset));
                origins.Add(new UV(point.U - innerOffset, point.V - innerOffset));
                origins.Add(new UV(point.U + innerOffset, point.V - innerOffset));
                // This ring uses a fixed distance, so it does not scale with size.
                origins.AddRange(Ring(ConstantTable.GetDouble(35664)));
            }

            return origins.ToArray();

            // Returns the four points at the given distance along +U, +V, -U and -V.
            UV[] Ring(double distance)
            {
                var ring = new UV[4];
                ring[0] = new UV(point.U + distance, point.V);
                ring[1] = new UV(point.U, point.V + distance);
                ring[2] = new UV(point.U - distance, point.V);
                ring[3] = new UV(point.U, point.V - distance);
                return ring;
            }
        }

        /// <summary>
        /// Returns the host id of a fabrication part.
        /// </summary>
        public static ElementId GetFabricationHostedId(this Element source)
        {
            FabricationPart part = source as FabricationPart;
            if (part == null)
            {
                return ElementId.InvalidElementId;
            }

            FabricationHostedInfo hostedInfo = part.GetHostedInfo();
            if (hostedInfo == null)
            {
                // A fabrication part with no hosted info yields null, unlike a non-fabrication
                // element, which yields InvalidElementId; callers must handle both.
                return null;
            }

            return hostedInfo.HostId;
        }

        /// <summary>
        /// Merges references with the same name, keeping the smallest proximity.
        /// </summary>
        internal static IEnumerable<ClashReference> FilterOverlapping(IEnumerable<ClashReference> references)
        {
            var result = new List<ClashReference>();

            foreach (ClashReference reference in references)
            {
                // Linear scan over the merged list, so merging n references costs O(n²) name
                // comparisons; the first reference seen for a name is the one kept.
                int index = result.FindIndex(x => x.DistinctId == reference.DistinctId);
                if (index >= 0)
                {
                    // Only the kept reference's distance is lowered, in place on that object; a
                    // later, nearer duplicate is dropped after its distance is copied across.
                    if (result[index].DistanceToOrigin > reference.DistanceToOrigin)
                    {
                        result[index].DistanceToOrigin = reference.DistanceToOrigin;
                    }
                }
                else
                {
                    result.Add(reference);
                }
            }

            return result;
        }
    }
}
