/*
 * Extension helpers for Revit geometry. They build axis-aligned bounding boxes over XYZ and UV
 * point sets, take their centers and sizes, and use them to find a point set's middle along a
 * direction. Other helpers project points onto planes, intersect planes with lines, and convert
 * local boxes to world outlines. Several results depend on values read from ConstantTable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static partial class RevitExtensions
    {
        /// <summary>
        /// Finds a center across the direction from the UV bounding box of the points projected
        /// onto a plane through the world origin. It then finds the parameters of the points along
        /// an unbound line through that center and evaluates the line at the average of their
        /// minimum and maximum.
        /// </summary>
        public static XYZ GetProjectedMidpoint(this IEnumerable<XYZ> points, XYZ direction)
        {
            var plane = Plane.CreateByNormalAndOrigin(direction, XYZ.Zero);
            // Lazy, so the projection runs when GetBoundingBox enumerates it; points is enumerated
            // again below.
            var flatPoints = points.Select(x =>
            {
                plane.Project(x, out UV uv, out double _);
                return uv;
            });
            var center = plane.GetPointFromUV(flatPoints.GetBoundingBox().GetCenter());
            var line = Line.CreateUnbound(center, direction);

            var parameter = points.Select(x => line.DistanceToLine(x)).MinMax().ToEnumerable().Average();

            return line.Evaluate(parameter, ConstantTable.ReadInt32(41768) != 0);
        }

        /// <summary>
        /// Returns the parameter of the point's projection onto the forward-oriented line, not a
        /// perpendicular distance.
        /// </summary>
        public static Double DistanceToLine(this Line line, XYZ point)
        {
            return line.GetForwardOrientedLine().Project(point).Parameter;
        }

        public static XYZ GetCenter(this BoundingBoxXYZ bbox)
        {
            return (bbox.Min + bbox.Max) / ConstantTable.ReadDouble(41772);
        }

        public static double GetWidth(this BoundingBoxUV boundingBox)
        {
            return (boundingBox.Max - boundingBox.Min).U;
        }

        public static double GetHeight(this BoundingBoxUV boundingBox)
        {
            return (boundingBox.Max - boundingBox.Min).V;
        }

        public static BoundingBoxXYZ GetBoundingBox(this IEnumerable<XYZ> points)
        {
            // Materialized once, so each of the three MinMax passes reads the same points.
            var pts = points.ToArray();
            var (minX, maxX) = pts.Select((k) => k.X).MinMax();
            var (minY, maxY) = pts.Select((k) => k.Y).MinMax();
            var (minZ, maxZ) = pts.Select((k) => k.Z).MinMax();

            var newMin = new XYZ(minX, minY, minZ);
            var newMax = new XYZ(maxX, maxY, maxZ);

            var newBBox = new BoundingBoxXYZ();
            newBBox.Min = newMin;
            newBBox.Max = newMax;
            return newBBox;
        }

        public static UV GetCenter(this BoundingBoxUV boundingBox)
        {
            return (boundingBox.Min + boundingBox.Max) / ConstantTable.ReadDouble(41780);
        }

        public static BoundingBoxUV GetBoundingBox(this IEnumerable<UV> points)
        {
            var x = points.ToArray();
            var vTuple = x.Select((k) => k.U).MinMax();
            var vTuple1 = x.Select((k) => k.V).MinMax();

            var boundingPointMin = new UV(vTuple.Item1, vTuple1.Item1);
            var boundingPointMax = new UV(vTuple.Item2, vTuple1.Item2);

            var bx = new BoundingBoxUV();
            bx.Min = boundingPointMin;
            bx.Max = boundingPointMax;

            return bx;
        }

        /// <summary>
        /// Maps plane-local UV coordinates back to model space along the plane's X and Y vectors.
        /// </summary>
        public static XYZ GetPointFromUV(this Plane plane, UV uv)
        {
            return plane.Origin + uv.U * plane.XVec + uv.V * plane.YVec;
        }

        public static XYZ GetIntersectionWithLine(this Plane plane, Line line)
        {
            // Projects two points of the line, its origin and one direction step further, onto the
            // plane.
            plane.Project(line.Origin, out var UVP1, out var distP1);
            plane.Project(line.Origin + line.Direction, out var UVP2, out distP1);

            var pt1 = plane.GetPointFromUV(UVP1);
            var pt2 = plane.GetPointFromUV(UVP2);
            // Coincident projections mean the line runs along the plane normal, so the foot of its
            // origin is the answer.
            if (IsCoincidentWith(pt1, pt2))
                return pt1;

            // The line's shadow in the plane; intersecting the line with it gives the crossing
            // point.
            var flatLine = Line.CreateUnbound(pt1, pt2 - pt1);
            var inter = GetIntersection(line, flatLine);
            // When the comparison result equals the table value, the method returns null instead
            // of a point.
            if (inter.Item1 == (SetComparisonResult)ConstantTable.ReadInt32(41788))
            {
                return null;
            }
            var a = inter.Item2.XYZPoint;
            return a;
        }

        /// <param name="element">Element to be processed.</param>
        /// <param name="view">View to use ( default=active view of the element's document ).</param>
        public static ElementGeometry CreateViewContext(this Element element, View view = null, bool log_type_message = false)
        {
            // A null view falls back to the element document's active view.
            if (view == null)
                view = element.Document.ActiveView;
            ElementGeometry m = new ElementGeometry(element, view, log_type_message);
            // Returns null unless the holder's Kind is Geometry.
            if (m.Kind != GeometryObjectHolder.Geometry)
                return null;
            return m;
        }

        public static Double GetRelativeDistance(this Plane plane, XYZ point)
        {
            // A null plane gives a table value instead of an exception.
            if (plane == null)
                return ConstantTable.ReadDouble(41792);

            plane.Project(point, out UV ptParam, out double height);

            var projectionPoint = plane.Origin + plane.XVec * ptParam.U + plane.YVec * ptParam.V;
            // When the height is within tolerance of the table value, the method returns the
            // distance of the projected point from the world origin.
            if (NumericExtensions.IsAlmostEqualTo(height, ConstantTable.ReadDouble(41800), ConstantTable.ReadDouble(41808)))
                return projectionPoint.GetLength();

            // Otherwise the height is divided by the cosine of the angle between the projection
            // offset and world Z.
            var angle = (projectionPoint - point).AngleTo(XYZ.BasisZ);
            return height / Math.Cos(angle);
        }

        public static Line GetFlatLine(this Line line)
        {
            // The direction depends on comparing Direction.X with a table value. In the other
            // branch Y is -Dy/Dx, which divides by Direction.X.
            var direction = line.Direction.X == ConstantTable.ReadDouble(41816)
                ? new XYZ(line.Direction.X, line.Direction.Y, ConstantTable.ReadDouble(41840))
                : new XYZ(ConstantTable.ReadDouble(41824), -line.Direction.Y / line.Direction.X, ConstantTable.ReadDouble(41832));
            return Line.CreateUnbound(line.Origin, direction);
        }

        public static XYZ GetMinWorld(this BoundingBoxXYZ bbox)
        {
            // Converts the box's local Min corner to model coordinates through its Transform.
            return bbox.Transform.OfPoint(bbox.Min);
        }

        public static XYZ GetMaxWorld(this BoundingBoxXYZ bbox)
        {
            return bbox.Transform.OfPoint(bbox.Max);
        }

        public static Outline ToOutline(this BoundingBoxXYZ bbox)
        {
            return new Outline(bbox.GetMinWorld(), bbox.GetMaxWorld());
        }

        /// <summary>
        /// distance receives the signed offset reported by Plane.Project.
        /// </summary>
        public static XYZ ProjectOntoPlane(this Plane plane, XYZ point, out double distance)
        {
            plane.Project(point, out UV uv, out distance);
            return plane.Origin + plane.XVec * uv.U + plane.YVec * uv.V;
        }

        public static double GetPlaneParameter(this Plane plane, XYZ point)
        {
            plane.Project(point, out UV uv, out double distance);
            return distance;
        }
    }
}
