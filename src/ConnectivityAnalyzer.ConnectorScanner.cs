/*
 * Small nested classes hold captured state, such as a target connector, an exclusion set, a point,
 * an offset or a view, and expose one-argument methods that serve as predicates and selectors in
 * LINQ queries over connectors, line elements and insulation segments.
 * ConnectorScanner.ProcessElement chooses a target connector on an element and stores a point pair
 * for that element in the analyzer's endpoint dictionary, keyed by element id. Other classes
 * compare connector owners, test values against tolerances, and assemble RunLine chains from line
 * elements. PointPicker shows colour overrides, asks the user for a point, and then clears the
 * selection and resets the overrides.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    internal partial class ConnectivityAnalyzer
    {
        private sealed partial class ConnectorScanner
        {
            /// <summary>
            /// Returns early with a table flag when the lookup on the analyzer's endpoint
            /// dictionary and the element's id succeeds, so the connector work below is skipped for
            /// that element.
            /// </summary>
            internal bool ProcessElement(Element element)
            {
                // A new matcher is made on each call because its TargetConnector is captured by
                // the IsTargetConnector predicate used below.
                TargetConnectorMatcher matcher = new TargetConnectorMatcher();
                if (KeyLookup.Invoke(InstanceHolder0718.Call(Owner), SharedHolder8.Invoke(element)))
                {
                    return ConstantTable.GetInt32(75468) != 0;
                }

                (Connector[], Connector[], Connector[]) connectors = Owner.GetElementConnectors(element);
                // Only elements whose second connector group has exactly the count given by the
                // table constant are examined.
                if (connectors.Item2.Length == ConstantTable.GetInt32(75472))
                {
                    // Prefers the first connector for which IsUnvisited is true and falls back to
                    // the group's first connector otherwise.
                    matcher.TargetConnector = connectors.Item2.FirstOrDefault(IsUnvisited) ?? connectors.Item2.First();
                    if (matcher.TargetConnector != null)
                    {
                        // IsTargetConnector turns the reference-equality test into 1 or 0 and
                        // compares it with a table constant. With a constant of 1 this finds the
                        // target itself, and with 0 it finds the first other connector in the
                        // group.
                        Connector matchedConnector = connectors.Item2.FirstOrDefault(matcher.IsTargetConnector);
                        if (matchedConnector != null)
                        {
                            // The dictionary maps element ids to a pair of points. CantileverSpan
                            // receives it together with the id and the new pair.
                            Dictionary<ElementId, (XYZ, XYZ)> endpoints = InstanceHolder0718.Call(Owner);
                            ElementId elementId = SharedHolder8.Invoke(element);
                            (XYZ, XYZ, XYZ, XYZ) targetFrame = RevitExtensions.GetConnectorFrame(matcher.TargetConnector);
                            // Item4 of each connector frame is used as one end of the stored pair.
                            // The target's frame gives the first point and the matched connector's
                            // frame gives the second.
                            XYZ start = targetFrame.Item4;
                            (XYZ, XYZ, XYZ, XYZ) matchedFrame = RevitExtensions.GetConnectorFrame(matchedConnector);
                            CantileverSpan.Invoke(endpoints, elementId, (start, matchedFrame.Item4));
                        }
                    }
                }
                // This flag is returned whether or not a pair was stored.
                return ConstantTable.GetInt32(75476) != 0;
            }

            internal bool IsUnvisited(Connector connector)
            {
                bool processed = default;
                // Non-short-circuit &: the result is true only when the ProcessedConnections
                // lookup succeeds and the value it writes into processed is also true.
                return InstanceHolder885.Invoke(ProcessedConnections, GetConnectorOwnerInfo(connector), ref processed) & processed;
            }
        }

        /// <summary>
        /// Holds the connector that IsTargetConnector compares against by reference, not by value.
        /// </summary>
        private sealed class TargetConnectorMatcher
        {
            public Connector TargetConnector;

            internal bool IsTargetConnector(Connector connector)
            {
                return (ReferenceEquals(connector, TargetConnector) ? 1 : 0) == ConstantTable.GetInt32(75480);
            }
        }

        private sealed class ExcludedElementFilter
        {
            public HashSet<ElementId> ExcludedIds;
            public Func<Connector, bool> ExcludeFilter;

            /// <summary>
            /// Resolves the connector's owner id. An ownerless connector uses the cached id from
            /// ElementIdCache, while a null id returns a fixed table flag instead of querying the
            /// set.
            /// </summary>
            internal bool IsExcluded(Connector connector)
            {
                Element owner = RevitExtensions.GetOwner(connector);
                ElementId ownerId;
                if (owner is null)
                {
                    ownerId = ElementIdCache.Id;
                }
                else
                {
                    ownerId = SharedHolder8.Call(owner);
                }

                if (!(ownerId is null))
                {
                    // The exclusion set and owner id are passed to RouteTable, which produces the
                    // result.
                    return RouteTable.Invoke(ExcludedIds, ownerId);
                }
                return ConstantTable.GetInt32(75484) != 0;
            }
        }

        private sealed class ElementPointFilter
        {
            public XYZ Point;

            internal bool IsAtPoint(LineSegment segment)
            {
                // A point taken from the segment is compared with Point using a tolerance read
                // from the constant table on each call.
                return RevitExtensions.IsNear(OakHolder.Invoke(Sentinel001.Invoke(segment)), Point, ConstantTable.GetDouble(75488));
            }
        }

        private sealed class ConnectorChainBuilder
        {
            public LineElements[] Elements2;
            public ConnectivityAnalyzer Owner;

            /// <summary>
            /// Keeps the entries of Elements2 that IsConnectedTo accepts for this source. A fresh
            /// predicate object captures the source and this builder.
            /// </summary>
            internal LineElements[] FilterElements(LineElements source)
            {
                ConnectedElementPredicate predicate = new ConnectedElementPredicate();
                predicate.Context = this;
                predicate.Source = source;
                return Elements2.Where(predicate.IsConnectedTo).ToArray();
            }

            internal RunLine BuildChain(List<LineElements> elements)
            {
                LineElements[] elementArray = InstanceHolder040.Invoke(elements);
                ConnectivityAnalyzer owner = Owner;
                // The selector is cached in a static field of DelegateCache, so every later call
                // reuses the same delegate.
                Func<LineElements, IEnumerable<InsulationSegment>> selector = DelegateCache.NodePortsSelector;
                if (selector == null)
                {
                    selector = DelegateCache.Instance.GetNodePorts;
                    DelegateCache.NodePortsSelector = selector;
                }
                // The node ports of all elements are flattened in list order into
                // BuildConnectingLine. The RunLine pairs that line with the array form of the same
                // list.
                return new RunLine(elementArray, owner.BuildConnectingLine(elements.SelectMany(selector)));
            }
        }

        private sealed class ConnectedElementPredicate
        {
            public LineElements Source;
            public ConnectorChainBuilder Context;

            internal bool IsConnectedTo(LineElements candidate)
            {
                // When candidate equals source, a table flag is returned and CanConnect is not
                // consulted. This keeps self-pairs out of the connection test.
                if (!EqualityChecker.AreEqual(Source, candidate))
                {
                    return Context.Owner.CanConnect(Source, candidate);
                }
                return ConstantTable.GetInt32(75496) != 0;
            }
        }

        private sealed class ToleranceChecker
        {
            public RunPathFinder Target;
            public Func<double, bool> WithinTolerance;

            /// <summary>
            /// The limit is read from Target on every call, so changes to it affect later checks. A
            /// tolerance reset to its default is passed to IsAlmostEqualTo.
            /// </summary>
            internal bool IsWithinRange(double value)
            {
                double limit = InstanceHolder0202.Invoke(Target);
                double? tolerance = default;
                NullableDoubleResetter.ResetToDefault(ref tolerance);
                return NumericExtensions.IsAlmostEqualTo(value, limit, tolerance);
            }
        }

        private sealed class DistanceSelector
        {
            public ConnectivityAnalyzer Owner;
            public double Offset;

            internal (LineElements, InsulationSegment) PairWithDistance(LineElements source)
            {
                // Pairs the source with whatever FindElementAt returns at Offset. Offset is
                // captured once, so every source in a Select is probed at the same distance.
                return (source, SentinelHolder73.Invoke(ValueHolder117.Call(Owner), source).FindElementAt(Offset));
            }
        }

        private sealed class PointContext
        {
            public XYZ Origin;

            internal double DistanceFromOrigin((RunLine, LineElements) item)
            {
                // Only the LineElements half of the tuple is used; the RunLine is ignored. The
                // distance is measured from the captured Origin.
                return InstanceHolder12712.Invoke(InstanceHolder0223.Invoke(WainscotPanel.Invoke(item.Item2), Origin));
            }
        }

        private sealed class PointPicker
        {
            public Autodesk.Revit.DB.View View;
            public ConnectivityAnalyzer Owner;
            public XYZ PickedPoint;
            public UIDocument Document2;
            public string PromptMessage;

            internal void PickPoint()
            {
                // Colour overrides are applied to the analyzer's elements before anything else, so
                // they are visible while the user picks.
                RevitExtensions.ApplyColorOverride(View, ReportBuilder.Call(Owner), SingletonHolder1045.Call(ConstantTable.GetInt32(75500), ConstantTable.GetInt32(75504), ConstantTable.GetInt32(75508)), null, ConstantTable.GetInt32(75512), ConstantTable.GetInt32(75516) != 0);
                DocumentAction.Invoke(InstanceHolder0126.Call(Owner));
                if (View != null)
                {
                    // When Slot057 yields null for the view, a Plane built from two values of the
                    // view is handed through InstanceHolder43 and InstanceHolder0052 before the
                    // pick.
                    if (Slot057.Invoke(View) is null)
                    {
                        Plane plane = InstanceHolder845.Call(SingletonHolder1256.Invoke(View), InstanceHolder532.Invoke(View));
                        InstanceHolder0052.Invoke(View, InstanceHolder43.Call(InstanceHolder0126.Call(Owner), plane));
                    }
                    try
                    {
                        // The prompt text and a snap type from the table are passed to the pick
                        // call.
                        PickedPoint = Holder1278.Invoke(TransactionNameProvider.Invoke(Document2), (Autodesk.Revit.UI.Selection.ObjectSnapTypes)ConstantTable.GetInt32(75520), PromptMessage);
                    }
                    catch (Autodesk.Revit.Exceptions.OperationCanceledException)
                    {
                        // Cancelling the pick leaves XyzHolder.Origin in PickedPoint rather than
                        // propagating the exception, so callers must treat that value as "no
                        // point".
                        PickedPoint = XyzHolder.Origin;
                    }
                }
                // Selection clearing and override reset run even when View is null and no pick was
                // attempted.
                RevitExtensions.ClearSelection(TransactionNameProvider.Invoke(Document2));
                RevitExtensions.ResetElementOverrides(View, ReportBuilder.Call(Owner), null, ConstantTable.GetInt32(75524) != 0, ConstantTable.GetInt32(75528) != 0);
            }
        }

        private sealed class ConnectorPair
        {
            public LineElements First;
            public LineElements Second;
            public Func<LineSegment, bool> FirstMatchPredicate;
            public Func<LineSegment, bool> SecondMatchPredicate;

            /// <summary>
            /// Returns true when any line segment of the insulation segment intersects First's
            /// line. The predicate delegate is created once and kept in FirstMatchPredicate for
            /// reuse.
            /// </summary>
            internal bool HasFirstMatch(InsulationSegment segment)
            {
                LineSegment[] segments = HollowConduit.Invoke(segment);
                Func<LineSegment, bool> predicate = FirstMatchPredicate;
                if (predicate == null)
                {
                    predicate = FirstMatchPredicate = MatchesFirst;
                }
                return segments.Any(predicate);
            }

            internal bool MatchesFirst(LineSegment segment)
            {
                return LinesIntersect(Sentinel001.Invoke(segment), WainscotPanel.Invoke(First));
            }

            /// <summary>
            /// Mirrors HasFirstMatch but tests against Second and caches its own delegate
            /// separately.
            /// </summary>
            internal bool HasSecondMatch(InsulationSegment segment)
            {
                LineSegment[] segments = HollowConduit.Invoke(segment);
                Func<LineSegment, bool> predicate = SecondMatchPredicate;
                if (predicate == null)
                {
                    predicate = SecondMatchPredicate = MatchesSecond;
                }
                return segments.Any(predicate);
            }

            internal bool MatchesSecond(LineSegment segment)
            {
                return LinesIntersect(Sentinel001.Invoke(segment), WainscotPanel.Invoke(Second));
            }
        }

        private sealed class OwnerElementMatcher
        {
            public Element OwnerElement;

            /// <summary>
            /// An ownerless connector gives a null id here, unlike ExcludedElementFilter, which
            /// substitutes a cached id. The null id is still compared with OwnerElement's id
            /// through SelfHolder91.
            /// </summary>
            internal bool IsOwnedBy(Connector connector)
            {
                Element owner = RevitExtensions.GetOwner(connector);
                ElementId ownerId;
                if (owner is null)
                {
                    ownerId = null;
                }
                else
                {
                    ownerId = SharedHolder8.Call(owner);
                }
                return SelfHolder91.Call(ownerId, SharedHolder8.Invoke(OwnerElement));
            }
        }

        private sealed class LineProjector
        {
            public ConnectivityAnalyzer Owner;
            public Line Axis;

            internal bool IsAlignedWith(InsulationSegment segment)
            {
                // The segment's element id is looked up twice in the endpoint dictionary. The two
                // items of the result are compared within a table tolerance, so Axis plays no part
                // in this test.
                return RevitExtensions.IsAlmostEqual(
                    DateRangeParser.Invoke(InstanceHolder0718.Call(Owner), SharedHolder8.Invoke(InstanceHolder12910.Invoke(segment))).Item1,
                    DateRangeParser.Invoke(InstanceHolder0718.Call(Owner), SharedHolder8.Invoke(InstanceHolder12910.Invoke(segment))).Item2,
                    ConstantTable.GetDouble(75532));
            }

            internal double DistanceAlongAxis(XYZ point)
            {
                // The result depends only on Axis and the given point, not on Owner.
                return Holder712.Invoke(InstanceHolder0223.Invoke(Axis, point));
            }
        }
    }
}
