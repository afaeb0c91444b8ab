/*
 * Walks the elements selected from a source element in order and yields them as Element arrays,
 * gathering consecutive elements in a shared cursor list and closing a group whenever a boundary
 * test fires. MoveNext is a resumable state machine. Each yield stores the chunk in currentChunk,
 * records a state and returns; the next call's switch restores index, currentElement and the
 * resume flag before re-entering the loop. Boundaries come from the analyzer: cached line counts,
 * a connector-frame comparison between neighbouring elements, and CanConnect. Whatever is left in
 * the list after the last element is yielded as a final chunk.
 */
namespace alleBex
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using Autodesk.Revit.DB;
    using Autodesk.Revit.DB.Plumbing;
    using Autodesk.Revit.DB.Mechanical;
    using Autodesk.Revit.DB.Electrical;
    internal partial class ConnectivityAnalyzer
    {
        private sealed partial class ElementBatchEnumerator : IEnumerable<Element[]>, IEnumerable, IEnumerator<Element[]>, IDisposable, IEnumerator
        {
            /// <summary>
            /// Resume point for MoveNext; GetEnumerator also reads it and hands out this same
            /// instance only while it holds -2.
            /// </summary>
            private int state;
            private Element[] currentChunk;
            /// <summary>
            /// Thread that created the instance; GetEnumerator reuses this object only when called
            /// on that thread.
            /// </summary>
            private int initialThreadId;
            public ConnectivityAnalyzer Owner;
            /// <summary>
            /// Source is the value set by the caller, while elementSource is the copy taken in
            /// GetEnumerator that MoveNext reads, so each enumerator keeps the source it started
            /// with.
            /// </summary>
            private Element elementSource;
            public Element Source;
            /// <summary>
            /// Passed to the analyzer by ref; it holds the Owner and the Elements3 list that
            /// collects the current group until ExtractElements or ElementPicker turns it into a
            /// chunk.
            /// </summary>
            private ChunkCursor cursor;
            private Element[] elements;
            /// <summary>
            /// Loop state kept in fields because a yield can happen between testing an element and
            /// adding it, so isMatch and currentElement must survive to the next MoveNext call.
            /// </summary>
            private int index;
            private Element currentElement;
            private bool isMatch;

            [DebuggerHidden]
            public ElementBatchEnumerator(int state)
            {
                this.state = state;
                initialThreadId = ThreadContext.Invoke();
            }

            [DebuggerHidden]
            void IDisposable.Dispose()
            {
            }

            bool IEnumerator.MoveNext()
            {
                ConnectivityAnalyzer analyzer = Owner;
                bool resumeAtConnect = false;
                switch (state)
                {
                    // First call: turns the selected elements into an array, gives the cursor its
                    // owner and a fresh list, and sets the starting index.
                    case 0:
                        state = ConstantTable.GetInt(75672);
                        cursor.Owner = Owner;
                        elements = ElementArrayConverter.Apply(ElementQueryFactory.Select(elementSource, NullValues.Value));
                        cursor.Elements3 = ElementListFactory.Invoke();
                        index = ConstantTable.GetInt(75676);
                        break;
                    // The following cases resume after a yield; cases 1, 3 and 4 move index on
                    // from the element that ended the previous chunk, and case 3 first adjusts it
                    // by a further table value.
                    case 1:
                        state = ConstantTable.GetInt(75692);
                        index = index + ConstantTable.GetInt(75764);
                        break;
                    // Re-enters the loop at the CanConnect step for the element still held in
                    // currentElement, skipping its boundary tests so it does not split the
                    // sequence a second time.
                    case 2:
                        state = ConstantTable.GetInt(75728);
                        resumeAtConnect = true;
                        break;
                    case 3:
                        state = ConstantTable.GetInt(75744);
                        index = index - ConstantTable.GetInt(75748);
                        currentElement = NullElements.Value;
                        index = index + ConstantTable.GetInt(75764);
                        break;
                    case 4:
                        state = ConstantTable.GetInt(75760);
                        currentElement = NullElements.Value;
                        index = index + ConstantTable.GetInt(75764);
                        break;
                    case 5:
                        state = ConstantTable.GetInt(75776);
                        return ConstantTable.GetInt(75780) != 0;
                    default:
                        return ConstantTable.GetInt(75668) != 0;
                }
                // With resumeAtConnect set the body runs even if index is already at the end, so
                // the pending element is still handled.
                while (resumeAtConnect || index < ArrayLengthReader.GetLength(elements))
                {
                    if (!resumeAtConnect)
                    {
                        currentElement = elements[index];
                        // An element counts as a match when its cached line list is longer than a
                        // table threshold; the flag is reused below to force the element into the
                        // group.
                        isMatch = ElementIdReader.GetLength(analyzer.GetCachedLines(currentElement)) > ConstantTable.GetInt(75680);
                        // A match first closes the group gathered so far, unless CursorEndChecker
                        // reports true for the analyzer; the match itself is added after the
                        // resume.
                        if (isMatch && !CursorEndChecker.Invoke(analyzer))
                        {
                            currentChunk = analyzer.ExtractElements(ref cursor);
                            state = ConstantTable.GetInt(75684);
                            return ConstantTable.GetInt(75688) != 0;
                        }
                        // Once index is far enough along and the array long enough, the current
                        // element is compared with an earlier one through the connector pair the
                        // analyzer finds between them.
                        if (index - ConstantTable.GetInt(75696) >= ConstantTable.GetInt(75700) && ArrayLengthReader.GetLength(elements) > ConstantTable.GetInt(75704))
                        {
                            (Connector, Connector) pair = analyzer.FindConnectorPair(elements[index - ConstantTable.GetInt(75708)], elements[index], ref cursor);
                            // When the fourth component of the two connector frames differs beyond
                            // the table tolerance, the group is closed at this element and
                            // yielded.
                            if (!RevitExtensions.IsAlmostEqual(RevitExtensions.GetConnectorFrame(pair.Item1).Item4, RevitExtensions.GetConnectorFrame(pair.Item2).Item4, ConstantTable.GetDouble(75712)))
                            {
                                currentChunk = analyzer.ExtractElements(ref cursor);
                                state = ConstantTable.GetInt(75720);
                                return ConstantTable.GetInt(75724) != 0;
                            }
                        }
                    }
                    resumeAtConnect = false;
                    // The non-short-circuit | makes CanConnect run, with its ref cursor, even when
                    // isMatch is already true; a match joins the list whatever CanConnect returns.
                    if (analyzer.CanConnect(currentElement, ref cursor) | isMatch)
                    {
                        ListAppender.Apply(cursor.Elements3, currentElement);
                        // A match that leaves the list above the size threshold closes the group
                        // right after being added.
                        if (isMatch && ListCountReader.Apply(cursor.Elements3) > ConstantTable.GetInt(75732))
                        {
                            currentChunk = analyzer.ExtractElements(ref cursor);
                            state = ConstantTable.GetInt(75736);
                            return ConstantTable.GetInt(75740) != 0;
                        }
                    }
                    else if (cursor.Elements3.Any())
                    {
                        // An element that cannot join ends a non-empty group here; when the list
                        // is empty it is simply passed over.
                        currentChunk = analyzer.ExtractElements(ref cursor);
                        state = ConstantTable.GetInt(75752);
                        return ConstantTable.GetInt(75756) != 0;
                    }
                    currentElement = NullElements.Value;
                    index = index + ConstantTable.GetInt(75764);
                }
                // Leftover elements become the last chunk through ElementPicker rather than
                // ExtractElements.
                if (cursor.Elements3.Any())
                {
                    currentChunk = ElementPicker.Apply(cursor.Elements3);
                    state = ConstantTable.GetInt(75768);
                    return ConstantTable.GetInt(75772) != 0;
                }
                return ConstantTable.GetInt(75780) != 0;
            }

            /// <summary>
            /// Both Current properties return the chunk stored by the last yielding MoveNext;
            /// before the first call it is null.
            /// </summary>
            Element[] IEnumerator<Element[]>.Current
            {
                [DebuggerHidden]
                get
                {
                    return currentChunk;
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
                    return currentChunk;
                }
            }

            [DebuggerHidden]
            IEnumerator<Element[]> IEnumerable<Element[]>.GetEnumerator()
            {
                ElementBatchEnumerator iterator;
                // Returns this instance only while its state is still -2 and the call is on the
                // creating thread; otherwise a new enumerator with state 0 and the same Owner is
                // made, so separate loops never share index or cursor.
                if (state == -2 && initialThreadId == ThreadContext.Invoke())
                {
                    state = 0;
                    iterator = this;
                }
                else
                {
                    iterator = new ElementBatchEnumerator(0) { Owner = Owner };
                }
                iterator.elementSource = Source;
                return iterator;
            }

            [DebuggerHidden]
            IEnumerator IEnumerable.GetEnumerator()
            {
                // Delegates to the generic version so both interfaces follow one reuse rule.
                return ((IEnumerable<Element[]>)this).GetEnumerator();
            }
        }
    }
}
