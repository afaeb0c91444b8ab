/*
 * Hand-written lazy enumerators for query helpers. QueryIterator walks a source and holds back
 * items that pass a predicate until an item fails it; SkipTakeIterator and QueryIterator hand out
 * themselves or a fresh copy as their enumerator. IndexedPicker yields a source's items, or, when
 * the source is empty, a fallback sequence or up to four stored items chosen by index.
 * PredicateCache keeps a per-type static predicate slot and a shared instance whose IsNull method
 * can serve as a predicate.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;

namespace alleBex {
internal static partial class QueryHelpers
{
    private sealed partial class SkipTakeQuery<TSource>
    {
        private sealed partial class SkipTakeIterator : IEnumerable<TSource>, IEnumerable, IEnumerator<TSource>, IDisposable, IEnumerator
        {
            [DebuggerHidden]
            IEnumerator<TSource> IEnumerable<TSource>.GetEnumerator()
            {
                SkipTakeIterator iterator;
                // The instance returns itself only while it is still in its initial state and on
                // the thread recorded at construction; any other call gets a new iterator, so two
                // enumerations never share state.
                if (state == ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(91672) && initialThreadId == Holder15.ec8891c8d34aaa140386e906e3845576110())
                {
                    state = ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(91676);
                    iterator = this;
                }
                else
                {
                    iterator = new SkipTakeIterator(ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(91680));
                    // Only Owner is carried over to the copy, so any other per-walk fields start
                    // fresh.
                    iterator.Owner = Owner;
                }
                return iterator;
            }

            [DebuggerHidden]
            IEnumerator IEnumerable.GetEnumerator()
            {
                return ((IEnumerable<TSource>)this).GetEnumerator();
            }
        }
    }

    private sealed class IndexedPicker<T>
    {
        public IEnumerable<T> source;
        public int? index;
        public IEnumerable<T> fallback;
        public T firstItem;
        public T secondItem;
        public T thirdItem;
        public T fourthItem;

        internal IEnumerable<T> Iterate()
        {
            using (IEnumerator<T> enumerator = source.GetEnumerator())
            {
                // The fallback path is taken only when the source yields nothing at all; one item
                // is enough to end the walk at the yield break.
                if (enumerator.MoveNext())
                {
                    do
                    {
                        yield return enumerator.Current;
                    }
                    while (enumerator.MoveNext());
                    yield break;
                }
            }

            // PickAt runs inside the iterator, so its range check throws only when a caller's
            // MoveNext reaches this point after an empty source.
            foreach (T item in PickAt())
                yield return item;
        }

        internal IEnumerable<T> PickAt()
        {
            // A null index means the fallback sequence is returned as it is.
            if (!index.HasValue)
                return fallback;
            int count = index.GetValueOrDefault();
            // Indexes inside the inclusive range set by the two table constants choose stored
            // items; anything else throws the exception that LeaderLine builds from index.
            if (count >= ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(79400) && count <= ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(79404))
                return PickValues();
            throw LeaderLine.ec8891c8d34aaa140386e906e3845576110(ParameterIds.ecb441b6ba8da89dcfb8896454cf73b9af0(179859), index, StringHolder.Text);
        }

        internal IEnumerable<T> PickValues()
        {
            // firstItem is always yielded; each later item appears only when index exceeds its own
            // constant, so a larger index yields more of the four items.
            yield return firstItem;
            if (index > ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(91776))
                yield return secondItem;
            if (index > ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(91792))
                yield return thirdItem;
            if (index > ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(91808))
                yield return fourthItem;
        }
    }

    [Serializable]
    private sealed class PredicateCache<T>
    {
        /// <summary>
        /// Static, so each closed type T has one slot shared by every caller.
        /// </summary>
        public static Func<T, bool> CachedPredicate;
        public static readonly PredicateCache<T> Instance = new PredicateCache<T>();

        internal bool IsNull(T value)
        {
            // For a non-nullable value type T this is always false.
            return value == null;
        }
    }

    private sealed partial class QueryIterator<T> : IEnumerable<T>, IEnumerable, IEnumerator<T>, IDisposable, IEnumerator
    {
        private int state;
        private T current;
        private int initialThreadId;
        private IEnumerable<T> source;
        /// <summary>
        /// The public fields are set on the enumerable and copied into the private ones by
        /// GetEnumerator, so changing them later doesn't affect enumerators already handed out.
        /// </summary>
        public IEnumerable<T> Source;
        private Func<T, bool> predicate;
        public Func<T, bool> Predicate;
        private Func<T, T, T> accumulator;
        public Func<T, T, T> Accumulator;
        /// <summary>
        /// Holds the items that passed the predicate and are waiting for the next item that fails
        /// it.
        /// </summary>
        private List<T> buffer;
        private IEnumerator<T> enumerator;
        /// <summary>
        /// The item that failed the predicate; it is paired with each held item and then yielded
        /// itself.
        /// </summary>
        private T item;
        private List<T>.Enumerator bufferEnumerator;

        [DebuggerHidden]
        public QueryIterator(int state)
        {
            this.state = state;
            initialThreadId = Holder15.ec8891c8d34aaa140386e906e3845576110();
        }

        [DebuggerHidden]
        void IDisposable.Dispose()
        {
            // The source enumerator is open from the start of the walk until the source runs out.
            if (state == -3 || state == -4 || state == 1 || state == 2)
            {
                Cleanup();
            }
        }

        /// <summary>
        /// Items that pass the predicate are held back until the next item that does not; each
        /// held item is then passed through the accumulator with that item, and the item follows.
        /// Items still held when the source ends come out unchanged.
        /// </summary>
        bool IEnumerator.MoveNext()
        {
            // Stays false only if an exception leaves the method, so the finally block disposes
            // the source enumerator.
            bool handled = false;
            try
            {
                switch (state)
                {
                    case 0:
                        state = -1;
                        buffer = new List<T>();
                        enumerator = source.GetEnumerator();
                        state = -3;
                        break;
                    case 1:
                        state = -4;
                        break;
                    case 2:
                        state = -3;
                        break;
                    case 3:
                        state = -5;
                        break;
                    default:
                        handled = true;
                        return false;
                }

                while (true)
                {
                    if (state == -4)
                    {
                        if (bufferEnumerator.MoveNext())
                        {
                            // Worked case: a source of a, b, X, c where only a and b pass yields
                            // accumulator(a, X), accumulator(b, X), X and then c.
                            current = accumulator(bufferEnumerator.Current, item);
                            state = 1;
                            handled = true;
                            return true;
                        }
                        // The buffer is cleared before the item is yielded, so held items are
                        // never combined twice.
                        buffer.Clear();
                        current = item;
                        state = 2;
                        handled = true;
                        return true;
                    }

                    if (state == -5)
                    {
                        if (bufferEnumerator.MoveNext())
                        {
                            current = bufferEnumerator.Current;
                            state = 3;
                            handled = true;
                            return true;
                        }
                        state = -1;
                        handled = true;
                        return false;
                    }

                    // At the end of the source the enumerator is released first; the held items
                    // are then replayed unchanged in states -5 and 3, in which Dispose has nothing
                    // left to free.
                    if (!enumerator.MoveNext())
                    {
                        Cleanup();
                        enumerator = null;
                        bufferEnumerator = buffer.GetEnumerator();
                        state = -5;
                        continue;
                    }

                    item = enumerator.Current;
                    if (predicate(item))
                    {
                        buffer.Add(item);
                        continue;
                    }
                    bufferEnumerator = buffer.GetEnumerator();
                    state = -4;
                }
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
        /// Setting state to -1 first means a second Dispose call skips this method.
        /// </summary>
        private void Cleanup()
        {
            state = -1;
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
                return current;
            }
        }

        [DebuggerHidden]
        void IEnumerator.Reset()
        {
            // Reset is not supported; callers must call GetEnumerator again instead.
            throw new NotSupportedException();
        }

        object IEnumerator.Current
        {
            [DebuggerHidden]
            get
            {
                return current;
            }
        }

        [DebuggerHidden]
        IEnumerator<T> IEnumerable<T>.GetEnumerator()
        {
            QueryIterator<T> iterator;
            // State -2 marks an enumerable not yet enumerated; only then, and only on the creating
            // thread, is this object reused as the enumerator.
            if (state == -2 && initialThreadId == Holder15.ec8891c8d34aaa140386e906e3845576110())
            {
                state = 0;
                iterator = this;
            }
            else
            {
                iterator = new QueryIterator<T>(0);
            }
            iterator.source = Source;
            iterator.predicate = Predicate;
            iterator.accumulator = Accumulator;
            return iterator;
        }

        [DebuggerHidden]
        IEnumerator IEnumerable.GetEnumerator()
        {
            return ((IEnumerable<T>)this).GetEnumerator();
        }
    }
}}
