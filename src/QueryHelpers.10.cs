namespace alleBex
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    internal static partial class QueryHelpers
    {
        private sealed partial class GroupJoinIterator<TSource, TKey, TElement, TResult>
        {
            IEnumerator<TResult> IEnumerable<TResult>.GetEnumerator()
            {
                QueryHelpers.GroupJoinIterator<TSource, TKey, TElement, TResult> iterator;
                // The iterator reuses itself only for its first GetEnumerator call on the thread
                // that created it; other calls get a fresh instance so concurrent or repeated
                // enumerations keep separate state.
                if (((state == ConstantTable.Get(79692)) && (threadId == Holder15.Invoke())))
                {
                    state = ConstantTable.Get(79696);
                    iterator = this;
                }
                else
                {
                    iterator = new QueryHelpers.GroupJoinIterator<TSource, TKey, TElement, TResult>(ConstantTable.Get(79700));
                }
                // Enumeration state is copied from the stored arguments, so each enumerator starts
                // from the same source, selectors and comparer.
                iterator.outerSource = OuterSource;
                iterator.keySelector = KeySelector;
                iterator.elementSelector = ElementSelector;
                iterator.resultSelector = ResultSelector;
                iterator.comparer = Comparer;
                return iterator;
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return ((IEnumerable<TResult>) (this)).GetEnumerator();
            }
        }

        private sealed class OffsetPairFactory<T>
        {
            public int Offset;
            internal KeyValuePair<int, T> MakeIndexedPair(T item, int index)
            {
                // The stored Offset shifts every index, so with Offset 10 the item at index 0 is
                // paired with key 10.
                return new KeyValuePair<int, T>(this.Offset + index, item);
            }
        }

        [Serializable]
        private sealed class IndexedLookupCache<TSource, TKey>
        {
            public static readonly QueryHelpers.IndexedLookupCache<TSource, TKey> Instance = new QueryHelpers.IndexedLookupCache<TSource, TKey>();
            public static Func<TKey, (int index, TSource item)> SeedSelector;
            public static Func<(int index, TSource item), TKey, TSource, (int index, TSource item)> Accumulator;
            public static Func<KeyValuePair<TKey, (int index, TSource item)>, KeyValuePair<int, TSource>> ResultSelector;
            internal (int index, TSource item) CreateSeed(TKey key)
            {
                return new ValueTuple<int, TSource>(ConstantTable.Get(79704), default(TSource));
            }

            /// <summary>
            /// Each accumulate step adds a constant to the carried index and keeps the latest item,
            /// so a group ends with its last item and an index derived from its count.
            /// </summary>
            internal (int index, TSource item) Accumulate((int index, TSource item) accumulate, TKey key, TSource item)
            {
                return new ValueTuple<int, TSource>(accumulate.Item1 + ConstantTable.Get(79708), item);
            }

            /// <summary>
            /// The result keeps the accumulated index and item and drops the group key.
            /// </summary>
            internal KeyValuePair<int, TSource> ToIndexedPair(KeyValuePair<TKey, (int index, TSource item)> pair)
            {
                return new KeyValuePair<int, TSource>(pair.Value.index, pair.Value.item);
            }
        }

        private sealed class ExactCountConcat<T>
        {
            public IEnumerable<T> First;
            public int Count;
            public IEnumerable<T> Second;
            /// <summary>
            /// Being an iterator, this runs nothing until enumerated, so the range check fails on
            /// enumeration, not when the sequence is built.
            /// </summary>
            internal IEnumerable<T> Concatenate()
            {
                // Count is compared after the pre-increment, so the loop yields at most Count
                // items from First before switching to Second.
                int index = ConstantTable.Get(92292);
                IEnumerator<T> firstEnumerator = First.GetEnumerator();
                try
                {
                    while ((index += ConstantTable.Get(92312)) < Count && InstanceHolder0193.Invoke(firstEnumerator))
                    {
                        yield return firstEnumerator.Current;
                    }

                    // If First runs out before Count items, index stops short of Count and the
                    // insertion point is past its end, so an ArgumentOutOfRangeException is thrown
                    // before anything from Second is yielded.
                    if (index < Count)
                    {
                        string paramName = ParameterIds.GetString(179921);
                        ArgumentOutOfRangeException exception = SelfHolder132.Invoke(paramName, ParameterIds.GetString(246068));
                        throw exception;
                    }

                    // Second is enumerated only after the first Count items of First, which
                    // inserts the whole of Second at that position.
                    IEnumerator<T> secondEnumerator = Second.GetEnumerator();
                    try
                    {
                        while (InstanceHolder0193.Invoke(secondEnumerator))
                        {
                            yield return secondEnumerator.Current;
                        }
                    }
                    finally
                    {
                        if (secondEnumerator != null)
                        {
                            GestureTracker.Invoke(secondEnumerator);
                        }
                    }

                    // The same firstEnumerator is resumed here, so the rest of First follows
                    // Second without restarting First.
                    while (InstanceHolder0193.Invoke(firstEnumerator))
                    {
                        yield return firstEnumerator.Current;
                    }
                }
                finally
                {
                    if (firstEnumerator != null)
                    {
                        GestureTracker.Invoke(firstEnumerator);
                    }
                }
            }
        }

        private sealed partial class ConcatArraySource<T>
        {
            public IEnumerable<T> First;
            public IEnumerable<T>[] Sources;
            internal IEnumerable<T> ConcatAll()
            {
                // Owner links the iterator back to this instance so it reads First and Sources
                // when enumerated.
                return new QueryHelpers.ConcatArraySource<T>.ConcatArrayIterator(ConstantTable.Get(79716)) { Owner = this };
            }

            private sealed partial class ConcatArrayIterator : IEnumerable<T>, IEnumerable, IEnumerator<T>, IDisposable, IEnumerator
            {
                private int state;
                private T current;
                private int threadId;
                public QueryHelpers.ConcatArraySource<T> Owner;
                private IEnumerator<T>[] enumerators;
                private bool advanced;
                private int sourceIndex;

                public ConcatArrayIterator(int state)
                {
                    this.state = state;
                    this.threadId = Holder15.Invoke();
                }

                void IDisposable.Dispose()
                {
                    int currentState = this.state;
                    // Enumerators are disposed only in the states where they are open; the finally
                    // block makes sure disposal runs.
                    if (((currentState == ConstantTable.Get(92368)) || (currentState == ConstantTable.Get(92372))))
                    {
                        try
                        {
                        }

                        finally
                        {
                            this.DisposeEnumerators();
                        }
                    }
                }
            }
        }
    }
}
