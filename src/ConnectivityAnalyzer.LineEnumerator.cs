/*
 * Turns one element into LineSegment values built from its connectors, each carrying the same
 * start ratio, end ratio and insulation offset computed once on the first MoveNext call. A curve
 * element yields a single segment between two of its connectors. Any other element gets
 * (connector, length) pairs from a selector and yields one segment per pair, running from the
 * connector's point along a direction taken from its frame. The pair enumerator is kept in a field
 * across calls, and Dispose, the finally block and ReleasePairEnumerator work together to dispose
 * it when iteration ends, fails or is abandoned.
 */
namespace alleBex
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics;
    using Autodesk.Revit.DB;
    using Autodesk.Revit.DB.Plumbing;
    using Autodesk.Revit.DB.Mechanical;
    using Autodesk.Revit.DB.Electrical;
    internal partial class ConnectivityAnalyzer
    {
        private sealed class LineEnumerator : IEnumerable<LineSegment>, IEnumerable, IEnumerator<LineSegment>, IDisposable, IEnumerator
        {
            /// <summary>
            /// Resume point; two of its values mark that pairEnumerator is live, and Dispose checks
            /// for them.
            /// </summary>
            private int state;
            private LineSegment currentSegment;
            /// <summary>
            /// Thread that created the instance; GetEnumerator reuses this object only on that
            /// thread.
            /// </summary>
            private int initialThreadId;
            public ConnectivityAnalyzer owner;
            /// <summary>
            /// elementSource is the copy of Source taken in GetEnumerator; MoveNext reads only the
            /// copy.
            /// </summary>
            private Element elementSource;
            public Element Source;
            /// <summary>
            /// Computed once in the first step and passed unchanged to every segment this
            /// enumerator yields.
            /// </summary>
            private double startRatio;
            private double endRatio;
            private double offset;
            /// <summary>
            /// Pairs still to be turned into segments; set only for non-curve elements and released
            /// through ReleasePairEnumerator.
            /// </summary>
            private IEnumerator<(Connector, double)> pairEnumerator;

            [DebuggerHidden]
            public LineEnumerator(int state)
            {
                this.state = state;
                initialThreadId = ThreadContext.Invoke();
            }

            [DebuggerHidden]
            void IDisposable.Dispose()
            {
                // Only the states in which pairEnumerator is live release it; in any other state
                // Dispose does nothing.
                int num = state;
                if (num == ConstantTable.GetInt(75540) || num == ConstantTable.GetInt(75544))
                {
                    try
                    {
                    }
                    finally
                    {
                        ReleasePairEnumerator();
                    }
                }
            }

            bool IEnumerator.MoveNext()
            {
                // finished is set before every normal return; if an exception escapes instead, the
                // finally block calls Dispose so a live pairEnumerator is released.
                bool finished = false;
                try
                {
                    ConnectivityAnalyzer analyzer = owner;
                    bool result;
                    switch (state)
                    {
                        case 0:
                            state = ConstantTable.GetInt(75552);
                            // Item2 of GetElementConnectors is the connector array that both the
                            // curve segment and the selector work from.
                            Connector[] ends = analyzer.GetElementConnectors(elementSource).Item2;
                            // Each ratio is a size read from the element divided by a table
                            // divisor; both are computed before the curve check, so the single
                            // curve segment carries them too.
                            startRatio = RevitExtensions.GetConnectorSize(elementSource, ConstantTable.GetInt(75556) != 0, ConstantTable.GetInt(75560) != 0, ConstantTable.GetDouble(75564), ConstantTable.GetInt(75572) != 0) / ConstantTable.GetDouble(75576);
                            endRatio = RevitExtensions.GetParameterSize(elementSource, ConstantTable.GetInt(75584) != 0, ConstantTable.GetInt(75588) != 0, ConstantTable.GetDouble(75592), ConstantTable.GetInt(75600) != 0) / ConstantTable.GetDouble(75604);
                            offset = RevitExtensions.GetInsulationThickness(elementSource);
                            // A curve element needs no selector: its segment joins the points of
                            // two connectors picked by table indices.
                            if (RevitExtensions.IsCurveElement(elementSource))
                            {
                                XYZ start = ConnectorPoints.Apply(ends[ConstantTable.GetInt(75612)]);
                                XYZ end = ConnectorPoints.Apply(ends[ConstantTable.GetInt(75616)]);
                                currentSegment = new LineSegment(elementSource, LineFactory.Invoke(start, end), startRatio, endRatio, offset);
                                state = ConstantTable.GetInt(75620);
                                result = ConstantTable.GetInt(75624) != 0;
                                finished = true;
                                return result;
                            }
                            // A null selector falls back to EmptyEnumerables.Value instead of
                            // calling SegmentSource; a null sequence from SegmentSource ends
                            // enumeration before any enumerator is created.
                            Func<Element, IEnumerable<Connector>, IEnumerable<(Connector, double)>> selector = SegmentSelectorFactory.Invoke();
                            IEnumerable<(Connector, double)> pairs = selector == null ? EmptyEnumerables.Value : SegmentSource.Apply(selector, elementSource, ends);
                            if (pairs == null)
                            {
                                result = ConstantTable.GetInt(75648) != 0;
                                finished = true;
                                return result;
                            }
                            // Stored in a field so later MoveNext calls continue with the next
                            // pair.
                            pairEnumerator = SequenceIterator.Apply(pairs);
                            state = ConstantTable.GetInt(75632);
                            break;
                        // Case 1 returns straight away; case 2 falls through to advance
                        // pairEnumerator again.
                        case 1:
                            state = ConstantTable.GetInt(75628);
                            result = ConstantTable.GetInt(75648) != 0;
                            finished = true;
                            return result;
                        case 2:
                            state = ConstantTable.GetInt(75644);
                            break;
                        default:
                            result = ConstantTable.GetInt(75548) != 0;
                            finished = true;
                            return result;
                    }
                    // Each pair gives one segment: a direction built from the fourth component of
                    // the connector's frame is scaled by the pair's length and added to the
                    // connector's point to get the far end.
                    if (IteratorAdvancer.Apply(pairEnumerator))
                    {
                        (Connector connector, double length) = CurrentReader.Apply(pairEnumerator);
                        XYZ direction = DirectionFactory.Invoke(RevitExtensions.GetConnectorFrame(connector).Item4);
                        XYZ origin = ConnectorPoints.Apply(connector);
                        XYZ endPoint = VectorAdder.Invoke(origin, VectorScaler.Invoke(direction, length));
                        currentSegment = new LineSegment(elementSource, LineFactory.Invoke(origin, endPoint), startRatio, endRatio, offset);
                        state = ConstantTable.GetInt(75636);
                        result = ConstantTable.GetInt(75640) != 0;
                        finished = true;
                        return result;
                    }
                    // When the pairs run out, the enumerator is disposed and the field replaced
                    // with NullEnumerators.Value before enumeration ends.
                    ReleasePairEnumerator();
                    pairEnumerator = NullEnumerators.Value;
                    result = ConstantTable.GetInt(75648) != 0;
                    finished = true;
                    return result;
                }
                finally
                {
                    if (!finished)
                    {
                        ((IDisposable)this).Dispose();
                    }
                }
            }

            /// <summary>
            /// Sets state first, then disposes pairEnumerator if it is non-null; the field itself
            /// is left for the caller to clear.
            /// </summary>
            private void ReleasePairEnumerator()
            {
                state = ConstantTable.GetInt(75652);
                if (pairEnumerator != null)
                {
                    EnumeratorDisposer.Apply(pairEnumerator);
                }
            }

            /// <summary>
            /// Both Current properties return the segment stored by the last yielding MoveNext.
            /// </summary>
            LineSegment IEnumerator<LineSegment>.Current
            {
                [DebuggerHidden]
                get
                {
                    return currentSegment;
                }
            }

            [DebuggerHidden]
            void IEnumerator.Reset()
            {
                // Restarting is not supported; a new pass needs another GetEnumerator call.
                throw ResetExceptionFactory.Invoke();
            }

            object IEnumerator.Current
            {
                [DebuggerHidden]
                get
                {
                    return currentSegment;
                }
            }

            [DebuggerHidden]
            IEnumerator<LineSegment> IEnumerable<LineSegment>.GetEnumerator()
            {
                LineEnumerator enumerator;
                // This object is returned only while state holds its table value and the call is
                // on the creating thread; otherwise a new instance is made with the same owner, so
                // separate loops never share pairEnumerator.
                if (state == ConstantTable.GetInt(75656) && initialThreadId == ThreadContext.Invoke())
                {
                    state = ConstantTable.GetInt(75660);
                    enumerator = this;
                }
                else
                {
                    enumerator = new LineEnumerator(ConstantTable.GetInt(75664));
                    enumerator.owner = owner;
                }
                // The enumerator reads the Source value captured here, not later changes to
                // Source.
                enumerator.elementSource = Source;
                return enumerator;
            }

            [DebuggerHidden]
            IEnumerator IEnumerable.GetEnumerator()
            {
                // Delegates to the generic version so both interfaces follow one reuse rule.
                return ((IEnumerable<LineSegment>)this).GetEnumerator();
            }
        }
    }
}
