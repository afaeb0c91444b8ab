/*
 * Builds an element cluster for a run of line elements and provides chainable setup methods for
 * the analyzer. BuildPath pairs each element of the run with a segment through a distance
 * selector, drops pairs whose ports fail validation, and passes the rest to BuildPathFromSegments.
 * That method expands the pairs into junction segments, folds four bounds over pairs of
 * extremities, may swap the west and east sides, and assembles the cluster. FindClosestElement
 * ranks every system node by distance from a point, and ResolvePoint runs a point picker inside a
 * transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal partial class ConnectivityAnalyzer
    {
        public ElementCluster BuildPath(RunLine run, double tolerance)
        {
            // The tolerance travels as the selector's Offset, and BuildPathFromSegments receives
            // selector.Offset, so that stored value is the one that reaches the cluster.
            var selector = new DistanceSelector { Owner = this, Offset = tolerance };
            var parameters = ((IEnumerable<LineElements>)DualHolder57.Get(run)).Select(selector.PairWithDistance).Where(DelegateCache.Instance.IsPortValid).ToArray();
            return BuildPathFromSegments(run, parameters,
                selector.Offset);
        }

        private ElementCluster BuildPathFromSegments(
            RunLine run,
            (LineElements, InsulationSegment)[] segments,
            double tolerance)
        {
            // When no pair yields a junction segment, including when every pair was filtered out,
            // the method returns null instead of building a cluster.
            var nearby = CollectionHelper.ExpandWith<(LineElements, InsulationSegment), LineSegment>(segments, DelegateCache.Instance.GetPortJunctions).ToArray();
            if (CollectionHelper.IsEmpty(nearby)) return null;

            var basePoint = PipingBasisHolder.Get(RevitExtensions.GetOrigin(Slot108.Get(run)),
                tolerance, ConstantTable.GetInt(26520) != 0);

            var center = RevitExtensions.GetCentroid(nearby.SelectMany(DelegateCache.Instance.GetJunctionPoints), OakHolder.Get(Slot108.Get(run)));
            // The extremities are ordered by port, so the first one decides the connector frame;
            // its third and second components become west and east.
            var extremities = QueryHelpers.ArrangeBy(nearby.Select(DelegateCache.Instance.FlattenEdge),
                DelegateCache.Instance.GetPort).ToArray();
            // The four bounds start from table values and are then combined with each pair's
            // distances.
            var sw = ConstantTable.GetDouble(26524);
            var nw = ConstantTable.GetDouble(26532);
            var ne = ConstantTable.GetDouble(26540);
            var se = ConstantTable.GetDouble(26548);

            var e = extremities.First();
            var frame = RevitExtensions.GetConnectorFrame(ConnectorHolder.Get(e.Item2));
            var west = frame.Item3;
            var east = frame.Item2;
            // Each bound is passed back into the same combining call, so its result carries from
            // one pair to the next.
            foreach (var (first, second) in CollectionHelper.PairWith(extremities, extremities))
            {
                var left = first.Item3;
                var right = second.Item3;

                (double x, double X) = ProjectDistances(Sentinel001.Get(left), Sentinel001.Get(right), west, east);

                // The second pair of bounds widens the projected distances by per-element amounts
                // on both sides; for example, x = 2 with amounts 0.5 and 0.25 gives w1 = 2.75.
                var w1 = x + StaticHolder1352.Get(left) + StaticHolder1352.Get(right);
                var w2 = X + Holder1025.Get(left) + Holder1025.Get(right);

                sw = SharedValueHolder125.Invoke(sw, x);
                nw = SharedValueHolder125.Invoke(nw, X);
                ne = SharedValueHolder125.Invoke(ne, w1);
                se = SharedValueHolder125.Invoke(se, w2);
            }

            var axis = InstanceHolder1324.Get(frame.Item4);
            double? precision = default;
            // The precision is reset before each almost-equal comparison, so both comparisons use
            // the same setting.
            NullableDoubleResetter.ResetToDefault(ref precision);
            // Only when the frame's axis component is almost equal to the table value does the west
            // direction decide the orientation; swapping west and east also swaps each bound pair
            // so they stay matched to their side.
            if (NumericExtensions.IsAlmostEqualTo(axis, ConstantTable.GetDouble(26556), precision))
            {
                var westValue = InstanceHolder1324.Get(west);
                var limit = ConstantTable.GetDouble(26564);
                NullableDoubleResetter.ResetToDefault(ref precision);
                if (!NumericExtensions.IsAlmostEqualTo(westValue, limit, precision))
                {
                    (west, east) = (east, west);
                    (sw, nw) = (nw, sw);
                    (ne, se) = (se, ne);
                }
            }

            // If east's component falls below the table threshold, east is replaced by the result
            // of Holder222.
            if (InstanceHolder1324.Get(east) < ConstantTable.GetDouble(26572))
            {
                east = Holder222.Invoke(east);
            }

            center = ContextHolder079.Get(InstanceHolder0223.Get(SingletonHolder843.Invoke(center, OakHolder.Get(Slot108.Get(run))), basePoint));

            (double, double) xRange = default;
            // The ranges are built after any swap, so xRange always comes from the sw/nw pair and
            // yRange from the ne/se pair on their final sides.
            InstanceHolder007.Invoke(ref xRange, sw, nw);
            (double, double) yRange = default;
            InstanceHolder007.Invoke(ref yRange, ne, se);

            // The cluster gets one branch per extremity, and its last scalar is the run's
            // Holder432 value reduced by the tolerance.
            return new ElementCluster(this, run,
                extremities.Select(DelegateCache.Instance.CreateBranch).ToArray(),
                center, OakHolder.Get(Sentinel001.Get(extremities.First().Item3)),
                tolerance,
                Holder432.Get(Slot108.Get(run)) - tolerance,
                (west, east), xRange, yRange);
        }


        public (RunLine, LineElements) FindClosestElement(XYZ origin)
        {
            var context = new PointContext { Origin = origin };
            // Nodes from all runs are flattened into one sequence, ranked by distance from the
            // origin, and the first ranked item is returned.
            var f = CollectionHelper.ExpandWith<RunLine, LineElements>(StaticHolder0912.Invoke(this), DelegateCache.Instance.GetSystemNodes);
            return QueryHelpers.FirstItem(QueryHelpers.RankBy(f, context.DistanceFromOrigin));
        }

        /// <summary>
        /// Each configuration method stores its argument on this instance and returns the same
        /// instance, so the calls can be chained.
        /// </summary>
        public ConnectivityAnalyzer WithSource(SpacingSettings settings)
        {
            Holder0023.Invoke(this, settings);
            return this;
        }

        public ConnectivityAnalyzer WithComparer(Func<LineElements, LineElements, bool> comparer)
        {
            SharedHolder81.Invoke(this, comparer);
            return this;
        }

        private XYZ ResolvePoint(string prompt)
        {
            var picker = new PointPicker { Owner = this, PromptMessage = prompt };
            // The picker starts with this point, and whatever it holds after PickPoint runs inside
            // the transaction is returned.
            picker.PickedPoint = StaticHolder0143.Invoke();
            picker.Document2 = InstanceHolder0175.Invoke(InstanceHolder0126.Invoke(this));
            picker.View = DuskyFalcon.Get(picker.Document2);
            RevitExtensions.RunTransaction(InstanceHolder0126.Invoke(this),
                ParameterIds.GetString(113308), new Action(picker.PickPoint));
            return picker.PickedPoint;
        }

        public ConnectivityAnalyzer ConfigureLimits(double limitX, double limitY,
            double thickness,
            Action<PlacementContext> onPlaced)
        {
            Holder1218.Invoke(this, thickness);
            InstanceHolder0545.Invoke(this, onPlaced);
            SingletonHolder077.Invoke(this, limitX);
            Holder1036.Invoke(this, limitY);
            return this;
        }

        public ConnectivityAnalyzer WithOptions(OptionFlags options)
        {
            Holder1302.Invoke(this, options);

            return this;
        }
    }
}
