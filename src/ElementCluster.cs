/*
 * Lays out a set of placed runs on one shared cross-section plane and measures how they group and
 * how much area they cover. The constructor stores its inputs and then calls Initialize.
 * Initialize builds a work plane at the supplied center and projects each run into its U/V
 * coordinates. It groups the runs by overlap along U and along V, using run sizes plus
 * ConnectivityAnalyzer.StandardClearance, and builds bounding areas for each group and for all
 * runs, both without and with insulation thickness. The constructor then moves CenterPoint to the
 * center of the overall area, using the insulated area when the traversal includes insulation.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// A group of runs laid out on a common cross-section plane.
    /// </summary>
    internal class ElementCluster
    {
        public ElementCluster(ConnectivityAnalyzer traversal, RunLine branch, PlacedRun[] elements, XYZ centerPoint, XYZ direction, double distanceFromStart, double distanceFromEnd, (XYZ, XYZ) orientation, (double, double) centerToCenterDistance, (double, double) edgeToEdgeDistance)
        {
            Traversal = traversal;
            Branch = branch;
            Elements = elements;
            CenterPoint = centerPoint;
            Direction = direction;
            DistanceFromStart = distanceFromStart;
            DistanceFromEnd = distanceFromEnd;
            Orientation = orientation;
            CenterToCenterDistance = centerToCenterDistance;
            EdgeToEdgeDistance = edgeToEdgeDistance;

            // Initialize must run here: it uses the supplied CenterPoint as the plane origin and
            // sets the area information read on the next line.
            Initialize();

            var overall = (Traversal.IncludeInsulation ? InsulatedAreaInformation : AreaInformation).Overall;
            // The supplied center is replaced by the overall area's UV center, evaluated on that
            // area's plane.
            CenterPoint = RevitExtensions.Evaluate(overall.Plane, overall.Center);
        }

        public ConnectivityAnalyzer Traversal { get; }

        public RunLine Branch { get; }

        public PlacedRun[] Elements { get; }

        public XYZ CenterPoint { get; }

        public XYZ Direction { get; }

        public double DistanceFromStart { get; }

        public double DistanceFromEnd { get; }

        public (XYZ, XYZ) Orientation { get; }

        public (double, double) CenterToCenterDistance { get; }

        public (double, double) EdgeToEdgeDistance { get; }

        /// <summary>
        /// The larger of the two edge-to-edge distances: the most room there is between the runs.
        /// </summary>
        public double MaximumClearance => System.Math.Max(EdgeToEdgeDistance.Item1, EdgeToEdgeDistance.Item2);

        public (double, double, PlacedRun)[] Ordered { get; private set; }

        public OpaqueComparableType AreaInformation { get; private set; }

        public OpaqueComparableType InsulatedAreaInformation { get; private set; }

        public Plane Plane { get; private set; }

        private void Initialize()
        {
            // Only the first segment of the first element decides whether the layout is level or
            // sloped; First throws if Elements or its Segments is empty.
            var endPoints = RevitExtensions.GetEndPoints(Elements.First().ElementInfo.Segments.First().Line);
            var startZ = endPoints.Item1.Z;
            var endZ = endPoints.Item2.Z;

            XYZ vertical, horizontal;
            // When the run is level (start and end Z almost equal), the plane is built from world Z
            // and the run direction; otherwise the supplied orientation pair is used as (vertical,
            // horizontal).
            if (NumericExtensions.IsAlmostEqualTo(startZ, endZ, null))
            {
                vertical = XYZ.BasisZ;
                // Crossing world Z with the run direction gives a horizontal axis at right angles
                // to the run; for a run along X, Z × X gives Y.
                horizontal = vertical.CrossProduct(RevitExtensions.GetDirection(endPoints.Item1, endPoints.Item2));
            }
            else
            {
                (vertical, horizontal) = Orientation;
            }

            // The plane's second basis vector is the vertical vector or its negation, chosen by
            // whether its Z component exceeds a ConstantTable threshold.
            var workPlane = Plane.CreateByOriginAndBasis(CenterPoint, horizontal, vertical.Z > ConstantTable.GetDouble(27028) ? vertical : vertical.Negate());

            (double, double, PlacedRun) GetExtent(PlacedRun run)
            {
                // Only Endpoint1 of the first segment places the run in the plane; the distance
                // output is discarded.
                workPlane.Project(run.ElementInfo.Segments.First().Endpoint1, out var uv, out _);
                return (uv.U, uv.V, run);
            }

            // Runs are sorted by V descending, then by U ascending; runs at (U,V) (1,2), (0,2) and
            // (0,1) come out as (0,2), (1,2), (0,1).
            Ordered = Elements.Select(GetExtent).OrderByDescending(m => m.Item2).ThenBy(m => m.Item1).ToArray();

            var extentsByElement = new Dictionary<PlacedRun, (double, double, double, double)>();
            var primaryGroups = new Dictionary<double, List<PlacedRun>>();
            var secondaryGroups = new Dictionary<double, List<PlacedRun>>();

            foreach (var extent in Ordered)
            {
                var element = extent.Item3.ElementInfo.Element;
                // Half sizes come from the connector size and the parameter size, each divided by
                // a ConstantTable divisor. Dictionary.Add throws if the same run appears twice in
                // Elements.
                var halfWidth = RevitExtensions.GetConnectorSize(element, ConstantTable.GetInt32(27040) != 0, ConstantTable.GetInt32(27044) != 0, ConstantTable.GetDouble(27048), ConstantTable.GetInt32(27056) != 0) / ConstantTable.GetDouble(27060);
                var halfHeight = RevitExtensions.GetParameterSize(element, ConstantTable.GetInt32(27068) != 0, ConstantTable.GetInt32(27072) != 0, ConstantTable.GetDouble(27076), ConstantTable.GetInt32(27084) != 0) / ConstantTable.GetDouble(27088);
                extentsByElement.Add(extent.Item3, (extent.Item1, extent.Item2, halfWidth, halfHeight));
            }

            // Two runs overlap on an axis when either one's center lies within the other's half
            // size, widened by StandardClearance. Along U the half width is used; along V the half
            // height. For example, with a.U=0 and half width 0.8, b.U=1 and clearance 0.25, b's
            // center 1 lies within a's range −1.05..1.05.
            bool AreOverlapping(PlacedRun first, PlacedRun second, bool alongU)
            {
                var a = extentsByElement[first];
                var b = extentsByElement[second];

                if (alongU)
                {
                    return NumericExtensions.IsBetween(a.Item1, b.Item1 - b.Item3 - ConnectivityAnalyzer.StandardClearance, b.Item1 + b.Item3 + ConnectivityAnalyzer.StandardClearance)
                        || NumericExtensions.IsBetween(b.Item1, a.Item1 - a.Item3 - ConnectivityAnalyzer.StandardClearance, a.Item1 + a.Item3 + ConnectivityAnalyzer.StandardClearance);
                }

                return NumericExtensions.IsBetween(a.Item2, b.Item2 - b.Item4 - ConnectivityAnalyzer.StandardClearance, b.Item2 + b.Item4 + ConnectivityAnalyzer.StandardClearance)
                    || NumericExtensions.IsBetween(b.Item2, a.Item2 - a.Item4 - ConnectivityAnalyzer.StandardClearance, a.Item2 + a.Item4 + ConnectivityAnalyzer.StandardClearance);
            }

            foreach (var extent in Ordered)
            {
                // Each run joins the first existing group that has any overlapping member. Groups
                // never merge, so a run that touches two groups joins only one.
                var primary = primaryGroups.FirstOrDefault(g => g.Value.Any(m => AreOverlapping(extent.Item3, m, true)));
                var secondary = secondaryGroups.FirstOrDefault(g => g.Value.Any(m => AreOverlapping(extent.Item3, m, false)));

                // FirstOrDefault on a dictionary returns a default pair whose Value is null when
                // no group matched, so a new group is started. It is keyed by this run's
                // coordinate.
                if (primary.Value == null)
                {
                    primaryGroups.Add(extent.Item1, new List<PlacedRun> { extent.Item3 });
                }
                else
                {
                    primary.Value.Add(extent.Item3);
                }

                if (secondary.Value == null)
                {
                    secondaryGroups.Add(extent.Item2, new List<PlacedRun> { extent.Item3 });
                }
                else
                {
                    secondary.Value.Add(extent.Item3);
                }
            }

            // Builds an axis-aligned U/V box around the cross-section rectangles of the given
            // runs, together with the box's center.
            NestedElement BuildAreaBoundary(List<PlacedRun> runs, bool includeThickness)
            {
                var points = new List<UV>();

                void AddProjectedPoint(XYZ point)
                {
                    workPlane.Project(point, out var uv, out _);
                    points.Add(uv);
                }

                foreach (var run in runs)
                {
                    var extent = extentsByElement[run];
                    var halfWidth = extent.Item3;
                    var halfHeight = extent.Item4;

                    // With insulation, each half size grows by the thickness, so the box widens by
                    // twice the thickness on each axis.
                    if (includeThickness)
                    {
                        var thickness = run.ElementInfo.InsulationThickness;
                        halfWidth += thickness;
                        halfHeight += thickness;
                    }

                    // The four corners are the connector frame origin, offset by plus or minus the
                    // half width along the frame's third vector and plus or minus the half height
                    // along its second.
                    var frame = RevitExtensions.GetConnectorFrame(run.ElementInfo.ConnectorInRunDirection);
                    var origin = frame.Item1;
                    var widthOffset = frame.Item3.Multiply(halfWidth);
                    var heightOffset = frame.Item2.Multiply(halfHeight);

                    AddProjectedPoint(origin.Add(widthOffset).Add(heightOffset));
                    AddProjectedPoint(origin.Add(widthOffset).Subtract(heightOffset));
                    AddProjectedPoint(origin.Subtract(widthOffset).Add(heightOffset));
                    AddProjectedPoint(origin.Subtract(widthOffset).Subtract(heightOffset));
                }

                var uRange = CollectionHelper.GetMinMax(points.Select(m => m.U));
                var uSpan = uRange.Item2 - uRange.Item1;
                var vRange = CollectionHelper.GetMinMax(points.Select(m => m.V));
                var vSpan = vRange.Item2 - vRange.Item1;

                // The center is the midpoint of the extremes; corners spanning U 0..4 and V −1..1
                // give a center of (2, 0).
                var center = new UV(uRange.Item1 + uSpan / 2, vRange.Item1 + vSpan / 2);
                var bounds = new BoundingBoxUV(uRange.Item1, vRange.Item1, uRange.Item2, vRange.Item2);

                return new NestedElement(runs.Select(m => m.ElementInfo).ToArray(), workPlane, center, bounds);
            }

            OpaqueComparableType BuildAreaInformation(bool includeThickness)
            {
                var primaryAreas = primaryGroups.Values.Select(m => BuildAreaBoundary(m, includeThickness)).ToArray();
                var secondaryAreas = secondaryGroups.Values.Select(m => BuildAreaBoundary(m, includeThickness)).ToArray();
                // The overall area covers every run in Ordered order, separately from the
                // per-group areas.
                var overall = BuildAreaBoundary(Ordered.Select(m => m.Item3).ToList(), includeThickness);

                return new OpaqueComparableType(primaryAreas, secondaryAreas, overall);
            }

            // Both variants are always built; the constructor chooses between them through
            // Traversal.IncludeInsulation.
            AreaInformation = BuildAreaInformation(false);
            InsulatedAreaInformation = BuildAreaInformation(true);
            // The same work plane is shared by every NestedElement built above.
            Plane = workPlane;
        }
    }
}
