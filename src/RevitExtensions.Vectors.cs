/*
 * Geometry helpers for Revit points, vectors, lines, faces and views. Direction tests compare unit
 * vectors by their chord distance, and several line helpers work on an unbound copy of the line so
 * projection and evaluation aren't clipped to the segment. View helpers gather element vertices
 * into a bounding box and take its midpoint.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    static partial class RevitExtensions
    {
        // Point & Vector
        public static bool IsParallelTo(this XYZ a, XYZ b, double tolerance = 0.1)
        {
            // Normalizing makes the distance depend only on direction: it runs from 0 for the same
            // direction to 2 for opposite ones. A chord of 0.1 is about 5.7 degrees, since chord =
            // 2·sin(θ/2).
            var cleanedA = a.Normalize();
            var cleanedB = b.Normalize();
            double distance = cleanedA.DistanceTo(cleanedB);

            // The distance must be under both this table threshold and the caller's tolerance, so
            // the stricter of the two decides.
            if (distance < ConstantTable.ReadDouble(41612))
            {
                return distance < tolerance;
            }

            return false;
        }

        public static bool IsCollinearWith(this XYZ a, XYZ b, double tolerance = 0.5)
        {
            // Testing against -b as well lets opposite directions count, e.g. (1,0,0) and
            // (-1,0,0).
            return a.IsParallelTo(b, tolerance) || a.IsParallelTo(-b, tolerance);
        }

        public static bool IsPerpendicularTo(this XYZ a, XYZ b, double tolerance = 0.5)
        {
            double angle = ConvertToMetric(a.AngleTo(b));
            return NumericExtensions.IsAlmostEqualTo(angle, 0, tolerance) || NumericExtensions.IsAlmostEqualTo(angle, 180, tolerance);
        }

        // Line
        public static bool AreLinesParallel(this Line a, Line b, double tolerance = 0.1)
        {
            return a.Direction.IsCollinearWith(b.Direction, tolerance);
        }

        // Face
        public static double GetDistanceToSurface(this Face cf, XYZ pt)
        {
            // project the point onto the face's surface
            cf.GetSurface().Project(pt, out UV uv, out double dist);
            // The UV result is discarded. The distance is measured to the underlying surface, not
            // limited to the face's edges.
            return dist;
        }

        public static double SafeDistanceTo(this XYZ pt, XYZ pt2)
        {
            // A null point yields 0, which callers can't tell apart from two coincident points.
            if (pt == null || pt2 == null)
                return 0;

            return pt.DistanceTo(pt2);
        }

        public static bool IsCoincidentWith(this XYZ pt, XYZ other)
        {
            // Coincidence uses a fixed table threshold, not a caller tolerance.
            return pt.DistanceTo(other) <= ConstantTable.ReadDouble(41680);
        }

        // View
        public static XYZ GetElementsCenter(this View sourceView, ICollection<ElementId> elementIds)
        {
            if (elementIds.Count > 0)
            {
                BoundingBoxXYZ viewBB = sourceView.GetElementsBoundingBox(elementIds);
                if (viewBB != null)
                {
                    return (viewBB.Min + viewBB.Max) / 2;
                }
            }
            // With no ids or no box, the zero vector is returned rather than null.
            return new XYZ();
        }

        public static BoundingBoxXYZ GetElementsBoundingBox(this View sourceView, ICollection<ElementId> elementIds)
        {
            // Each element's vertices are taken in the view's crop-box transform before being
            // combined into one box.
            return GetBoundingBox(elementIds
                .Select(i => sourceView.Document.GetElement(i))
                .Select(e => new ElementGeometry(e, sourceView.CropBox.Transform))
                .SelectMany(g => g.GetVertexes()));
        }

        public static XYZ GetDirectionTo(this XYZ a, XYZ b)
        {
            // Checking coincidence first avoids normalizing a near-zero vector.
            if (a == null || b == null || a.IsCoincidentWith(b))
            {
                return null;
            }
            return (b - a).Normalize();
        }

        public static IEnumerable<(XYZ start, XYZ end, double length)> ProjectPointsOntoLine(this Line line, IEnumerable<XYZ> points)
        {
            return points.Select(end =>
            {
                // Deferred: each projection runs only when the sequence is enumerated. The tuple
                // holds the foot on the line, the original point and their distance.
                return (line.Project(end).XYZPoint, end, line.GetDistanceToPoint(end));
            });
        }

        public static Line GetForwardOrientedLine(this Line line)
        {
            var curve = line.Clone();
            if (curve.IsBound)
            {
                // The unbound copy lets projection and evaluation reach points beyond the original
                // endpoints.
                curve.MakeUnbound();
            }
            return curve as Line;
        }

        public static Line GetSubLine(this Line target, double a, double b)
        {
            var line = target.IsBound ? target.GetForwardOrientedLine() : target;
            // Non-normalized evaluation takes a and b as raw lengths along the line, not as
            // fractions 0–1.
            var start = line.Evaluate(a, false);
            var end = line.Evaluate(b, false);
            return Line.CreateBound(start, end);
        }

        public static XYZ ZeroX(this XYZ source)
        {
            return source.WithX(0);
        }

        public static XYZ ZeroY(this XYZ source)
        {
            return source.WithY(0);
        }

        public static XYZ ZeroZ(this XYZ source)
        {
            return source.WithZ(0);
        }

        public static XYZ WithX(this XYZ source, double value)
        {
            return new XYZ(value, source.Y, source.Z);
        }

        public static XYZ WithY(this XYZ source, double value)
        {
            return new XYZ(source.X, value, source.Z);
        }

        public static XYZ WithZ(this XYZ source, double value)
        {
            return new XYZ(source.X, source.Y, value);
        }

        public static (XYZ start, XYZ end) GetEndpoints(this Curve source)
        {
            return (source.GetEndPoint(0), source.GetEndPoint(1));
        }

        public static Line TranslateLine(this Line line, XYZ vector)
        {
            // Both endpoints move by the same vector, so length and direction are kept.
            return Line.CreateBound(line.GetEndPoint(0).Add(vector), line.GetEndPoint(1).Add(vector));
        }

        public static Line ExtendLine(this Line line, double dist)
        {
            var (start, end) = line.GetEndpoints();
            var direction = line.Direction;
            // Only the end moves. Direction is a unit vector, so start (0,0,0), end (2,0,0), dist
            // 1 gives end (3,0,0).
            return Line.CreateBound(start, end + direction * dist);
        }

        public static bool ContainsProjectedPoint(this Line line, XYZ pt, double tolerance = 0)
        {
            if (line.IsBound)
            {
                double parameter = line.GetForwardOrientedLine().Project(pt).Parameter;
                if (parameter + tolerance > 0)
                {
                    // Tolerance widens both ends: with length 10 and tolerance 0.5, parameter -0.3
                    // passes, since -0.3+0.5 > 0 and -0.8 < 10.
                    return parameter - tolerance < line.Length;
                }
                return false;
            }
            return false;
        }

        public static XYZ GetBoundingCenter(this IEnumerable<XYZ> source)
        {
            XYZ[] pm = source.ToArray();
            XYZ[] ne = pm;
            var (min_x, max_x) = CollectionHelper.MinMax(ne.Select(e => e.X));
            var (min_y, max_y) = CollectionHelper.MinMax(pm.Select(e => e.Y));
            var (min_z, max_z) = CollectionHelper.MinMax(pm.Select(e => e.Z));
            XYZ cmin = new XYZ(min_x, min_y, min_z);
            XYZ cmax = new XYZ(max_x, max_y, max_z);
            // This is the centre of the axis-aligned bounds, not the mean: x values 0, 1, 4 give
            // 2, not 1.67.
            return (cmin + cmax) / 2;
        }
    }
}
