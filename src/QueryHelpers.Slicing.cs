/*
 * Holds private helpers for query operators: a wrapper that enumerates a held sequence, a comparer
 * that flips the sign of a helper's result, an iterator that reorders a source by holding back a
 * block of items, and an iterator that repeats a callback as many times as the product of given
 * counts. Slice walks one enumerator through consecutive phases that share a flag passed by
 * reference, so those phases must run in the order written. The ColumnBuilder singleton supplies
 * the check, exception and multiply delegates that GenerateActions uses.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    internal static partial class QueryHelpers
    {
        private sealed partial class SequenceWrapper<TSource, TKey, TResult> : IEnumerable<TSource>
        {
            public IEnumerable<TSource> Source;

            IEnumerator<TSource> IEnumerable<TSource>.GetEnumerator()
            {
                return Source.GetEnumerator();
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                // Forwards to the generic implementation through the interface cast, so both
                // enumerator views read the same Source.
                return ((IEnumerable<TSource>)this).GetEnumerator();
            }
        }

        private sealed class DescendingComparer<TSource, TKey>
        {
            public IComparer<TKey> inner;

            internal int CompareDescending(TKey x, TKey y)
            {
                // The sign of the helper's result is flipped, so pairs the inner comparer ranks
                // one way come out ranked the opposite way.
                return -ArchiveWriter.ec8891c8d34aaa140386e906e3845576110(inner.Compare(x, y));
            }
        }

        private sealed class SliceSource<T>
        {
            public IEnumerable<T> Source;

            internal IEnumerable<T> Slice(int skip, int take, int step)
            {
                // The flag travels by reference into every move call, so whatever state one phase
                // leaves in it carries into the next phase.
                var flag = default(FlagBox<T>);
                flag.IsSet = ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(92632) != 0;
                IEnumerator<T> sourceEnumerator = Source.GetEnumerator();
                try
                {
                    for (var i = ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(92640);
                         i < skip && ec3e97944b5f4eab84e9eece1286a948580<T>(sourceEnumerator, ref flag);
                         i += ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(92656))
                    {
                        yield return sourceEnumerator.Current;
                    }

                    // Sized to take before any item of this block is read; count records how many
                    // slots were actually filled when the source runs out early, and a negative
                    // take fails here at allocation.
                    var buffer = new T[take];
                    var count = ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(92660);
                    for (;
                         count < take && ec3e97944b5f4eab84e9eece1286a948580<T>(sourceEnumerator, ref flag);
                         count += ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(92664))
                    {
                        buffer[count] = sourceEnumerator.Current;
                    }

                    // Items that follow the buffered block are yielded before it, so the block
                    // ends up moved behind them.
                    for (var i = ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(92668);
                         i < step && ec3e97944b5f4eab84e9eece1286a948580<T>(sourceEnumerator, ref flag);
                         i += ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(92684))
                    {
                        yield return sourceEnumerator.Current;
                    }

                    for (var i = ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(92688);
                         i < count;
                         i += ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(92704))
                    {
                        yield return buffer[i];
                    }

                    // Everything left after the moved block passes through unchanged.
                    while (ec3e97944b5f4eab84e9eece1286a948580<T>(sourceEnumerator, ref flag))
                    {
                        yield return sourceEnumerator.Current;
                    }
                }
                finally
                {
                    // A finally in an iterator runs on normal completion, on an exception, and
                    // when the consumer disposes the iterator before reaching the end.
                    if (sourceEnumerator != null)
                    {
                        GestureTracker.ec7a59ad40f5a883eaa70a722c8e5266cb0(sourceEnumerator);
                    }
                }
            }
        }

        private sealed class ActionSource
        {
            public IEnumerable<int> Numbers;
            public Action Callback;

            internal IEnumerable<Action> GenerateActions()
            {
                // An empty Numbers becomes a single 0 through DefaultIfEmpty, so Aggregate never
                // sees an empty sequence and the total is 0; for Numbers {2, 3} the product is 6.
                var total = Enumerable.Aggregate<int>(
                    Enumerable.DefaultIfEmpty<int>(
                        ec54a411bf2c00748be8b2b7f830820f000<int>(
                            Numbers,
                            ColumnBuilder.Instance.IsNonNegative,
                            ColumnBuilder.Instance.CreateException)),
                    ColumnBuilder.Instance.Multiply);

                for (var index = ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(92752);
                     index < total;
                     index += ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(92768))
                {
                    // The same Callback instance is yielded on every pass; nothing is invoked
                    // here.
                    yield return Callback;
                }
            }
        }

        internal sealed partial class ColumnBuilder
        {
            /// <summary>
            /// A single shared instance whose methods ActionSource passes as delegates.
            /// </summary>
            public static readonly ColumnBuilder Instance = new ColumnBuilder();

            /// <summary>
            /// A count below zero cannot be repeated.
            /// </summary>
            internal bool IsNonNegative(int count)
            {
                return count >= 0;
            }

            internal Exception CreateException(int count)
            {
                // A null message keeps the default text, and the rejected value is stored as
                // ActualValue.
                return new ArgumentOutOfRangeException(nameof(count), count, null);
            }

            internal int Multiply(int first, int second)
            {
                return first * second;
            }
        }

        [Serializable]
        private sealed partial class DelegateCache<T>
        {
            /// <summary>
            /// These fields are static per closed type T, so every use with the same T shares them.
            /// </summary>
            public static Func<T, T> Identity;
            public static Func<T, T> Transform;
            public static Func<T, T> Projection;
            public static Func<T, T, T> Combine;
        }
    }
}
