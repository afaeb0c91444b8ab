/*
 * Helpers for the connectivity analyzer that pair connectors between elements, test whether an
 * element can connect, and turn line nodes, ports and junctions into spans and routes along a
 * segment line. DelegateCache holds static delegates bound to its single Instance, and callers
 * fill each one on first use and then reuse it. The small classes below carry fields (the target
 * element, the owner analyzer, the segment line) that their methods read, so those fields must be
 * set before any method is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal partial class ConnectivityAnalyzer
    {
        #region Methods

        /// <summary>
        /// The first connector of typeItem1 that the matcher accepts is taken, then RevitExtensions
        /// is asked for the connector joined to it, and the pair is returned as it is.
        /// </summary>
        private (Connector _spriniklerConnector, Connector _revitMeetingItem) FindConnectorPair(Element typeItem1, Element typeitem2, ref ChunkCursor cursor)
        {
            var matcher = new OwnerElementMatcher();
            // OwnerElement must be set before IsOwnedBy is handed to FirstOrDefault, because the
            // predicate compares each connector against it.
            matcher.OwnerElement = typeitem2;

            var connectors1 = GetElementConnectors(typeItem1);

            // FirstOrDefault gives null when no connector in the first array of
            // GetElementConnectors passes the matcher.
            Connector _spriniklerConnector = connectors1.Item1.FirstOrDefault(matcher.IsOwnedBy);

            Connector _revitMeetingItem = RevitExtensions.FindConnectedConnector(_spriniklerConnector);

            return (_spriniklerConnector, _revitMeetingItem);
        }
        private Element[] ExtractElements(ref ChunkCursor cursor)
        {
            // The result is read from cursor.Elements3 before the second holder gets the same
            // value, so the returned array is taken first.
            Element[] elements = SingletonHolder094.Invoke(cursor.Elements3);

            InstanceHolder1292.Invoke(cursor.Elements3);

            return elements;
        }
        private bool CanConnect(Element element, ref ChunkCursor cursor)
        {
            (XYZ, XYZ) points = default;
            // When the call succeeds, the answer depends on the distance between the two points,
            // and the tolerance comes from the constant table. When it fails, a fixed
            // constant-table flag decides, and any nonzero value counts as true.
            if (StaticHolder084.Invoke(InstanceHolder0718.Get(this), SharedHolder8.Invoke(element), ref points))
            {
                return RevitExtensions.AreWithinTolerance(points.Item1, points.Item2, alleBex.ConstantTable.GetDouble(26744));
            }
            return alleBex.ConstantTable.GetInt(26752) != 0;
        }
        #endregion

        /// <summary>
        /// Each static delegate field starts as null and is assigned on first use, as
        /// ClassifyConnectors does for ConnectedStatePredicate and UnconnectedPredicate. Later
        /// calls then reuse the same delegate instead of binding Instance's method again.
        /// </summary>
        [Serializable]
        internal sealed class DelegateCache
        {
            public static Func<Element, bool> ElementPredicate;
            public static Func<Connector, bool> ConnectedStatePredicate;
            public static Func<Connector, bool> UnconnectedPredicate;
            public static Func<Element[], IEnumerable<Element>> ElementSequenceSelector;
            public static Func<LineElements, LineElements> NodeIdentitySelector;
            public static Func<LineElements, IEnumerable<InsulationSegment>> NodePortsSelector;
            public static Func<(LineElements, InsulationSegment), bool> EdgePredicate;
            public static Func<(LineElements, InsulationSegment), IEnumerable<LineSegment>> EdgeJunctionsSelector;
            public static Func<((LineElements, InsulationSegment), LineSegment), IEnumerable<XYZ>> EdgeJunctionPointsSelector;
            public static Func<((LineElements, InsulationSegment), LineSegment), (LineElements, InsulationSegment, LineSegment)> FlattenJunctionTupleSelector;
            public static Func<(LineElements, InsulationSegment, LineSegment), InsulationSegment> JunctionPortSelector;
            public static Func<(LineElements, InsulationSegment, LineSegment), PlacedRun> BranchFactory;
            public static Func<RunLine, IEnumerable<LineElements>> SystemNodesSelector;
            public static Func<InsulationSegment, IEnumerable<LineSegment>> PortJunctionsSelector;
            public static Func<LineSegment, IEnumerable<XYZ>> JunctionPointSelector;

            public static readonly DelegateCache Instance = SingletonHolder52.Get();

            internal bool AcceptsElement(Element element)
            {
                // The element is not read, so every element gets the same answer from one
                // constant-table flag.
                return alleBex.ConstantTable.GetInt(75412) != 0;
            }

            internal bool MatchesConnectedState(Connector connector)
            {
                // IsMepConnector is turned into 1 or 0 and compared with a constant. For example,
                // if the constant is 1, only connectors that IsMepConnector accepts match.
                return (IsMepConnector(connector) ? 1 : 0) == alleBex.ConstantTable.GetInt(75416);
            }

            internal bool IsUnconnected(Connector connector)
            {
                return SingletonHolder0494.Invoke(Token114.Invoke(connector));
            }

            internal IEnumerable<Element> AsElementSequence(Element[] elements)
            {
                // The same array is returned, only typed as a sequence.
                return elements;
            }

            internal LineElements IdentityNode(LineElements node)
            {
                return node;
            }

            internal IEnumerable<InsulationSegment> GetNodePorts(LineElements node)
            {
                return Token122.Invoke(node);
            }

            internal bool IsPortValid((LineElements, InsulationSegment) edge)
            {
                // True only when IdentityComparer finds the edge's port equal to
                // HolderOfEc8a808.Value.
                return IdentityComparer.AreEqual(edge.Item2, HolderOfEc8a808.Value);
            }

            internal IEnumerable<LineSegment> GetPortJunctions((LineElements, InsulationSegment) edge)
            {
                return HollowConduit.Invoke(edge.Item2);
            }

            internal IEnumerable<XYZ> GetJunctionPoints(((LineElements, InsulationSegment), LineSegment) item)
            {
                // The two endpoints of the junction's geometry become a two-item sequence. This
                // matches GetJunctionPoint but takes the junction from the nested pair.
                return CollectionHelper.ToSequence<XYZ>(RevitExtensions.GetEndPoints(Sentinel001.Invoke(item.Item2)));
            }

            internal (LineElements, InsulationSegment, LineSegment) FlattenEdge(((LineElements, InsulationSegment), LineSegment) item)
            {
                // The nested pair is flattened so GetPort and CreateBranch can read node, port and
                // junction as Item1, Item2 and Item3.
                return (item.Item1.Item1, item.Item1.Item2, item.Item2);
            }

            internal InsulationSegment GetPort((LineElements, InsulationSegment, LineSegment) item)
            {
                return item.Item2;
            }

            internal PlacedRun CreateBranch((LineElements, InsulationSegment, LineSegment) item)
            {
                // Only the node and the port go into the branch, and the junction in Item3 is not
                // passed on.
                return new PlacedRun(item.Item1, item.Item2);
            }

            internal IEnumerable<LineElements> GetSystemNodes(RunLine line)
            {
                return DualHolder57.Invoke(line);
            }

            internal IEnumerable<LineSegment> GetJunctionsOfPort(InsulationSegment port)
            {
                // This makes the same call as GetPortJunctions, taking the port directly instead
                // of an edge.
                return HollowConduit.Invoke(port);
            }

            internal IEnumerable<XYZ> GetJunctionPoint(LineSegment segment)
            {
                return CollectionHelper.ToSequence<XYZ>(RevitExtensions.GetEndPoints(Sentinel001.Invoke(segment)));
            }
        }

        private sealed class ConnectorClassifier
        {
            /// <summary>
            /// Must be set before ClassifyConnectors is called, because all connectors are read
            /// from it.
            /// </summary>
            public Element TargetElement;

            internal (Connector[], Connector[], Connector[]) ClassifyConnectors(ElementId elementId)
            {
                // The connectors are copied into an array once, because they are counted, filtered
                // twice and returned below.
                Connector[] allConnectors = RevitExtensions.GetConnectors(TargetElement, Array.Empty<ConnectorType>()).ToArray();
                Func<Connector, bool> connectedStatePredicate = DelegateCache.ConnectedStatePredicate;
                if (connectedStatePredicate == null)
                {
                    connectedStatePredicate = DelegateCache.Instance.MatchesConnectedState;
                    DelegateCache.ConnectedStatePredicate = connectedStatePredicate;
                }
                Connector[] matchingConnectors = allConnectors.Where(connectedStatePredicate).ToArray();
                // The operator && binds tighter than ||, so the fallback runs when nothing
                // matches, or when both the count equals the constant and CollectionHelper.Matches
                // holds with IsUnconnected. For example, an element with three connectors where
                // none matches returns (all three, all three, empty).
                if (ConnectorArrayLength.GetLength(matchingConnectors) == 0
                    || ConnectorArrayLength.GetLength(allConnectors) == alleBex.ConstantTable.GetInt(75420)
                    && CollectionHelper.Matches<Connector>(allConnectors, DelegateCache.UnconnectedPredicate ?? (DelegateCache.UnconnectedPredicate = DelegateCache.Instance.IsUnconnected)))
                {
                    return (allConnectors, allConnectors, Array.Empty<Connector>());
                }
                // In the normal case the first slot still holds every connector, the second holds
                // those matching the connected-state predicate, and the third holds those
                // IsMepConnector accepts.
                Connector[] mepConnectors = allConnectors.Where(IsMepConnector).ToArray();
                return (allConnectors, matchingConnectors, mepConnectors);
            }
        }

        private sealed class BranchContext
        {
            public ConnectivityAnalyzer Owner;
            public Line Segment;

            internal IEnumerable<Connector> GetConnectors(Element element)
            {
                var connectors = Owner.GetElementConnectors(element);
                // Only the first array of the owner's classification is used.
                return connectors.Item1;
            }

            internal double DistanceToSegment((Element, Connector) item)
            {
                // The distance uses only the connector's part of the pair, and measures it against
                // Segment, which must be set first.
                return InstanceHolder12712.Invoke(InstanceHolder0223.Invoke(Segment, InstanceHolder0425.Invoke(item.Item2)));
            }
        }

        private sealed partial class ElementState
        {
            public Line SegmentLine;
            public ConnectivityAnalyzer Owner;
            public Func<XYZ, double> ParameterFunc;

            internal RunPlacement BuildSpan(LineElements node)
            {
                (XYZ, XYZ) endPoints = RevitExtensions.GetEndPoints(WainscotPanel.Invoke(node));
                XYZ start = endPoints.Item1;
                XYZ end = endPoints.Item2;
                double startParameter = Holder712.Invoke(InstanceHolder0223.Invoke(SegmentLine, start));
                double endParameter = Holder712.Invoke(InstanceHolder0223.Invoke(SegmentLine, end));
                // For example, endpoints projecting to 8.0 and 2.5 become start 2.5 and end 8.0.
                if (startParameter > endParameter)
                {
                    double swap = endParameter;
                    endParameter = startParameter;
                    startParameter = swap;
                }
                ConnectorRoute[] routes = Token122.Invoke(node).Select<InsulationSegment, ConnectorRoute>(ToRoute).ToArray();
                // The inner bounds shrink by the owner's two offsets. With offsets of 0.5, the
                // span 2.5 to 8.0 gets inner bounds of 3.0 and 7.5.
                return new RunPlacement(node, startParameter, endParameter, startParameter + Holder030.Get(Owner), endParameter - Holder109.Get(Owner), routes);
            }

            internal double ProjectParameter(XYZ point)
            {
                // This is the same projection BuildSpan uses, so routes and spans share one
                // parameter scale.
                return Holder712.Invoke(InstanceHolder0223.Invoke(SegmentLine, point));
            }

            /// <summary>
            /// The segment's stretch along the segment line, from the ends of its lines, with the
            /// element's other connectors (branches and taps) as the stretches, each as wide as the
            /// connector, that a placement keeps off.
            /// </summary>
            internal ConnectorRoute ToRoute(InsulationSegment segment)
            {
                // Each line adds both of its endpoints, and Min and Max of these give the stretch.
                // The segment therefore needs at least one line, since Min and Max throw on an
                // empty array.
                double[] ends = segment.Segments.SelectMany(line => new[] { line.Endpoint1, line.Endpoint2 }).Select(ProjectParameter).ToArray();
                (double center, double width)[] taps = RevitExtensions.GetConnectors(segment.Element)
                    .Where(connector => connector.Id != segment.Connector1?.Id && connector.Id != segment.Connector2?.Id)
                    .Select(connector =>
                    {
                        double center = ProjectParameter(connector.Origin);
                        // Round connectors use their radius as the half width, and all other
                        // shapes use half their width. A connector 0.4 wide centred at 5.0 blocks
                        // 4.8 to 5.2.
                        double half = connector.Shape == ConnectorProfileType.Round ? connector.Radius : connector.Width / 2;
                        return (center - half, center + half);
                    })
                    .ToArray();
                return new ConnectorRoute(segment, ends.Min(), ends.Max(), taps, StandardClearance);
            }
        }

        private sealed class ConnectorEntry
        {
            public RunPlacement Span;
            public ElementState SpanBuilder;

            internal void AddPortToSpan(InsulationSegment port)
            {
                // The owner's run registry, a value derived from the port through two holders, and
                // Span are handed to Holder1312. Span and SpanBuilder must both be set first.
                Holder1312.Invoke(RunRegistryHolder.Get(SpanBuilder.Owner), SharedHolder8.Invoke(InstanceHolder12910.Invoke(port)), Span);
            }
        }

        private sealed partial class ConnectorScanner
        {
            public ConnectivityAnalyzer Owner;
            /// <summary>
            /// Keyed by an element id paired with an integer, so one element can hold several
            /// entries.
            /// </summary>
            public Dictionary<(ElementId, int), bool> ProcessedConnections;
        }
    }
}
