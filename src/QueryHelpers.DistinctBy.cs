/*
 * Provides private helpers for QueryHelpers. Two adapters let two- and three-argument delegates be
 * called through a four-argument Invoke. A lookup builds an exception naming the first argument
 * whose enumerator is EnumeratorHolder.DefaultEnumerator. Two iterators, each acting as its own
 * sequence and enumerator, read their owner's fields on the first MoveNext. DistinctByQuery2
 * returns Items elements whose keys are absent from Source's keys. SkipTakeQuery walks Source
 * against SkipCount and SkipCount + TakeCount. Each iterator hands its enumerator to
 * GestureTracker.Call when the source ends, on Dispose in matching states, or when MoveNext exits
 * by an exception.
 */
namespace alleBex
{
    internal static partial class QueryHelpers
    {
        #region Generic Lambda Support Classes

        /// <summary>
        /// Lets a two-argument Func be called through a four-argument Invoke; the third and fourth
        /// arguments are accepted and ignored.
        /// </summary>
        private sealed class TwoArgAdapter<T1, T2, TResult>
        {
            /// <summary>
            /// Must be set before Invoke is called; a null Handler makes Invoke throw
            /// NullReferenceException.
            /// </summary>
            public System.Func<T1, T2, TResult> Handler;

            internal TResult Invoke(T1 arg1, T2 arg2, object arg3, object arg4)
            {
                return Handler.Invoke(arg1, arg2);
            }
        }

        /// <summary>
        /// Same pattern for a three-argument Func: Invoke drops only its fourth argument.
        /// </summary>
        private sealed class ThreeArgAdapter<T1, T2, T3, TResult>
        {
            public System.Func<T1, T2, T3, TResult> Handler;

            internal TResult Invoke(T1 arg1, T2 arg2, T3 arg3, object arg4)
            {
                return Handler.Invoke(arg1, arg2, arg3);
            }
        }

        /// <summary>
        /// Static fields belong to each closed generic type, so every combination of type arguments
        /// keeps its own CachedPredicate and Instance, although the members shown never use those
        /// type parameters.
        /// </summary>
        [System.Serializable]
        private sealed class FirstEnumeratorCache<T1, T2, T3, T4, TResult>
        {
            public static System.Func<System.Collections.Generic.KeyValuePair<int, System.Collections.IEnumerator>, bool> CachedPredicate;
            public static ErrorFactory<System.Collections.IEnumerator, System.Exception> CachedFactory;
            public static readonly FirstEnumeratorCache<T1, T2, T3, T4, TResult> Instance = new FirstEnumeratorCache<T1, T2, T3, T4, TResult>();

            /// <summary>
            /// Finds the first enumerator in the array that is reference-equal to
            /// EnumeratorHolder.DefaultEnumerator and builds an exception from the matching entry
            /// of QueryHelpers.ArgumentNames. If none matches, Enumerable.First throws
            /// InvalidOperationException instead, so the method expects at least one argument to
            /// hold that default enumerator.
            /// </summary>
            internal System.Exception CreateNoMatchException(System.Collections.IEnumerator[] enumerators)
            {
                System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<int, System.Collections.IEnumerator>> indexed = QueryHelpers.Index<System.Collections.IEnumerator>(enumerators);
                // The predicate delegate is created once, bound to the shared Instance, and stored
                // in CachedPredicate so later calls reuse it instead of allocating again.
                System.Func<System.Collections.Generic.KeyValuePair<int, System.Collections.IEnumerator>, bool> predicate = CachedPredicate;
                if (predicate == null)
                {
                    predicate = new System.Func<System.Collections.Generic.KeyValuePair<int, System.Collections.IEnumerator>, bool>(Instance.MatchesDefaultEnumerator);
                    CachedPredicate = predicate;
                }

                System.Collections.Generic.KeyValuePair<int, System.Collections.IEnumerator> match = System.Linq.Enumerable.First(indexed, predicate);
                // PairKeyAccessor reads an int from the matched pair, and that int is used
                // directly as an index into QueryHelpers.ArgumentNames, so it must lie within that
                // array's bounds.
                int argumentIndex = PairKeyAccessor.Invoke(ref match);
                return StaticHolder092.Invoke(SentinelHolder058.Invoke(QueryHelpers.ArgumentNames[argumentIndex], ParameterIds.Get(242355)));
            }

            /// <summary>
            /// Compares by reference, not by Equals, so only the DefaultEnumerator object itself
            /// matches, never another enumerator over the same data.
            /// </summary>
            internal bool MatchesDefaultEnumerator(System.Collections.Generic.KeyValuePair<int, System.Collections.IEnumerator> pair)
            {
                return ReferenceEquals(SingletonHolder0074.Invoke(ref pair), EnumeratorHolder.DefaultEnumerator);
            }
        }

        [System.Serializable]
        private sealed class FuncInvoker<T>
        {
            public static System.Func<System.Func<T>, T> Invoker;
            public static readonly FuncInvoker<T> Instance = new FuncInvoker<T>();

            /// <summary>
            /// Simply runs the given delegate and returns its result; a null func throws
            /// NullReferenceException.
            /// </summary>
            internal T Invoke(System.Func<T> func)
            {
                return func.Invoke();
            }
        }

        /// <summary>
        /// Holds the inputs for one query: keys taken from Source form the exclusion set, and Items
        /// supplies the candidates. GetDistinctValues returns a lazy sequence, so nothing is read
        /// until the first MoveNext.
        /// </summary>
        private sealed class DistinctByQuery2<TSource, TKey>
        {
            public System.Collections.Generic.IEnumerable<TSource> Source;
            /// <summary>
            /// Called once per Source element while the set is built and once per Items element
            /// during iteration, so any side effects in it run for both sequences.
            /// </summary>
            public System.Func<TSource, TKey> KeySelector;
            /// <summary>
            /// Used for both the set lookups and the set additions; a null comparer makes HashSet
            /// fall back to EqualityComparer&lt;TKey&gt;.Default.
            /// </summary>
            public System.Collections.Generic.IEqualityComparer<TKey> Comparer;
            public System.Collections.Generic.IEnumerable<TSource> Items;

            internal System.Collections.Generic.IEnumerable<TSource> GetDistinctValues()
            {
                // The iterator gets the state value from ConstantTable.Get(79388) and a reference
                // back to this owner; because fields are read only on the first MoveNext, changing
                // them before enumeration starts changes the result.
                return new DistinctByQuery2<TSource, TKey>.DistinctIterator(ConstantTable.Get(79388))
                {
                    Owner = this
                };
            }

            /// <summary>
            /// Acts as both the sequence and its own enumerator; the state field selects which part
            /// of MoveNext runs on each call.
            /// </summary>
            private sealed class DistinctIterator
             : System.Collections.Generic.IEnumerable<TSource>, System.Collections.IEnumerable, System.Collections.Generic.IEnumerator<TSource>, System.IDisposable, System.Collections.IEnumerator
            {
                private int state;
                private TSource current;
                /// <summary>
                /// Captured from Holder15.Invoke at construction and compared again in
                /// GetEnumerator to decide whether this instance may be handed out again.
                /// </summary>
                private int threadId;
                public DistinctByQuery2<TSource, TKey> Owner;
                /// <summary>
                /// Starts as the distinct keys of Source and grows when MoveNext resumes in the
                /// adding state, so that path stops a later Items element with an equal key from
                /// being returned.
                /// </summary>
                private System.Collections.Generic.HashSet<TKey> seenKeys;
                private System.Collections.Generic.IEnumerator<TSource> enumerator;
                /// <summary>
                /// Key of the last returned item, held until the next MoveNext adds it to seenKeys,
                /// then reset to default so the reference is dropped.
                /// </summary>
                private TKey currentKey;

                [System.Diagnostics.DebuggerHidden]
                public DistinctIterator(int state)
                {
                    this.state = state;
                    threadId = Holder15.Invoke();
                }

                [System.Diagnostics.DebuggerHidden]
                void System.IDisposable.Dispose()
                {
                    // The enumerator goes to DisposeEnumerator only when state equals one of the
                    // two ConstantTable values; in any other state Dispose does nothing.
                    int currentState = state;
                    if (currentState == ConstantTable.Get(91548) || currentState == ConstantTable.Get(91552))
                    {
                        try
                        {
                        }
                        finally
                        {
                            DisposeEnumerator();
                        }
                    }
                }

                bool System.Collections.IEnumerator.MoveNext()
                {
                    bool handled = false;
                    try
                    {
                        DistinctByQuery2<TSource, TKey> owner = Owner;
                        // State 0 is the first call: all of Source is enumerated into the set
                        // before Items is opened, so an exception from Source or KeySelector
                        // surfaces here and Items is never opened. Example: Source keys 1, 1, 2
                        // give the set {1, 2}.
                        if (state == 0)
                        {
                            state = ConstantTable.Get(91564);
                            System.Collections.Generic.IEnumerable<TKey> keys = System.Linq.Enumerable.Select(owner.Source, owner.KeySelector);
                            seenKeys = new System.Collections.Generic.HashSet<TKey>(keys, owner.Comparer);
                            enumerator = owner.Items.GetEnumerator();
                            state = ConstantTable.Get(91568);
                        }
                        else if (state == ConstantTable.Get(91556))
                        {
                            // Adds the key of the item returned last time, so a later item with an
                            // equal key is skipped. Example: Items keys 3, 3, 1 against the set
                            // {1, 2} return only the first item with key 3.
                            state = ConstantTable.Get(91580);
                            seenKeys.Add(currentKey);
                            currentKey = default(TKey);
                        }
                        else
                        {
                            // Any other state returns the table value at once without touching the
                            // enumerator.
                            handled = true;
                            return ConstantTable.Get(91560) != 0;
                        }

                        // The loop runs while InstanceHolder0193.Call(enumerator) returns true;
                        // items whose key is already in seenKeys are passed over without leaving
                        // the loop.
                        while (InstanceHolder0193.Call(enumerator))
                        {
                            TSource item = enumerator.Current;
                            currentKey = owner.KeySelector.Invoke(item);
                            if (seenKeys.Contains(currentKey))
                            {
                                continue;
                            }

                            // The item is exposed through current, while its key stays in
                            // currentKey until MoveNext resumes.
                            current = item;
                            state = ConstantTable.Get(91572);
                            handled = true;
                            return ConstantTable.Get(91576) != 0;
                        }

                        // After the loop ends, the enumerator is released and the field cleared,
                        // so a later DisposeEnumerator call finds null and does not pass it on
                        // again.
                        DisposeEnumerator();
                        enumerator = null;
                        handled = true;
                        return ConstantTable.Get(91584) != 0;
                    }
                    finally
                    {
                        // handled is set before every normal return, so this runs only when an
                        // exception escapes, letting Dispose release the enumerator if the state
                        // allows.
                        if (!handled)
                        {
                            ((System.IDisposable)this).Dispose();
                        }
                    }
                }

                private void DisposeEnumerator()
                {
                    // The state is changed before the enumerator is handed on; the null check
                    // covers a call made before the first MoveNext opened it.
                    state = ConstantTable.Get(91588);
                    if (enumerator != null)
                    {
                        GestureTracker.Call(enumerator);
                    }
                }

                TSource System.Collections.Generic.IEnumerator<TSource>.Current
                {
                    [System.Diagnostics.DebuggerHidden]
                    get
                    {
                        return current;
                    }
                }

                [System.Diagnostics.DebuggerHidden]
                void System.Collections.IEnumerator.Reset()
                {
                    // Always throws the exception built by SingletonHolder1033.Invoke; a new pass
                    // must come through GetEnumerator instead.
                    throw SingletonHolder1033.Invoke();
                }

                object System.Collections.IEnumerator.Current
                {
                    [System.Diagnostics.DebuggerHidden]
                    get
                    {
                        return current;
                    }
                }

                [System.Diagnostics.DebuggerHidden]
                System.Collections.Generic.IEnumerator<TSource> System.Collections.Generic.IEnumerable<TSource>.GetEnumerator()
                {
                    DistinctIterator iterator;
                    // This object is reused only when state equals ConstantTable.Get(91592) and
                    // the Holder15 value matches the one captured; any other request gets a fresh
                    // iterator sharing the Owner, so separate enumerations keep separate seenKeys.
                    if (state == ConstantTable.Get(91592) && threadId == Holder15.Invoke())
                    {
                        state = ConstantTable.Get(91596);
                        iterator = this;
                    }
                    else
                    {
                        iterator = new DistinctIterator(ConstantTable.Get(91600));
                        iterator.Owner = Owner;
                    }

                    return iterator;
                }

                [System.Diagnostics.DebuggerHidden]
                System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
                {
                    return ((System.Collections.Generic.IEnumerable<TSource>)this).GetEnumerator();
                }
            }
        }

        private sealed partial class SkipTakeQuery<TSource>
        {
            /// <summary>
            /// SkipCount bounds the leading run of returned elements, and SkipCount + TakeCount
            /// bounds the run that is passed over.
            /// </summary>
            public int SkipCount;
            public int TakeCount;
            public System.Collections.Generic.IEnumerable<TSource> Source;

            internal System.Collections.Generic.IEnumerable<TSource> Slice()
            {
                // As with GetDistinctValues, the owner's fields are read only on the first
                // MoveNext.
                return new SkipTakeQuery<TSource>.SkipTakeIterator(ConstantTable.Get(79392))
                {
                    Owner = this
                };
            }

            private sealed partial class SkipTakeIterator : System.Collections.Generic.IEnumerable<TSource>, System.Collections.IEnumerable, System.Collections.Generic.IEnumerator<TSource>, System.IDisposable, System.Collections.IEnumerator
            {
                private int state;
                private TSource current;
                private int initialThreadId;
                public SkipTakeQuery<TSource> Owner;
                /// <summary>
                /// Position counter: it starts from ConstantTable.Get(91624), is raised by a table
                /// value per element, and is compared against SkipCount and end.
                /// </summary>
                private int index;
                private int end;
                private System.Collections.Generic.IEnumerator<TSource> enumerator;

                [System.Diagnostics.DebuggerHidden]
                public SkipTakeIterator(int state)
                {
                    this.state = state;
                    initialThreadId = Holder15.Invoke();
                }

                [System.Diagnostics.DebuggerHidden]
                void System.IDisposable.Dispose()
                {
                    int currentState = state;
                    // offset turns the check into a range test: Dispose releases the enumerator
                    // when state equals ConstantTable.Get(91604) or lies from
                    // ConstantTable.Get(91608) through that value plus ConstantTable.Get(91612).
                    int offset = currentState - ConstantTable.Get(91608);
                    if (currentState == ConstantTable.Get(91604) || (offset >= 0 && offset <= ConstantTable.Get(91612)))
                    {
                        try
                        {
                        }
                        finally
                        {
                            DisposeEnumerator();
                        }
                    }
                }

                bool System.Collections.IEnumerator.MoveNext()
                {
                    bool handled = false;
                    try
                    {
                        SkipTakeQuery<TSource> owner = Owner;
                        bool inLeadingPart;
                        switch (state)
                        {
                        case 0:
                            state = ConstantTable.Get(91620);
                            index = ConstantTable.Get(91624);
                            // end is fixed here from the owner; for example SkipCount 2 and
                            // TakeCount 3 give end 5, and later changes to the owner do not affect
                            // this enumeration.
                            end = owner.SkipCount + owner.TakeCount;
                            enumerator = owner.Source.GetEnumerator();
                            state = ConstantTable.Get(91628);
                            inLeadingPart = true;
                            break;
                        // State 1 resumes in the leading part and state 2 in the trailing part;
                        // any other state returns at once.
                        case 1:
                            state = ConstantTable.Get(91640);
                            inLeadingPart = true;
                            break;
                        case 2:
                            state = ConstantTable.Get(91660);
                            inLeadingPart = false;
                            break;
                        default:
                            handled = true;
                            return ConstantTable.Get(91616) != 0;
                        }

                        if (inLeadingPart)
                        {
                            // An element is returned here only while the raised index is still
                            // below SkipCount; once it is not, that element is not returned and
                            // control falls into the loop below.
                            if (InstanceHolder0193.Call(enumerator))
                            {
                                index = index + ConstantTable.Get(91644);
                                if (index < owner.SkipCount)
                                {
                                    current = enumerator.Current;
                                    state = ConstantTable.Get(91632);
                                    handled = true;
                                    return ConstantTable.Get(91636) != 0;
                                }
                            }

                            // Passes over elements without returning them, raising index each
                            // time, until index reaches end or InstanceHolder0193.Call returns
                            // false; the body runs once before the first check.
                            do
                            {
                                index = index + ConstantTable.Get(91648);
                            }
                            while (index < end && InstanceHolder0193.Call(enumerator));
                        }

                        // Each further element is returned one per call; resuming in state 2 comes
                        // straight here and skips the leading checks.
                        if (InstanceHolder0193.Call(enumerator))
                        {
                            current = enumerator.Current;
                            state = ConstantTable.Get(91652);
                            handled = true;
                            return ConstantTable.Get(91656) != 0;
                        }

                        bool result = ConstantTable.Get(91664) != 0;
                        // When the source ends, the enumerator is released before returning, but
                        // the field keeps its reference.
                        DisposeEnumerator();
                        handled = true;
                        return result;
                    }
                    finally
                    {
                        // Runs only when an exception escapes MoveNext, since every normal return
                        // sets handled first.
                        if (!handled)
                        {
                            ((System.IDisposable)this).Dispose();
                        }
                    }
                }

                private void DisposeEnumerator()
                {
                    state = ConstantTable.Get(91668);
                    if (enumerator != null)
                    {
                        GestureTracker.Call(enumerator);
                    }
                }

                TSource System.Collections.Generic.IEnumerator<TSource>.Current
                {
                    [System.Diagnostics.DebuggerHidden]
                    get
                    {
                        return current;
                    }
                }

                [System.Diagnostics.DebuggerHidden]
                void System.Collections.IEnumerator.Reset()
                {
                    // Always throws, so the only way to restart is a new enumeration.
                    throw SingletonHolder1033.Invoke();
                }

                object System.Collections.IEnumerator.Current
                {
                    [System.Diagnostics.DebuggerHidden]
                    get
                    {
                        return current;
                    }
                }
            }
        }

        #endregion
    }
}
