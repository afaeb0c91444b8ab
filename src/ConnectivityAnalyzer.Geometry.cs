/*
 * Geometric checks for ConnectivityAnalyzer: how far paired lines of two insulation segments reach
 * along a connector frame, whether two line-element groups can connect, how close points lie to
 * lines compared with StandardClearance, and how the connectors of the analyzer's elements relate
 * to each other. CanConnect drives the main path. It compares one value per side, then requires a
 * segment match on at least one side, then either runs a configured callback or calls
 * ComputeExtents. ComputeExtents in turn calls ProjectDistances for every paired line.
 * HasCoincidentConnectors and HasMatchingEnds both read connectors through GetConnectors, which
 * returns null when an element has too few.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Line = Autodesk.Revit.DB.Line;

namespace alleBex
{
    internal partial class ConnectivityAnalyzer
    {
        /// <summary>
        /// Walks the line pairs built from both segments and folds each pair's adjusted distances
        /// into two running values that start from table constants. The connector frame always
        /// comes from second, so swapping the arguments changes the result.
        /// </summary>
        private (double, double) ComputeExtents(InsulationSegment first, InsulationSegment second)
        {
            double maxStart = ConstantTable.GetDouble(26580);
            double maxEnd = ConstantTable.GetDouble(26588);
            IEnumerator<(LineSegment, LineSegment)> pairs = SingletonHolder1142.Invoke(CollectionHelper.Pair<LineSegment>(HollowConduit.Invoke(first), HollowConduit.Invoke(second)));
            try
            {
                while (InstanceHolder0193.Invoke(pairs))
                {
                    (LineSegment, LineSegment) current = InstanceHolder1117.Invoke(pairs);
                    LineSegment firstLine = current.Item1;
                    LineSegment secondLine = current.Item2;
                    // Each offset is a sum over both lines of the pair. These sums are subtracted
                    // only when the mode check below selects that branch.
                    double firstOffset = Holder1025.Invoke(firstLine) + Holder1025.Invoke(secondLine);
                    double secondOffset = StaticHolder1352.Invoke(firstLine) + StaticHolder1352.Invoke(secondLine);
                    (XYZ, XYZ, XYZ, XYZ) frame = RevitExtensions.GetConnectorFrame(SegmentConnectorReader.Invoke(second));
                    (double, double) distances = ProjectDistances(Sentinel001.Invoke(firstLine), Sentinel001.Invoke(secondLine), frame.Item3, frame.Item2);
                    double startDistance = distances.Item1;
                    double endDistance = distances.Item2;
                    double adjustedStart;
                    // The start and end adjustments compare the same mode value against two
                    // separate table entries, so each adjustment applies independently of the
                    // other.
                    if ((int)StaticInstanceHolder090.Invoke(StaticHolder072.Apply(this)) != ConstantTable.GetInt(26596))
                    {
                        adjustedStart = startDistance;
                    }
                    else
                    {
                        adjustedStart = startDistance - secondOffset;
                    }

                    maxStart = SentinelHolder114.Apply(maxStart, adjustedStart);
                    maxEnd = SentinelHolder114.Apply(maxEnd, (int)StaticInstanceHolder090.Invoke(StaticHolder072.Apply(this)) == ConstantTable.GetInt(26600) ? endDistance - firstOffset : endDistance);
                }
            }
            finally
            {
                // The finally block releases the enumerator even when a helper throws partway
                // through the loop.
                if (pairs != null)
                {
                    GestureTracker.Invoke(pairs);
                }
            }

            // The running values are not returned raw; each is combined with a further table
            // constant through SharedValueHolder125.
            return (SharedValueHolder125.Apply(ConstantTable.GetDouble(26604), maxStart), SharedValueHolder125.Apply(ConstantTable.GetDouble(26612), maxEnd));
        }

        /// <summary>
        /// Builds two axes through one point of secondLine, one along each given direction. It then
        /// measures the same derived point against both axes with identical helpers, so the two
        /// results differ only by the axis used. ComputeExtents passes frame.Item3 as
        /// firstDirection and frame.Item2 as secondDirection.
        /// </summary>
        private static (double, double) ProjectDistances(Line firstLine, Line secondLine, XYZ firstDirection, XYZ secondDirection)
        {
            XYZ origin = InstanceHolder1164.Invoke(secondLine, ConstantTable.GetInt(26620));
            Line firstAxis = SingletonHolder843.Apply(origin, firstDirection);
            Line secondAxis = SingletonHolder843.Apply(origin, secondDirection);
            XYZ projected = ContextHolder079.Invoke(InstanceHolder0223.Invoke(firstLine, origin));
            double firstDistance = GlassPane.Apply(Holder712.Invoke(InstanceHolder0223.Invoke(firstAxis, projected)));
            double secondDistance = GlassPane.Apply(Holder712.Invoke(InstanceHolder0223.Invoke(secondAxis, projected)));
            return (firstDistance, secondDistance);
        }

        /// <summary>
        /// pair.First holds right and pair.Second holds left, so the HasFirstMatch test below runs
        /// over the left side's segments.
        /// </summary>
        private bool CanConnect(LineElements left, LineElements right)
        {
            ConnectorPair pair = new ConnectorPair();
            pair.First = right;
            pair.Second = left;
            if (!RevitExtensions.IsAlmostEqual(OakHolder.Invoke(WainscotPanel.Invoke(pair.Second)), OakHolder.Invoke(WainscotPanel.Invoke(pair.First)), ConstantTable.GetDouble(26624)))
            {
                return ConstantTable.GetInt(26632) != 0;
            }

            bool leftMatches = Token122.Invoke(pair.Second).Any(pair.HasFirstMatch);
            bool rightMatches = Token122.Invoke(pair.First).Any(pair.HasSecondMatch);
            // A match on either side is enough to continue; only when both sides fail does this
            // early result apply.
            if (!leftMatches && !rightMatches)
            {
                return ConstantTable.GetInt(26636) != 0;
            }

            // In the default state the geometry below is bypassed and the callback decides,
            // receiving left then right. With no callback, a table constant decides instead.
            if (ValueComparison.AreEqual(StaticHolder072.Apply(this), InternalValueHolder.DefaultInternalValue))
            {
                Func<LineElements, LineElements, bool> connectionCheck = StaticHolder1334.Apply(this);
                if (connectionCheck == null)
                {
                    return ConstantTable.GetInt(26640) != 0;
                }

                return StaticInstanceHolder094.Invoke(connectionCheck, pair.Second, pair.First);
            }

            // Only the first segment of each side feeds ComputeExtents, and First throws if a side
            // has no segments.
            InsulationSegment leftSegment = Token122.Invoke(pair.Second).First();
            InsulationSegment rightSegment = Token122.Invoke(pair.First).First();
            (double, double) extents = ComputeExtents(leftSegment, rightSegment);
            // Each extent is padded by StandardClearance before it is compared with a limit read
            // from the analyzer's state. The end extent is tested only after the start extent
            // passes.
            if (extents.Item1 + StandardClearance <= InstanceHolder4.Invoke(StaticHolder072.Apply(this)))
            {
                return (!(extents.Item2 + StandardClearance <= StateHolder121.Invoke(StaticHolder072.Apply(this))) ? 1 : 0) == ConstantTable.GetInt(26644);
            }

            return ConstantTable.GetInt(26648) != 0;
        }

        /// <summary>
        /// Tests four points in turn, two taken from second against first and then two from first
        /// against second. Any earlier hit returns a table constant; otherwise the fourth test
        /// gives the answer.
        /// </summary>
        public static bool LinesIntersect(Line first, Line second)
        {
            if (!IsPointOnLine(first, InstanceHolder1164.Invoke(second, ConstantTable.GetInt(26652))))
            {
                if (!IsPointOnLine(first, InstanceHolder1164.Invoke(second, ConstantTable.GetInt(26656))))
                {
                    if (!IsPointOnLine(second, InstanceHolder1164.Invoke(first, ConstantTable.GetInt(26660))))
                    {
                        return IsPointOnLine(second, InstanceHolder1164.Invoke(first, ConstantTable.GetInt(26664)));
                    }
                }
            }

            return ConstantTable.GetInt(26668) != 0;
        }

        public static bool IsPointOnLine(Line line, XYZ point)
        {
            // The comparison is inclusive, so a point exactly StandardClearance away counts as on
            // the line.
            return RevitExtensions.GetDistance(line, point) <= StandardClearance;
        }

        private IEnumerable<Element[]> EnumerateElementGroups(Element element)
        {
            return new ElementBatchEnumerator(ConstantTable.GetInt(26672)) { Owner = this, Source = element };
        }

        /// <summary>
        /// Gathers every junction point of all segments and builds an axis starting from the origin
        /// of the first aligned segment's range. It then returns a line bounded by the smallest and
        /// largest distance of those points along that axis. For example, distances of -2, 0.5 and
        /// 3 give a line spanning -2 to 3. First throws if no segment is aligned.
        /// </summary>
        private Line BuildConnectingLine(IEnumerable<InsulationSegment> segments)
        {
            LineProjector projector = new LineProjector();
            projector.Owner = this;
            XYZ[] points = segments.SelectMany(DelegateCache.Instance.GetJunctionsOfPort).SelectMany(DelegateCache.Instance.GetJunctionPoint).ToArray();
            InsulationSegment alignedSegment = segments.First(projector.IsAlignedWith);
            (XYZ, XYZ) range = DateRangeParser.Invoke(InstanceHolder0718.Apply(this), SharedHolder8.Invoke(InstanceHolder12910.Invoke(alignedSegment)));
            XYZ origin = range.Item1;
            XYZ farPoint = RevitExtensions.GetReferencePoint(points, origin);
            // Axis must be set before DistanceAlongAxis is used on the next line, because that
            // projection reads it.
            projector.Axis = SingletonHolder843.Apply(farPoint, origin);
            (double, double) bounds = CollectionHelper.MinMax<double>(points.Select(projector.DistanceAlongAxis));
            double minDistance = bounds.Item1;
            double maxDistance = bounds.Item2;
            return RevitExtensions.CreateBoundedLine(projector.Axis, minDistance, maxDistance);
        }

        private bool HasCoincidentConnectors()
        {
            XYZ commonPoint = XyzHolder.Origin;
            Element[] elements = ReportBuilder.Apply(this);
            int index = ConstantTable.GetInt(26676);
            // Each element contributes a point derived from two of its connectors, and every point
            // must match commonPoint within tolerance. The loop returns early on the first element
            // with too few connectors or a mismatching point.
            while (index < (int)ElementArrayLengthHelper.GetElementsLength(elements))
            {
                Element element = elements[index];
                Connector[] connectors = GetConnectors(element);
                if (connectors != null)
                {
                    XYZ midpoint = SentinelHolder104.Invoke(InstanceHolder1066.Apply(InstanceHolder0425.Invoke(connectors[ConstantTable.GetInt(26680)]), InstanceHolder0425.Invoke(connectors[ConstantTable.GetInt(26684)])));
                    // commonPoint starts as XyzHolder.Origin and is replaced only while it is
                    // null.
                    if (commonPoint is null)
                    {
                        commonPoint = midpoint;
                    }
                    else if (!RevitExtensions.IsAlmostEqual(commonPoint, midpoint, ConstantTable.GetDouble(26688)))
                    {
                        return ConstantTable.GetInt(26696) != 0;
                    }
                }
                else
                {
                    return ConstantTable.GetInt(26700) != 0;
                }

                index += ConstantTable.GetInt(26704);
            }

            return ConstantTable.GetInt(26708) != 0;
        }

        private bool AllConnectorsAligned()
        {
            return ReportBuilder.Apply(this).All(HasMatchingEnds);
        }

        /// <summary>
        /// Compares the fourth frame component of two connectors within a table tolerance. Elements
        /// that GetConnectors rejects get a fixed table result instead.
        /// </summary>
        private bool HasMatchingEnds(Element element)
        {
            Connector[] connectors = GetConnectors(element);
            if (connectors != null)
            {
                XYZ firstDirection = RevitExtensions.GetConnectorFrame(connectors[ConstantTable.GetInt(26712)]).Item4;
                (XYZ, XYZ, XYZ, XYZ) secondFrame = RevitExtensions.GetConnectorFrame(connectors[ConstantTable.GetInt(26716)]);
                return RevitExtensions.IsAlmostEqual(firstDirection, secondFrame.Item4, ConstantTable.GetDouble(26720));
            }

            return ConstantTable.GetInt(26728) != 0;
        }

        private Connector[] GetConnectors(Element element)
        {
            Connector[] connectors = GetElementConnectors(element).Item1;
            // Returning null rather than a short array lets every caller test for the too-few case
            // directly.
            if ((int)ConnectorArrayLength.GetLength(connectors) < ConstantTable.GetInt(26732))
            {
                return null;
            }

            return connectors;
        }

        internal static bool IsMepConnector(Connector connector)
        {
            // A null connector falls back to the shared ConnectorInfoHolder.Info instead of being
            // read.
            MEPConnectorInfo info = connector != null ? Token114.Apply(connector) : ConnectorInfoHolder.Info;
            if (info != null && !SharedHolder129.Invoke(info))
            {
                return (SingletonHolder0494.Invoke(info) ? 1 : 0) == ConstantTable.GetInt(26736);
            }

            return ConstantTable.GetInt(26740) != 0;
        }

        internal static (ElementId, int) GetConnectorOwnerInfo(Connector connector)
        {
            // Pairs the owning element's id with the connector's index so a connector can be
            // identified by its owner and position.
            return (SharedHolder8.Invoke(SessionStore.Invoke(connector)), ConnectorIndexReader.Invoke(connector));
        }

        private RunPlacement GetPathSegment(LineElements lineElements)
        {
            return SentinelHolder73.Invoke(ValueHolder117.Apply(this), lineElements);
        }
    }
}
