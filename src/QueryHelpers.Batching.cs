/*
 * Turns a sequence into overlapping windows that slide one element at a time, and supplies an
 * index predicate that passes only the first Size positions. The window classes read Source and
 * Size from fields that must be set before enumeration; being iterators, they read the source
 * lazily and dispose its enumerator when done.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace alleBex
{
    internal static partial class QueryHelpers
    {
        private sealed partial class Generator<TState, T, TResult>
        {
            private sealed partial class GenerateIterator : IEnumerable<TResult>, IEnumerable, IEnumerator<TResult>, IDisposable, IEnumerator
            {
                [DebuggerHidden]
                IEnumerator<TResult> IEnumerable<TResult>.GetEnumerator()
                {
                    GenerateIterator result;
                    // Reuses this instance only for the first enumeration on its creating thread;
                    // other calls get a fresh iterator sharing outer, so enumerations keep
                    // separate positions.
                    if (state == -2 && threadId == Environment.CurrentManagedThreadId)
                    {
                        state = 0;
                        result = this;
                    }
                    else
                    {
                        result = new GenerateIterator(0)
                        {
                            outer = outer
                        };
                    }
                    return result;
                }

                [DebuggerHidden]
                IEnumerator IEnumerable.GetEnumerator()
                {
                    return ((IEnumerable<TResult>)this).GetEnumerator();
                }
            }
        }

        private sealed class ChunkEnumerable<T>
        {
            public IEnumerable<T> Source;

            public int Size;

            public ChunkEnumerable()
            {
            }

            internal IEnumerable<IList<T>> GetChunks()
            {
                using (var enumerator = Source.GetEnumerator())
                {
                    var window = new T[Size];
                    int count = 0;
                    // A source shorter than Size yields nothing.
                    while (count < Size && enumerator.MoveNext())
                    {
                        window[count] = enumerator.Current;
                        count++;
                    }
                    if (count < Size)
                    {
                        yield break;
                    }
                    while (enumerator.MoveNext())
                    {
                        var next = new T[Size];
                        // A new array per step keeps already yielded windows unchanged; for
                        // 1,2,3,4 with Size 3, [1,2,3] is yielded and [2,3,4] becomes the window.
                        Array.Copy(window, 1, next, 0, Size - 1);
                        next[Size - 1] = enumerator.Current;
                        yield return window;
                        window = next;
                    }
                    // Emits the last full window, which the loop holds back.
                    yield return window;
                }
            }
        }

        private sealed class BatchEnumerable<T>
        {
            public IEnumerable<T> Source;

            public int Size;

            public BatchEnumerable()
            {
            }

            internal IEnumerable<IList<T>> GetBatches()
            {
                var window = new List<T>();
                using (var enumerator = Source.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        window.Add(enumerator.Current);
                        if (window.Count < Size)
                        {
                            continue;
                        }
                        // Copying without the oldest item leaves the yielded list untouched; for
                        // 1,2,3 with Size 2 this yields [1,2] then [2,3].
                        var next = new List<T>(window.Skip(1));
                        yield return window;
                        window = next;
                    }
                }
                // Tail windows shrink by one until empty, so the example above ends with [3], and
                // a source shorter than Size still yields its items.
                while (window.Count > 0)
                {
                    var next = new List<T>(window.Skip(1));
                    yield return window;
                    window = next;
                }
            }
        }

        private sealed class SizeFilter<T>
        {
            public int Size;

            public SizeFilter()
            {
            }

            /// <summary>
            /// The item is ignored; with Size 3 only indexes 0, 1 and 2 pass.
            /// </summary>
            internal bool IsBelowSize(T item, int index)
            {
                return index < Size;
            }
        }
    }
}
