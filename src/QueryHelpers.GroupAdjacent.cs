/*
 * Provides lazy sequence helpers: one groups runs of adjacent items with equal keys, one takes
 * items from several sequences in turn, and one inserts a second sequence after a fixed number of
 * items of a first. Two small classes turn items or aggregated values into pairs keyed by an int
 * index. Each iterator class is both the sequence and its enumerator. GetEnumerator hands back the
 * same object once on the creating thread and a fresh copy otherwise, and MoveNext keeps its
 * position in a state number between calls. The two state-machine iterators dispose the source
 * enumerators they opened when the sources end, when an exception escapes MoveNext, or when the
 * caller disposes them.
 */
namespace alleBex
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    internal static partial class QueryHelpers
    {
        /// <summary>
        /// Groups runs of adjacent items with equal keys: each run gives one result, made from its
        /// key and the elements of its items, in source order.
        /// </summary>
        private sealed partial class GroupJoinIterator<TSource, TKey, TElement, TResult> : IEnumerable<TResult>, IEnumerable, IEnumerator<TResult>, IDisposable, IEnumerator
        {
            /// <summary>
            /// State numbers used by MoveNext are 0 (not yet started), -3 (source open and being
            /// read), 1 (paused after yielding a run), 2 (after the last run) and -1 (finished or
            /// cleaned up). -1 is also held while the source enumerator is being opened, so a
            /// failure there disposes nothing.
            /// </summary>
            private int state;
            private TResult current;
            /// <summary>
            /// This is the thread that created the instance; GetEnumerator reuses this object only
            /// on that thread.
            /// </summary>
            private int threadId;
            private IEnumerable<TSource> outerSource;
            /// <summary>
            /// The public fields are inputs set by the creator. GetEnumerator copies them into the
            /// private fields of the enumerator it returns, and MoveNext reads only those private
            /// copies.
            /// </summary>
            public IEnumerable<TSource> OuterSource;
            private Func<TSource, TKey> keySelector;
            public Func<TSource, TKey> KeySelector;
            private Func<TSource, TElement> elementSelector;
            public Func<TSource, TElement> ElementSelector;
            private Func<TKey, IEnumerable<TElement>, TResult> resultSelector;
            public Func<TKey, IEnumerable<TElement>, TResult> ResultSelector;
            private IEqualityComparer<TKey> comparer;
            public IEqualityComparer<TKey> Comparer;
            private IEnumerator<TSource> enumerator;
            /// <summary>
            /// Holds the key and elements of the run being built. members stays null until the
            /// first item is read, which lets MoveNext tell "no run yet" apart from a run whose key
            /// is the default value.
            /// </summary>
            private TKey groupKey;
            private List<TElement> members;

            public GroupJoinIterator(int state)
            {
                this.state = state;
                this.threadId = Holder15.Invoke();
            }

            void IDisposable.Dispose()
            {
                // Only states -3 and 1 have an open source enumerator; in state 2 it has already
                // been disposed and cleared.
                if (this.state == -3 || this.state == 1)
                {
                    this.Cleanup();
                }
            }

            bool IEnumerator.MoveNext()
            {
                bool handled = false;
                try
                {
                    switch (this.state)
                    {
                        case 0:
                            this.state = -1;
                            this.enumerator = this.outerSource.GetEnumerator();
                            this.state = -3;
                            break;
                        case 1:
                            this.state = -3;
                            break;
                        default:
                            handled = true;
                            return false;
                    }

                    while (InstanceHolder0193.Invoke(this.enumerator))
                    {
                        TSource item = this.enumerator.Current;
                        TKey key = this.keySelector(item);
                        TElement element = this.elementSelector(item);
                        // The comparer is consulted only once a run exists. For keys A, A, B with
                        // elements 1, 2, 3, the first A starts run [1] and the second A adds 2. B
                        // then sets run [1, 2] aside, starts [3], and yields (A, [1, 2]) with
                        // state 1.
                        if (this.members != null && this.comparer.Equals(this.groupKey, key))
                        {
                            this.members.Add(element);
                            continue;
                        }

                        // A new key closes the run before it; the item starts the next run.
                        List<TElement> finished = this.members;
                        TKey finishedKey = this.groupKey;
                        this.groupKey = key;
                        // A new list is made for each run, so a list handed to resultSelector is
                        // never added to afterwards.
                        this.members = new List<TElement> { element };
                        if (finished != null)
                        {
                            this.current = this.resultSelector(finishedKey, finished);
                            this.state = 1;
                            handled = true;
                            return true;
                        }
                    }

                    // This is reached when the source has no more items. The source enumerator is
                    // disposed first, then the last open run, if any, is yielded with state 2, and
                    // the next MoveNext returns false. In the example this yields (B, [3]); an
                    // empty source yields nothing.
                    this.Cleanup();
                    this.enumerator = null;
                    if (this.members != null)
                    {
                        this.current = this.resultSelector(this.groupKey, this.members);
                        this.members = null;
                        this.state = 2;
                        handled = true;
                        return true;
                    }
                    handled = true;
                    return false;
                }
                finally
                {
                    // An exception from a selector, the comparer or the source leaves handled
                    // false, so Dispose closes the source enumerator before the exception leaves
                    // MoveNext.
                    if (!handled)
                    {
                        ((IDisposable)this).Dispose();
                    }
                }
            }

            private void Cleanup()
            {
                // The state is set to -1 before disposing, so a later MoveNext returns false and a
                // later Dispose does not dispose the enumerator again.
                this.state = -1;
                if (this.enumerator != null)
                {
                    this.enumerator.Dispose();
                }
            }

            TResult IEnumerator<TResult>.Current
            {
                get
                {
                    return this.current;
                }
            }

            void IEnumerator.Reset()
            {
                throw SingletonHolder1033.Invoke();
            }

            object IEnumerator.Current
            {
                get
                {
                    return this.current;
                }
            }

            IEnumerator<TResult> IEnumerable<TResult>.GetEnumerator()
            {
                QueryHelpers.GroupJoinIterator<TSource, TKey, TElement, TResult> iterator;
                // When the state and thread match the checked values, this object is handed out
                // itself and moved to a new state. Any other caller, or a second call, gets a
                // fresh iterator, so separate loops over the sequence keep separate positions.
                if (((state == ConstantTable.Get(79692)) && (threadId == Holder15.Invoke())))
                {
                    state = ConstantTable.Get(79696);
                    iterator = this;
                }
                else
                {
                    iterator = new QueryHelpers.GroupJoinIterator<TSource, TKey, TElement, TResult>(ConstantTable.Get(79700));
                }
                // The inputs are copied into the iterator being returned, including when that
                // iterator is this object.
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

        /// <summary>
        /// Pairs an item with its index shifted by Offset: with Offset 10, the item at index 2
        /// becomes the pair (12, item).
        /// </summary>
        private sealed class OffsetPairFactory<T>
        {
            public int Offset;
            internal KeyValuePair<int, T> MakeIndexedPair(T item, int index)
            {
                return new KeyValuePair<int, T>(this.Offset + index, item);
            }
        }

        [Serializable]
        private sealed class IndexedLookupCache<TSource, TKey>
        {
            /// <summary>
            /// The class keeps no per-instance data, so one shared Instance serves every caller;
            /// the static delegate fields have the shapes of the three methods below.
            /// </summary>
            public static readonly QueryHelpers.IndexedLookupCache<TSource, TKey> Instance = new QueryHelpers.IndexedLookupCache<TSource, TKey>();
            public static Func<TKey, (int index, TSource item)> SeedSelector;
            public static Func<(int index, TSource item), TKey, TSource, (int index, TSource item)> Accumulator;
            public static Func<KeyValuePair<TKey, (int index, TSource item)>, KeyValuePair<int, TSource>> ResultSelector;
            /// <summary>
            /// Gives the starting value for a key: an index read from ConstantTable and no item
            /// yet.
            /// </summary>
            internal (int index, TSource item) CreateSeed(TKey key)
            {
                return new ValueTuple<int, TSource>(ConstantTable.Get(79704), default(TSource));
            }

            internal (int index, TSource item) Accumulate((int index, TSource item) accumulate, TKey key, TSource item)
            {
                // Each further item for the same key advances the index by a fixed step and
                // replaces the stored item, so the result keeps the last item seen.
                return new ValueTuple<int, TSource>(accumulate.Item1 + ConstantTable.Get(79708), item);
            }

            internal KeyValuePair<int, TSource> ToIndexedPair(KeyValuePair<TKey, (int index, TSource item)> pair)
            {
                // Drops the key and keeps the accumulated index together with the item.
                return new KeyValuePair<int, TSource>(pair.Value.index, pair.Value.item);
            }
        }

        /// <summary>
        /// Produces the first Count items of First, then all of Second, then the rest of First.
        /// Because Concatenate is an iterator method, nothing runs until its result is enumerated.
        /// </summary>
        private sealed class ExactCountConcat<T>
        {
            public IEnumerable<T> First;
            public int Count;
            public IEnumerable<T> Second;
            internal IEnumerable<T> Concatenate()
            {
                int index = ConstantTable.Get(92292);
                IEnumerator<T> firstEnumerator = First.GetEnumerator();
                try
                {
                    // Count is checked before First is advanced. Once Count items have been
                    // produced, the next item of First is not read here; it comes out after Second
                    // instead of being lost.
                    while ((index += ConstantTable.Get(92312)) < Count && InstanceHolder0193.Invoke(firstEnumerator))
                    {
                        yield return firstEnumerator.Current;
                    }

                    // First ran out before Count items. The exception is thrown during
                    // enumeration, after the items already produced have been handed out.
                    if (index < Count)
                    {
                        string paramName = ParameterIds.GetString(179921);
                        ArgumentOutOfRangeException exception = SelfHolder132.Invoke(paramName, ParameterIds.GetString(246068));
                        throw exception;
                    }

                    // Second is opened only after the first part has been produced. Its finally
                    // runs before First's, including when the consumer stops early and disposes
                    // the iterator.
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
            /// <summary>
            /// The iterator reads these only when enumeration starts, so changes made to First or
            /// Sources after ConcatAll are seen.
            /// </summary>
            public IEnumerable<T> First;
            public IEnumerable<T>[] Sources;
            internal IEnumerable<T> ConcatAll()
            {
                return new QueryHelpers.ConcatArraySource<T>.ConcatArrayIterator(ConstantTable.Get(79716)) { Owner = this };
            }

            private sealed partial class ConcatArrayIterator : IEnumerable<T>, IEnumerable, IEnumerator<T>, IDisposable, IEnumerator
            {
                private int state;
                private T current;
                private int threadId;
                public QueryHelpers.ConcatArraySource<T> Owner;
                /// <summary>
                /// Slot 0 holds First's enumerator and slot i + 1 holds the enumerator of
                /// Sources[i]. A slot is set to null once its sequence has run out and been
                /// disposed.
                /// </summary>
                private IEnumerator<T>[] enumerators;
                /// <summary>
                /// Records whether any sequence produced an item during the current pass over the
                /// slots; a full pass with none ends the iteration.
                /// </summary>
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

                /// <summary>
                /// Takes one item from each sequence in turn, First then each of Sources, skipping
                /// those that have run out, until all have run out.
                /// </summary>
                bool IEnumerator.MoveNext()
                {
                    bool handled = false;
                    try
                    {
                        switch (this.state)
                        {
                            case 0:
                                this.state = -1;
                                this.enumerators = new IEnumerator<T>[this.Owner.Sources.Length + 1];
                                // Set before the enumerators are opened, so one that fails to open
                                // still gets the earlier ones disposed.
                                this.state = -3;
                                this.enumerators[0] = this.Owner.First.GetEnumerator();
                                for (int index = 0; index < this.Owner.Sources.Length; index++)
                                {
                                    this.enumerators[index + 1] = this.Owner.Sources[index].GetEnumerator();
                                }
                                this.advanced = false;
                                this.sourceIndex = 0;
                                break;
                            case 1:
                                this.state = -3;
                                // Resuming after a yield moves on to the next slot, so each
                                // sequence gives at most one item per pass.
                                this.sourceIndex++;
                                break;
                            default:
                                handled = true;
                                return false;
                        }

                        while (true)
                        {
                            // At the end of a pass, reading starts again from slot 0 if anything
                            // was produced. For First [a, b] and one source [x], the output is a,
                            // x, b. The second pass yields b and disposes the spent source's
                            // enumerator, and the third pass disposes First's, produces nothing
                            // and ends.
                            if (this.sourceIndex == this.enumerators.Length)
                            {
                                if (!this.advanced)
                                {
                                    break;
                                }
                                this.advanced = false;
                                this.sourceIndex = 0;
                            }

                            IEnumerator<T> enumerator = this.enumerators[this.sourceIndex];
                            if (enumerator != null)
                            {
                                if (InstanceHolder0193.Invoke(enumerator))
                                {
                                    this.advanced = true;
                                    this.current = enumerator.Current;
                                    this.state = 1;
                                    handled = true;
                                    return true;
                                }
                                // A spent enumerator is disposed and cleared at once, so later
                                // passes skip it and DisposeEnumerators will not dispose it again.
                                enumerator.Dispose();
                                this.enumerators[this.sourceIndex] = null;
                            }
                            this.sourceIndex++;
                        }

                        this.DisposeEnumerators();
                        this.enumerators = null;
                        handled = true;
                        return false;
                    }
                    finally
                    {
                        // If a source throws while being opened or advanced, Dispose releases the
                        // enumerators opened so far.
                        if (!handled)
                        {
                            ((IDisposable)this).Dispose();
                        }
                    }
                }

                private void DisposeEnumerators()
                {
                    // Setting -1 first makes later MoveNext calls return false.
                    this.state = -1;
                    if (this.enumerators != null)
                    {
                        foreach (IEnumerator<T> enumerator in this.enumerators)
                        {
                            if (enumerator != null)
                            {
                                enumerator.Dispose();
                            }
                        }
                    }
                }

                T IEnumerator<T>.Current
                {
                    get
                    {
                        return this.current;
                    }
                }

                void IEnumerator.Reset()
                {
                    throw SingletonHolder1033.Invoke();
                }

                object IEnumerator.Current
                {
                    get
                    {
                        return this.current;
                    }
                }

                IEnumerator<T> IEnumerable<T>.GetEnumerator()
                {
                    QueryHelpers.ConcatArraySource<T>.ConcatArrayIterator iterator;
                    // Only the first call on the creating thread, while the state is -2, gets this
                    // object itself, moved to state 0. Other calls get a fresh iterator over the
                    // same Owner.
                    if (this.state == -2 && this.threadId == Holder15.Invoke())
                    {
                        this.state = 0;
                        iterator = this;
                    }
                    else
                    {
                        iterator = new QueryHelpers.ConcatArraySource<T>.ConcatArrayIterator(0) { Owner = this.Owner };
                    }
                    return iterator;
                }

                IEnumerator IEnumerable.GetEnumerator()
                {
                    return ((IEnumerable<T>)this).GetEnumerator();
                }
            }
        }
    }
}
