/*
 * Provides lazy helpers for QueryHelpers: splitting a sequence into runs where a three-argument
 * predicate fires, stepping through integers between bounds, filtering a sequence, and small
 * helpers that build arrays with their lengths or (item, optional index) tuples. Each enumerator
 * class is both the sequence and its cursor. GetEnumerator hands back the same object on the
 * creating thread while it is still in its initial state, and otherwise returns a fresh copy. The
 * grouping and filtering enumerators open the source enumerator on the first MoveNext. They
 * dispose it when the source runs out, when Dispose is called, or when a source or predicate call
 * throws.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;

namespace alleBex
{
    static partial class QueryHelpers
    {
        /// <summary>
        /// Holds the inputs for one grouping call; its iterators read Source and AdjacencyPredicate
        /// through Owner when enumeration starts, not when GroupAdjacent is called.
        /// </summary>
        private sealed class ConsecutiveGrouping<T>
        {
            public IEnumerable<T> Source;
            /// <summary>
            /// Called as (current item, previous item, index). A true result ends the current run
            /// before the current item, which then starts the next run.
            /// </summary>
            public Func<T, T, int, bool> AdjacencyPredicate;

            public ConsecutiveGrouping()
            {
            }

            /// <summary>
            /// Does no work on Source here; a null Source only raises when the first MoveNext calls
            /// GetEnumerator on it.
            /// </summary>
            [IteratorStateMachine(typeof(ConsecutiveGrouping<>.GroupIterator))]
            internal IEnumerable<IEnumerable<T>> GroupAdjacent()
            {
                return new GroupIterator(ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(80324)) { Owner = this };
            }

            private sealed class GroupIterator : IEnumerable<IEnumerable<T>>, IEnumerable, IEnumerator<IEnumerable<T>>, IDisposable, IEnumerator
            {
                private int state;
                /// <summary>
                /// The group last handed out. A new List is created for every group, so a published
                /// group is never appended to afterwards and callers may keep it.
                /// </summary>
                private IEnumerable<T> CurrentGroup;
                private int InitialThreadId;
                public ConsecutiveGrouping<T> Owner;
                /// <summary>
                /// The source enumerator, owned by this object; ReleaseEnumerator disposes it.
                /// </summary>
                private IEnumerator<T> enumerator;
                /// <summary>
                /// Passed to the predicate and advanced after each item is appended to a group or
                /// carried into a new one.
                /// </summary>
                private int index;
                /// <summary>
                /// The item that ended the previous run, kept across the yield so the next MoveNext
                /// can seed a new group with it; it is reset to default once moved so the iterator
                /// holds no stale reference.
                /// </summary>
                private T CurrentItem;

                [DebuggerHidden]
                public GroupIterator(int state)
                {
                    // The creating thread's id is checked by GetEnumerator to decide whether this
                    // instance can serve as its own enumerator.
                    this.state = state;
                    InitialThreadId = Environment.CurrentManagedThreadId;
                }

                [DebuggerHidden]
                void IDisposable.Dispose()
                {
                    // Releases the source enumerator only when the state matches one of the table
                    // values compared here; in other states Dispose does nothing.
                    int currentState = state;
                    if (currentState == ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(93504) || (uint)(currentState - ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(93508)) <= (uint)ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(93512))
                    {
                        try
                        {
                        }
                        finally
                        {
                            ReleaseEnumerator();
                        }
                    }
                }

                bool IEnumerator.MoveNext()
                {
                    // Set just before each return. If Source, its enumerator or the predicate
                    // throws, it stays false and the finally block disposes this object, so the
                    // source enumerator is released before the exception propagates.
                    bool handled = false;
                    try
                    {
                        int currentState = state;
                        ConsecutiveGrouping<T> owner = Owner;
                        T previous;
                        List<T> group;
                        if (currentState == 0)
                        {
                            state = ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(93520);
                            enumerator = owner.Source.GetEnumerator();
                            state = ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(93524);
                            // An empty source builds no group; the enumerator is released before
                            // returning.
                            if (!enumerator.MoveNext())
                            {
                                bool empty = ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(93528) != 0;
                                ReleaseEnumerator();
                                handled = true;
                                return empty;
                            }
                            // The first item seeds the first group without consulting the
                            // predicate, so every group holds at least one item.
                            previous = enumerator.Current;
                            group = new List<T>();
                            group.Add(previous);
                            index = ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(93532);
                        }
                        else if (currentState == 1)
                        {
                            // Resumes after a split: the carried item opens a new list and becomes
                            // the previous item for the next predicate call.
                            state = ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(93544);
                            group = new List<T>();
                            group.Add(CurrentItem);
                            previous = CurrentItem;
                            CurrentItem = default(T);
                            index = index + ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(93548);
                        }
                        else if (currentState == 2)
                        {
                            // Reached after the final group was returned; only the enumerator is
                            // released here, and no group is built.
                            state = ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(93560);
                            bool finished = ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(93564) != 0;
                            ReleaseEnumerator();
                            handled = true;
                            return finished;
                        }
                        else
                        {
                            // Any other state returns at once without touching the enumerator.
                            handled = true;
                            return ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(93516) != 0;
                        }

                        // Example with Source 1,2,5,6,7,10 and predicate (cur, prev, i) => cur -
                        // prev > 1. The first call seeds [1], appends 2, then 5 fires the
                        // predicate, so [1,2] is returned and 5 is kept. The second call seeds
                        // [5], appends 6 and 7, and 10 fires, returning [5,6,7]. The third call
                        // seeds [10], the source ends, and [10] is returned. The fourth call
                        // releases the enumerator.
                        while (enumerator.MoveNext())
                        {
                            CurrentItem = enumerator.Current;
                            // On true, the current item is not added to the group; it stays in
                            // CurrentItem for the next call.
                            if (owner.AdjacencyPredicate(CurrentItem, previous, index))
                            {
                                CurrentGroup = group;
                                state = ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(93536);
                                handled = true;
                                return ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(93540) != 0;
                            }
                            group.Add(CurrentItem);
                            previous = CurrentItem;
                            CurrentItem = default(T);
                            index = index + ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(93548);
                        }

                        // The source is exhausted, so the remaining group, which is never empty,
                        // is published as the last one.
                        CurrentGroup = group;
                        state = ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(93552);
                        handled = true;
                        return ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(93556) != 0;
                    }
                    finally
                    {
                        if (!handled)
                        {
                            ((IDisposable)this).Dispose();
                        }
                    }
                }

                /// <summary>
                /// The state is changed before disposing. The null check covers a release where
                /// Source.GetEnumerator threw before the field was assigned.
                /// </summary>
                private void ReleaseEnumerator()
                {
                    state = ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(93568);
                    if (enumerator != null)
                    {
                        enumerator.Dispose();
                    }
                }

                /// <summary>
                /// Holds null before the first successful MoveNext, since CurrentGroup starts at
                /// default.
                /// </summary>
                IEnumerable<T> IEnumerator<IEnumerable<T>>.Current
                {
                    [DebuggerHidden]
                    get
                    {
                        return CurrentGroup;
                    }
                }

                [DebuggerHidden]
                void IEnumerator.Reset()
                {
                    // Restarting is done by calling GetEnumerator again, not by Reset.
                    throw new NotSupportedException();
                }

                object IEnumerator.Current
                {
                    [DebuggerHidden]
                    get
                    {
                        return CurrentGroup;
                    }
                }

                [DebuggerHidden]
                IEnumerator<IEnumerable<T>> IEnumerable<IEnumerable<T>>.GetEnumerator()
                {
                    GroupIterator iterator;
                    // The instance is reused only from its initial state on the thread that
                    // created it, so a second foreach or another thread gets its own cursor.
                    if (state == ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(93572) && InitialThreadId == Environment.CurrentManagedThreadId)
                    {
                        state = ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(93576);
                        iterator = this;
                    }
                    else
                    {
                        // The copy shares Owner, so it reads the same Source and predicate, but it
                        // keeps its own source enumerator, index and carried item.
                        iterator = new GroupIterator(ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(93580));
                        iterator.Owner = Owner;
                    }
                    return iterator;
                }

                [DebuggerHidden]
                IEnumerator IEnumerable.GetEnumerator()
                {
                    return ((IEnumerable<IEnumerable<T>>)this).GetEnumerator();
                }
            }
        }

        /// <summary>
        /// Produces integers starting at Start and moving by Step, stopping by comparison with End.
        /// </summary>
        private sealed class SteppedRange : IEnumerable<int>, IEnumerable, IEnumerator<int>, IDisposable, IEnumerator
        {
            private int state;
            private int currentValue;
            private int initialThreadId;
            private int startValue;
            /// <summary>
            /// Public inputs; GetEnumerator copies them into the private fields that MoveNext
            /// reads.
            /// </summary>
            public int Start;
            private int stepValue;
            public int Step;
            private int endValue;
            public int End;
            /// <summary>
            /// Kept as long, so adding stepValue near the int limits does not wrap before the
            /// comparison with endValue; only a value that passes the check is narrowed to int.
            /// </summary>
            private long position;

            [DebuggerHidden]
            public SteppedRange(int state)
            {
                this.state = state;
                initialThreadId = Environment.CurrentManagedThreadId;
            }

            /// <summary>
            /// Holds no resources, so there is nothing to release.
            /// </summary>
            [DebuggerHidden]
            void IDisposable.Dispose()
            {
            }

            /// <summary>
            /// The first call starts at startValue; each resumed call adds stepValue. The bounds
            /// come only from GetEnumerator, so an instance driven without it sees zero for start,
            /// step and end.
            /// </summary>
            bool IEnumerator.MoveNext()
            {
                int currentState = state;
                if (currentState != 0)
                {
                    if (currentState != ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(80328))
                    {
                        return ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(80332) != 0;
                    }
                    state = ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(80348);
                    position += stepValue;
                }
                else
                {
                    state = ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(80336);
                    position = startValue;
                }

                // The test of stepValue against a table value picks which comparison with endValue
                // decides whether the position is still yielded.
                bool inRange = stepValue >= ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(80352)
                    ? (endValue < position ? 1 : 0) == ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(80360)
                    : (endValue > position ? 1 : 0) == ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(80356);
                if (inRange)
                {
                    currentValue = (int)position;
                    state = ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(80340);
                    return ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(80344) != 0;
                }
                return ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(80364) != 0;
            }

            int IEnumerator<int>.Current
            {
                [DebuggerHidden]
                get
                {
                    return currentValue;
                }
            }

            [DebuggerHidden]
            void IEnumerator.Reset()
            {
                throw new NotSupportedException();
            }

            object IEnumerator.Current
            {
                [DebuggerHidden]
                get
                {
                    return currentValue;
                }
            }

            [DebuggerHidden]
            IEnumerator<int> IEnumerable<int>.GetEnumerator()
            {
                SteppedRange iterator;
                if (state == ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(80368) && initialThreadId == Environment.CurrentManagedThreadId)
                {
                    state = ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(80372);
                    iterator = this;
                }
                else
                {
                    iterator = new SteppedRange(ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(80376));
                }
                // The bounds are snapshotted here, so changing Start, Step or End later only
                // affects enumerators obtained after the change.
                iterator.startValue = Start;
                iterator.endValue = End;
                iterator.stepValue = Step;
                return iterator;
            }

            [DebuggerHidden]
            IEnumerator IEnumerable.GetEnumerator()
            {
                return ((IEnumerable<int>)this).GetEnumerator();
            }
        }

        /// <summary>
        /// Pairs a materialized array with its length.
        /// </summary>
        [Serializable]
        private sealed class ToArrayHelper<T>
        {
            /// <summary>
            /// Statics of a generic class are separate for each closed T, so each element type has
            /// its own delegate slot and Instance.
            /// </summary>
            public static Func<IEnumerable<T>, ValueTuple<T[], int>> ToArrayWithLengthFunc;
            public static readonly ToArrayHelper<T> Instance = new ToArrayHelper<T>();

            public ToArrayHelper()
            {
            }

            /// <summary>
            /// The source is enumerated once by Enumerable.ToArray, and the length is read from the
            /// resulting array rather than counted again.
            /// </summary>
            internal ValueTuple<T[], int> ToArrayWithLength(IEnumerable<T> source)
            {
                T[] items = Enumerable.ToArray(source);
                return new ValueTuple<T[], int>(items, items.Length);
            }
        }

        /// <summary>
        /// Packs an item with a nullable index and reads the parts back out.
        /// </summary>
        [Serializable]
        private sealed class IndexedTupleHelper<T>
        {
            public static Func<T, int?, ValueTuple<T, int?>> CreateTupleFunc;
            public static Func<ValueTuple<T, int?>, bool> HasIndexFunc;
            public static Func<ValueTuple<T, int?>, T> GetValueFunc;
            public static readonly IndexedTupleHelper<T> Instance = new IndexedTupleHelper<T>();

            public IndexedTupleHelper()
            {
            }

            internal ValueTuple<T, int?> CreateTuple(T item, int? index)
            {
                return new ValueTuple<T, int?>(item, index);
            }

            internal bool HasIndex(ValueTuple<T, int?> tuple)
            {
                // HasValue is turned into 0 or 1 and compared with a table value.
                return (tuple.Item2.HasValue ? 1 : 0) == ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(80380);
            }

            internal T GetValue(ValueTuple<T, int?> tuple)
            {
                return tuple.Item1;
            }
        }

        private sealed partial class WhereIterator<T>
        {
            /// <summary>
            /// Inputs for one filtering call; the enumerator reads them through Owner at
            /// enumeration time.
            /// </summary>
            public IEnumerable<T> Source;
            public Func<T, bool> Predicate;

            public WhereIterator()
            {
            }

            /// <summary>
            /// Lazy: Source is not touched until the first MoveNext.
            /// </summary>
            [IteratorStateMachine(typeof(WhereIterator<>.WhereEnumerator))]
            internal IEnumerable<T> Where()
            {
                return new WhereEnumerator(ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(80384)) { Owner = this };
            }

            private sealed partial class WhereEnumerator : IEnumerable<T>, IEnumerable, IEnumerator<T>, IDisposable, IEnumerator
            {
                private int state;
                private T CurrentItem;
                private int InitialThreadId;
                public WhereIterator<T> Owner;
                /// <summary>
                /// The source enumerator, opened on the first MoveNext and disposed by
                /// ReleaseEnumerator.
                /// </summary>
                private IEnumerator<T> enumerator;

                [DebuggerHidden]
                public WhereEnumerator(int state)
                {
                    this.state = state;
                    InitialThreadId = Environment.CurrentManagedThreadId;
                }

                [DebuggerHidden]
                void IDisposable.Dispose()
                {
                    int currentState = state;
                    // Releases the source enumerator only in the states matching the table values
                    // compared here.
                    if (currentState == ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(93584) || currentState == ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(93588))
                    {
                        try
                        {
                        }
                        finally
                        {
                            ReleaseEnumerator();
                        }
                    }
                }

                bool IEnumerator.MoveNext()
                {
                    // Stays false if the source or predicate throws, so the finally block disposes
                    // this object and releases the source enumerator.
                    bool handled = false;
                    try
                    {
                        int currentState = state;
                        WhereIterator<T> owner = Owner;
                        if (currentState != 0)
                        {
                            if (currentState != ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(93592))
                            {
                                handled = true;
                                return ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(93596) != 0;
                            }
                            state = ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(93620);
                        }
                        else
                        {
                            state = ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(93600);
                            // A null Source raises here, on the first MoveNext.
                            enumerator = owner.Source.GetEnumerator();
                            state = ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(93604);
                            Func<T, bool> predicate;
                            T item;
                            do
                            {
                                if (!enumerator.MoveNext())
                                {
                                    // If the source runs out, the enumerator is released before
                                    // returning.
                                    bool empty = ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(93608) != 0;
                                    ReleaseEnumerator();
                                    handled = true;
                                    return empty;
                                }
                                // The predicate is read from Owner on each pass, so it reflects
                                // the field's value at that moment.
                                predicate = owner.Predicate;
                                item = enumerator.Current;
                            } while (!predicate(item));
                        }

                        if (enumerator.MoveNext())
                        {
                            CurrentItem = enumerator.Current;
                            state = ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(93612);
                            handled = true;
                            return ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(93616) != 0;
                        }

                        // The source is exhausted; the enumerator is released before returning, so
                        // a caller that never calls Dispose still frees it.
                        bool finished = ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(93624) != 0;
                        ReleaseEnumerator();
                        handled = true;
                        return finished;
                    }
                    finally
                    {
                        if (!handled)
                        {
                            ((IDisposable)this).Dispose();
                        }
                    }
                }

                /// <summary>
                /// The state is changed first; the null check covers a release before
                /// Source.GetEnumerator succeeded.
                /// </summary>
                private void ReleaseEnumerator()
                {
                    state = ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(93628);
                    if (enumerator != null)
                    {
                        enumerator.Dispose();
                    }
                }

                T IEnumerator<T>.Current
                {
                    [DebuggerHidden]
                    get
                    {
                        return CurrentItem;
                    }
                }

                [DebuggerHidden]
                void IEnumerator.Reset()
                {
                    throw new NotSupportedException();
                }

                object IEnumerator.Current
                {
                    [DebuggerHidden]
                    get
                    {
                        return CurrentItem;
                    }
                }

                [DebuggerHidden]
                IEnumerator<T> IEnumerable<T>.GetEnumerator()
                {
                    WhereEnumerator iterator;
                    // An instance still at -2 on its creating thread becomes its own enumerator
                    // and is moved to 0 so MoveNext starts from the top. Otherwise a fresh
                    // instance starting at 0 shares Owner but keeps its own position.
                    if (state == -2 && InitialThreadId == Environment.CurrentManagedThreadId)
                    {
                        state = 0;
                        iterator = this;
                    }
                    else
                    {
                        iterator = new WhereEnumerator(0);
                        iterator.Owner = Owner;
                    }
                    return iterator;
                }

                [DebuggerHidden]
                IEnumerator IEnumerable.GetEnumerator()
                {
                    return ((IEnumerable<T>)this).GetEnumerator();
                }
            }
        }
    }
}
