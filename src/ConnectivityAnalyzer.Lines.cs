/*
 * Builds line and run data for the analyzed elements by walking the connector graph, then turns
 * each run's elements into spans. ComputeLines is the entry point: it prepares several holders
 * from this instance, calls TraverseConnectors, CollectSegments and CollectRuns in that order, and
 * only then reads the runs back to build spans. TraverseConnectors does a queue-driven walk that
 * records a boolean per connector key in the scanner's ProcessedConnections and passes each
 * reached element to the scanner. GetCachedLines memoizes EnumerateLines per element key in the
 * holder reached through LineCacheHolder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal partial class ConnectivityAnalyzer
    {
        private void ComputeLines()
        {
            SharedValueHolder10.Invoke(StaticHolder0912.Call(this));
            SingletonHolder105.Invoke(JadeLedger.Call(this));
            InstanceHolder0433.Invoke(InstanceHolder0718.Call(this));
            LineCacheAction.Invoke(LineCacheHolder.Call(this));
            InstanceHolder0432.Invoke(SingletonHolder0912.Call(this));
            TraverseConnectors();
            CollectSegments();
            CollectRuns();
            // These two calls run after CollectRuns, so they see the runs it produced.
            Holder0127.Call(this, InstanceHolder0166.Call());
            SentinelHolder036.Call(this, SingletonHolder545.Call());
            foreach (RunLine runLine in StaticHolder0912.Call(this))
            {
                // One ElementState is shared by every element of a run, so spans built for the
                // same run share its SegmentLine.
                ElementState state = new ElementState();
                state.Owner = this;
                state.SegmentLine = Slot108.Invoke(runLine);
                LineElements[] lineElements = DualHolder57.Invoke(runLine);
                for (int index = ConstantTable.GetInt32(26332); index < lineElements.Length; index += ConstantTable.GetInt32(26336))
                {
                    LineElements lineElement = lineElements[index];
                    ConnectorEntry entry = new ConnectorEntry();
                    entry.SpanBuilder = state;
                    entry.Span = entry.SpanBuilder.BuildSpan(lineElement);
                    // Each insulation segment of the element is added to the span just built; an
                    // element with none leaves the span as BuildSpan returned it.
                    QueryHelpers.ForEach<InsulationSegment>(Token122.Invoke(lineElement), entry.AddPortToSpan);
                    SingletonHolder06.Invoke(ValueHolder117.Call(this), lineElement, entry.Span);
                }
            }
        }

        private LineSegment[] GetCachedLines(Element element)
        {
            LineSegment[] lines = null;
            // On a miss, the array is computed once, stored under the same element key and
            // returned. Later calls for that key return the stored array without enumerating
            // again.
            if (!InstanceHolder675.Invoke(LineCacheHolder.Call(this), SharedHolder8.Invoke(element), ref lines))
            {
                LineSegment[] computed;
                // ToArray forces the lazy enumerator, so the element's lines are enumerated here
                // and not on each later read.
                ValueHolder068.Invoke(LineCacheHolder.Call(this), SharedHolder8.Invoke(element), computed = EnumerateLines(element).ToArray());
                return computed;
            }
            return lines;
        }

        /// <summary>
        /// Static, so one calculator is shared by every analyzer instance, and a set from any of
        /// them replaces it for all.
        /// </summary>
        internal static Func<Element, IEnumerable<Connector>, IEnumerable<(Connector, double)>> LineCalculator
        {
            get
            {
                return lineCalculator;
            }
            set
            {
                lineCalculator = value;
            }
        }

        private IEnumerable<LineSegment> EnumerateLines(Element element)
        {
            // Returns a lazy sequence. Nothing about the element is read until it is enumerated.
            return new LineEnumerator(ConstantTable.GetInt32(26340)) { owner = this, Source = element };
        }

        private void TraverseConnectors()
        {
            ConnectorScanner scanner = new ConnectorScanner();
            scanner.Owner = this;
            (XYZ, XYZ, XYZ, XYZ) frame = RevitExtensions.GetConnectorFrame(Holder059.Call(this));
            // Only the fourth part of the frame is used, as the reference point that seed
            // connectors are compared against.
            XYZ origin = frame.Item4;
            scanner.ProcessedConnections = SharedValueHolder109.Call();
            Queue<Connector> queue = new Queue<Connector>();
            Element[] elements = ReportBuilder.Call(this);
            int index = ConstantTable.GetInt32(26344);
            Element element;
            (Connector[], Connector[], Connector[]) connectors;
            Connector[] primary;
            for (; index < elements.Length; index += ConstantTable.GetInt32(26372))
            {
                element = elements[index];
                connectors = GetElementConnectors(element);
                primary = connectors.Item1;
                int connectorIndex = ConstantTable.GetInt32(26348);
                while (connectorIndex < primary.Length)
                {
                    Connector connector = primary[connectorIndex];
                    // A primary connector that is absent from the second connector set gets a
                    // constant flag. Otherwise the flag comes from whether the metric-converted
                    // result of comparing its frame point with the reference point is within a
                    // threshold.
                    bool isFlagged = (!connectors.Item2.Contains(connector) ? ConstantTable.GetInt32(26364) : ((!(RevitExtensions.ConvertToMetric(InstanceHolder0366.Invoke(RevitExtensions.GetConnectorFrame(connector).Item4, origin)) <= ConstantTable.GetDouble(26352)) ? 1 : 0) == ConstantTable.GetInt32(26360) ? 1 : 0)) != 0;
                    FlagSetter.Invoke(scanner.ProcessedConnections, GetConnectorOwnerInfo(connector), isFlagged);
                    // Every primary connector of every starting element is seeded into the queue
                    // before the walk begins.
                    queue.Enqueue(connector);
                    connectorIndex += ConstantTable.GetInt32(26368);
                }
                scanner.ProcessElement(element);
            }
            while (queue.Any())
            {
                Connector current = queue.Dequeue();
                Connector connected = RevitExtensions.FindConnectedConnector(current);
                if (connected != null)
                {
                    // Every expansion re-enqueues all of the owner's primary connectors, so this
                    // lookup on the connected connector's key is the only per-connector check
                    // before expansion.
                    if (!InstanceHolder887.Invoke(scanner.ProcessedConnections, GetConnectorOwnerInfo(connected)))
                    {
                        Element owner = SessionStore.Invoke(connected);
                        Func<Element, bool> filter = IvoryConduit.Call(this);
                        int skip;
                        // With no filter set, the skip value comes from a constant alone. With a
                        // filter, it is derived from the filter's answer for the owner element.
                        if (filter == null)
                        {
                            skip = ConstantTable.GetInt32(26376);
                        }
                        else
                        {
                            skip = (ProxyResolver.Invoke(filter, owner) ? 1 : 0) == ConstantTable.GetInt32(26380) ? 1 : 0;
                        }
                        if (skip == 0)
                        {
                            bool currentFlag = StaticHolder1112.Invoke(scanner.ProcessedConnections, GetConnectorOwnerInfo(current));
                            // The walk continues past a connector only when the current
                            // connector's flag is set or the instance-level switch is on.
                            if (currentFlag || Holder1015.Call(this))
                            {
                                bool inverted = (currentFlag ? 1 : 0) == ConstantTable.GetInt32(26384);
                                FlagSetter.Invoke(scanner.ProcessedConnections, GetConnectorOwnerInfo(connected), (StaticHolder1112.Invoke(scanner.ProcessedConnections, GetConnectorOwnerInfo(current)) ? 1 : 0) == ConstantTable.GetInt32(26388));
                                primary = GetElementConnectors(owner).Item1;
                                // This reuses the outer loop's index. It is safe because the
                                // seeding loop has already finished.
                                index = ConstantTable.GetInt32(26392);
                                while (index < primary.Length)
                                {
                                    Connector next = primary[index];
                                    (ElementId, int) connectedInfo = GetConnectorOwnerInfo(connected);
                                    (ElementId, int) nextInfo = GetConnectorOwnerInfo(next);
                                    // A connector is matched to the one just reached when both the
                                    // owner id and the integer part of its key match. It gets the
                                    // inverted value, and every other connector of the owner gets
                                    // the alternative value.
                                    bool flag = SelfHolder91.Call(connectedInfo.Item1, nextInfo.Item1) && connectedInfo.Item2 == nextInfo.Item2 ? inverted : (inverted ? 1 : 0) == ConstantTable.GetInt32(26396);
                                    FlagSetter.Invoke(scanner.ProcessedConnections, GetConnectorOwnerInfo(next), flag);
                                    queue.Enqueue(next);
                                    index += ConstantTable.GetInt32(26400);
                                }
                                scanner.ProcessElement(owner);
                            }
                        }
                    }
                }
            }
        }
    }
}
