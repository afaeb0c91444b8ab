/*
 * Lazily transforms or filters sequences with hand-built iterator state machines. The three
 * iterators share one state scheme: -2 is an enumerable not yet handed out, 0 is a fresh
 * enumerator, -3 means the source enumerator is open, 1 means paused after yielding, and -1 means
 * finished. GetEnumerator reuses the object itself only the first time and only on the creating
 * thread; otherwise it returns a copy that shares the same owner. An exception inside MoveNext
 * disposes the open source enumerator. StartsWithChecker uses a stateful predicate to compare
 * items one by one against another sequence.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace alleBex {
    internal static partial class QueryHelpers {

        private sealed partial class WindowedSelector<TSource, TResult> {
            /// <summary>
            /// Source is opened once per enumeration, by the first MoveNext call.
            /// </summary>
            public IEnumerable<TSource> Source;
            /// <summary>
            /// Count is how many trailing items get a number; an item with more than Count items
            /// after it gets null.
            /// </summary>
            public int Count;
            /// <summary>
            /// The second argument is either null or the number of source items that follow the
            /// current one.
            /// </summary>
            public Func<TSource, int?, TResult> ResultSelector;

            private sealed partial class ValuesIterator : IEnumerable<TResult>, IEnumerator<TResult> {
                /// <summary>
                /// State -3 or 1 means sourceEnumerator is open, so those are the only states in
                /// which Dispose has anything to release.
                /// </summary>
                private int state;
                private TResult current;
                /// <summary>
                /// A second GetEnumerator call, or a call from another thread, gets a new iterator
                /// instead of this one.
                /// </summary>
                private int initialThreadId;
                public WindowedSelector<TSource, TResult> owner;
                /// <summary>
                /// The number of source items not yet passed; Count2 keeps the value it starts from.
                /// </summary>
                private int count;
                public int Count2;
                private IEnumerator<TSource> sourceEnumerator;

                /// <summary>
                /// The value -2 marks the enumerable form and 0 marks an enumerator that is ready
                /// to start.
                /// </summary>
                public ValuesIterator(int state) {
                    this.state = state;
                    initialThreadId = Environment.CurrentManagedThreadId;
                }

                void IDisposable.Dispose() {
                    if (state == -3 || state == 1) {
                        Cleanup();
                    }
                }

                bool IEnumerator.MoveNext() {
                    // handled stays false only when an exception escapes, so the finally block can
                    // close the source.
                    bool handled = false;
                    try {
                        switch (state) {
                            case 0:
                                // State -1 is set before GetEnumerator so that if that call
                                // throws, Dispose sees no open enumerator.
                                state = -1;
                                sourceEnumerator = owner.Source.GetEnumerator();
                                state = -3;
                                break;
                            case 1:
                                state = -3;
                                break;
                            default:
                                // States -1 (finished) and -2 (never obtained through
                                // GetEnumerator) produce nothing.
                                handled = true;
                                return false;
                        }

                        // With the number of items known up front nothing is held back: each item
                        // is passed at once, with the count still behind it once that count is
                        // below owner.Count and with null before, as WindowIterator does.
                        if (sourceEnumerator.MoveNext()) {
                            // For example, with Count2 5 and owner.Count 2, count becomes 4, 3, 2,
                            // 1, 0, so the items receive null, null, null, 1, 0.
                            count--;
                            current = owner.ResultSelector(sourceEnumerator.Current, count < owner.Count ? count : (int?)null);
                            state = 1;
                            handled = true;
                            return true;
                        }

                        // Cleanup sets state -1, so any later MoveNext returns false and Dispose
                        // does nothing.
                        Cleanup();
                        sourceEnumerator = null;
                        handled = true;
                        return false;
                    }
                    finally {
                        if (!handled) {
                            ((IDisposable)this).Dispose();
                        }
                    }
                }

                private void Cleanup() {
                    state = -1;
                    if (sourceEnumerator != null) {
                        sourceEnumerator.Dispose();
                    }
                }

                TResult IEnumerator<TResult>.Current {
                    get {
                        return current;
                    }
                }

                /// <summary>
                /// To enumerate again, call GetEnumerator again.
                /// </summary>
                void IEnumerator.Reset() {
                    throw new NotSupportedException();
                }

                object IEnumerator.Current {
                    get {
                        return current;
                    }
                }

                IEnumerator<TResult> IEnumerable<TResult>.GetEnumerator() {
                    ValuesIterator iterator;
                    // The object serves as its own enumerator only once, and only on the thread
                    // that created it.
                    if (state == -2 && initialThreadId == Environment.CurrentManagedThreadId) {
                        state = 0;
                        iterator = this;
                    }
                    else {
                        // The new instance keeps its own state and source enumerator, so two
                        // enumerations never disturb each other.
                        iterator = new ValuesIterator(0);
                        iterator.owner = owner;
                    }
                    // Each enumeration restarts count from Count2, so enumerating again gives the
                    // same numbering.
                    iterator.count = Count2;
                    return iterator;
                }

                IEnumerator IEnumerable.GetEnumerator() {
                    return ((IEnumerable<TResult>)this).GetEnumerator();
                }
            }

            /// <summary>
            /// Yields the same pairs as ValuesIterator without knowing the length in advance, by
            /// holding up to Count items back in a queue until the source ends.
            /// </summary>
            private sealed class WindowIterator : IEnumerable<TResult>, IEnumerator<TResult> {
                private int state;
                private TResult current;
                private int initialThreadId;
                public WindowedSelector<TSource, TResult> owner;
                /// <summary>
                /// The queue holds at most Count + 1 items, and only for the moment before a
                /// dequeue.
                /// </summary>
                private Queue<TSource> window;
                private IEnumerator<TSource> sourceEnumerator;

                public WindowIterator(int state) {
                    this.state = state;
                    initialThreadId = Environment.CurrentManagedThreadId;
                }

                void IDisposable.Dispose() {
                    if (state == -3 || state == 1) {
                        Cleanup();
                    }
                }

                bool IEnumerator.MoveNext() {
                    bool handled = false;
                    try {
                        switch (state) {
                            case 0:
                                state = -1;
                                // The queue is created per enumeration, so held-back items never
                                // carry over from one enumeration to the next.
                                window = new Queue<TSource>();
                                sourceEnumerator = owner.Source.GetEnumerator();
                                state = -3;
                                break;
                            case 1:
                                state = -3;
                                break;
                            // State 2 means the source is already finished and the held-back items
                            // are being drained.
                            case 2:
                                state = -1;
                                break;
                            default:
                                handled = true;
                                return false;
                        }

                        // The source is only read while it is open; once it is drained, this
                        // section is skipped.
                        if (state == -3) {
                            while (sourceEnumerator.MoveNext()) {
                                window.Enqueue(sourceEnumerator.Current);
                                // For example, with Count 2 and source a, b, c, d, e, the calls a,
                                // b, c each push the queue to 3 items, so they are yielded with
                                // null.
                                if (window.Count > owner.Count) {
                                    current = owner.ResultSelector(window.Dequeue(), null);
                                    state = 1;
                                    handled = true;
                                    return true;
                                }
                            }
                            // After the source ends, the loop falls through with the last Count
                            // items, or fewer if the source was short, still in the queue.
                            Cleanup();
                            sourceEnumerator = null;
                        }

                        if (window.Count > 0) {
                            TSource item = window.Dequeue();
                            // Continuing the example, d is yielded with 1 and e with 0, since
                            // window.Count is read after the dequeue.
                            current = owner.ResultSelector(item, window.Count);
                            // Dispose ignores state 2 because the source was already disposed by
                            // Cleanup.
                            state = 2;
                            handled = true;
                            return true;
                        }

                        handled = true;
                        return false;
                    }
                    finally {
                        if (!handled) {
                            ((IDisposable)this).Dispose();
                        }
                    }
                }

                private void Cleanup() {
                    state = -1;
                    if (sourceEnumerator != null) {
                        sourceEnumerator.Dispose();
                    }
                }

                TResult IEnumerator<TResult>.Current {
                    get {
                        return current;
                    }
                }

                void IEnumerator.Reset() {
                    throw new NotSupportedException();
                }

                object IEnumerator.Current {
                    get {
                        return current;
                    }
                }

                IEnumerator<TResult> IEnumerable<TResult>.GetEnumerator() {
                    WindowIterator iterator;
                    if (state == -2 && initialThreadId == Environment.CurrentManagedThreadId) {
                        state = 0;
                        iterator = this;
                    }
                    else {
                        iterator = new WindowIterator(0);
                        iterator.owner = owner;
                    }
                    return iterator;
                }

                IEnumerator IEnumerable.GetEnumerator() {
                    return ((IEnumerable<TResult>)this).GetEnumerator();
                }
            }
        }

        /// <summary>
        /// Yields the source items whose key has not appeared before, keeping the first item for
        /// each key and the source order.
        /// </summary>
        private sealed class DistinctByQuery<TSource, TKey> {
            /// <summary>
            /// If comparer is null, HashSet falls back to the default equality comparer for TKey.
            /// </summary>
            public IEqualityComparer<TKey> comparer;
            public IEnumerable<TSource> source;
            public Func<TSource, TKey> keySelector;

            internal IEnumerable<TSource> Enumerate() {
                return new DistinctIterator(-2) { owner = this };
            }

            private sealed class DistinctIterator : IEnumerable<TSource>, IEnumerator<TSource> {
                private int state;
                private TSource current;
                private int initialThreadId;
                public DistinctByQuery<TSource, TKey> owner;
                /// <summary>
                /// The set of keys seen so far grows with each distinct key and is created anew for
                /// each enumeration.
                /// </summary>
                private HashSet<TKey> seen;
                private IEnumerator<TSource> sourceEnumerator;

                public DistinctIterator(int state) {
                    this.state = state;
                    initialThreadId = Environment.CurrentManagedThreadId;
                }

                void IDisposable.Dispose() {
                    if (state == -3 || state == 1) {
                        Cleanup();
                    }
                }

                bool IEnumerator.MoveNext() {
                    bool handled = false;
                    try {
                        switch (state) {
                            case 0:
                                state = -1;
                                // The set is built on the first MoveNext, so keys from an earlier
                                // enumeration are never reused.
                                seen = new HashSet<TKey>(owner.comparer);
                                sourceEnumerator = owner.source.GetEnumerator();
                                state = -3;
                                break;
                            case 1:
                                state = -3;
                                break;
                            default:
                                handled = true;
                                return false;
                        }

                        while (sourceEnumerator.MoveNext()) {
                            TSource item = sourceEnumerator.Current;
                            // keySelector runs once per source item. For example, keying "a",
                            // "bb", "c" by length yields "a" and "bb", and "c" is skipped because
                            // its key 1 is already in the set.
                            if (seen.Add(owner.keySelector(item))) {
                                current = item;
                                state = 1;
                                handled = true;
                                return true;
                            }
                        }

                        // Once the source is exhausted, it is disposed and the state set to -1, so
                        // later calls return false.
                        Cleanup();
                        sourceEnumerator = null;
                        handled = true;
                        return false;
                    }
                    finally {
                        if (!handled) {
                            ((IDisposable)this).Dispose();
                        }
                    }
                }

                private void Cleanup() {
                    state = -1;
                    if (sourceEnumerator != null) {
                        sourceEnumerator.Dispose();
                    }
                }

                TSource IEnumerator<TSource>.Current {
                    get {
                        return current;
                    }
                }

                void IEnumerator.Reset() {
                    throw new NotSupportedException();
                }

                object IEnumerator.Current {
                    get {
                        return current;
                    }
                }

                IEnumerator<TSource> IEnumerable<TSource>.GetEnumerator() {
                    DistinctIterator iterator;
                    // As with the other iterators, the first call on the creating thread reuses
                    // this object, and any other call gets a fresh copy.
                    if (state == -2 && initialThreadId == Environment.CurrentManagedThreadId) {
                        state = 0;
                        iterator = this;
                    }
                    else {
                        iterator = new DistinctIterator(0);
                        iterator.owner = owner;
                    }
                    return iterator;
                }

                IEnumerator IEnumerable.GetEnumerator() {
                    return ((IEnumerable<TSource>)this).GetEnumerator();
                }
            }
        }

        /// <summary>
        /// Compares a run of items, in order, with the sequence that QueryHelpers.TakeLast gives
        /// for sequence and a count.
        /// </summary>
        private sealed class StartsWithChecker<T> {
            public IEnumerable<T> sequence;
            public IEqualityComparer<T> comparer;

            /// <summary>
            /// Returns true when each item equals the element at the same position in that
            /// sequence. It returns false as soon as a pair differs or the sequence runs out before
            /// items does. Items shorter than the sequence, including an empty items, still give
            /// true.
            /// </summary>
            internal bool MatchesPrefix(IEnumerable<T> items, int count) {
                PrefixPredicate<T> predicate = new PrefixPredicate<T>();
                predicate.owner = this;
                predicate.enumerator = QueryHelpers.TakeLast<T>(sequence, count).GetEnumerator();
                try {
                    // All stops at the first false, so the remaining elements of the compared
                    // sequence are never pulled.
                    return items.All(new Func<T, bool>(predicate.MatchesNext));
                }
                finally {
                    // The enumerator is disposed here even when the comparer or the enumeration
                    // throws.
                    if (predicate.enumerator != null) {
                        predicate.enumerator.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Carries the enumerator between calls, so each call to MatchesNext consumes one element
        /// and the call order decides which elements are compared.
        /// </summary>
        private sealed class PrefixPredicate<T> {
            public IEnumerator<T> enumerator;
            public StartsWithChecker<T> owner;

            /// <summary>
            /// MoveNext runs first, so Current is only read when an element exists, and an
            /// exhausted sequence counts as a mismatch.
            /// </summary>
            internal bool MatchesNext(T item) {
                return enumerator.MoveNext() && owner.comparer.Equals(enumerator.Current, item);
            }
        }
    }
}
