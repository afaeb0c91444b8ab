/*
 * Produces every combination of one item from each of five sequences and passes each combination
 * to Selector. The sequence in Fifth drives the outermost loop, and First2, Second, Third and
 * Fourth are nested inside it in that order. ZipEnumerator is a hand-written state machine that
 * acts as both enumerable and enumerator. MoveNext prepares the four inner sources once through
 * Memoizer.Memoize, walks five nested loops, suspends after each result and resumes at the
 * innermost loop on the next call. The shared state field records which enumerators and
 * disposables are live, so Dispose releases just those, innermost first. For example, sources of
 * 2, 1, 1, 1 and 3 items give 6 results, and any empty source gives none.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace alleBex {
    internal static partial class QueryHelpers {
        private sealed partial class ZipSequence<T1, T2, T3, T4, T5, TResult> {
            /// <summary>
            /// Enumerated once, directly and without memoizing, as the outermost loop; its items
            /// become the first Selector argument.
            /// </summary>
            public IEnumerable<T1> Fifth;
            /// <summary>
            /// Passed through Memoizer.Memoize once and then enumerated again for every item of the
            /// outer loops, like Second, Third and Fourth.
            /// </summary>
            public IEnumerable<T2> First2;
            public IEnumerable<T3> Second;
            public IEnumerable<T4> Third;
            public IEnumerable<T5> Fourth;
            /// <summary>
            /// Called once per combination, with the arguments in loop order from outermost to
            /// innermost.
            /// </summary>
            public Func<T1, T2, T3, T4, T5, TResult> Selector;

            private sealed partial class ZipEnumerator : IEnumerable<TResult>, IEnumerable, IEnumerator<TResult>, IDisposable, IEnumerator {
                /// <summary>
                /// Zero means not started, and one particular value means suspended after a yield.
                /// Other values mark which resources are live and drive both MoveNext and Dispose.
                /// </summary>
                private int state;
                private TResult current;
                /// <summary>
                /// Lets GetEnumerator hand out this same object only to the thread that created it.
                /// </summary>
                private int initialThreadId;
                /// <summary>
                /// Holds the sources and Selector; a fresh enumerator made by GetEnumerator copies
                /// only this reference.
                /// </summary>
                public ZipSequence<T1, T2, T3, T4, T5, TResult> owner;
                /// <summary>
                /// The memoized inner sources are kept here because a new enumerator is taken from
                /// them on every pass of the enclosing loop.
                /// </summary>
                private IEnumerable<T2> secondItems;
                private IEnumerable<T3> thirdItems;
                private IEnumerable<T4> fourthItems;
                private IEnumerable<T5> fifthItems;
                /// <summary>
                /// Each holds whatever DisposableCaster.AsDisposable returned for the matching
                /// memoized source and is released with GestureTracker.Release when enumeration
                /// ends or is disposed.
                /// </summary>
                private IDisposable secondDisposable;
                private IDisposable thirdDisposable;
                private IDisposable fourthDisposable;
                private IDisposable fifthDisposable;
                /// <summary>
                /// Only firstEnumerator lives for the whole run. The other four are recreated each
                /// time their enclosing loop advances, and each is set to null after disposal so a
                /// later release skips it.
                /// </summary>
                private IEnumerator<T1> firstEnumerator;
                private IEnumerator<T2> secondEnumerator;
                private IEnumerator<T3> thirdEnumerator;
                private IEnumerator<T4> fourthEnumerator;
                private IEnumerator<T5> fifthEnumerator;
                /// <summary>
                /// These keep the outer loop items across suspended calls. The fifth item needs no
                /// field because Selector consumes it before the method returns.
                /// </summary>
                private T1 firstCurrent;
                private T2 secondCurrent;
                private T3 thirdCurrent;
                private T4 fourthCurrent;

                /// <summary>
                /// The caller chooses the starting state; GetEnumerator passes 0 so the new
                /// instance is ready for MoveNext.
                /// </summary>
                [System.Diagnostics.DebuggerHidden]
                public ZipEnumerator(int state) {
                    this.state = state;
                    initialThreadId = Environment.CurrentManagedThreadId;
                }

                /// <summary>
                /// The nested try/finally blocks mean that a return at any depth still runs every
                /// finally block outside it. A state deep in the loops therefore releases the inner
                /// enumerators first and then every outer resource.
                /// </summary>
                [System.Diagnostics.DebuggerHidden]
                void IDisposable.Dispose() {
                    int currentState = state;
                    // A test of the form (uint)(x - low) <= (uint)span holds exactly when low <= x
                    // <= low + span. With a low of 3 and a span of 2, a state of 1 becomes
                    // (uint)(-2), a huge value, and fails.
                    if ((uint)(currentState - ConstantTable.Get(90096)) <= (uint)ConstantTable.Get(90100) || currentState == ConstantTable.Get(90104)) {
                        try {
                            // Each level that fails its range test returns at once, but the
                            // finally blocks around it still release every resource acquired
                            // before it.
                            if ((uint)(currentState - ConstantTable.Get(90108)) > (uint)ConstantTable.Get(90112) && currentState != ConstantTable.Get(90116))
                                return;
                            try {
                                if ((uint)(currentState - ConstantTable.Get(90120)) > (uint)ConstantTable.Get(90124) && currentState != ConstantTable.Get(90128))
                                    return;
                                try {
                                    if ((uint)(currentState - ConstantTable.Get(90132)) > (uint)ConstantTable.Get(90136) && currentState != ConstantTable.Get(90140))
                                        return;
                                    try {
                                        if ((uint)(currentState - ConstantTable.Get(90144)) > (uint)ConstantTable.Get(90148) && currentState != ConstantTable.Get(90152))
                                            return;
                                        try {
                                            if ((uint)(currentState - ConstantTable.Get(90156)) > (uint)ConstantTable.Get(90160) && currentState != ConstantTable.Get(90164))
                                                return;
                                            try {
                                                if ((uint)(currentState - ConstantTable.Get(90168)) > (uint)ConstantTable.Get(90172) && currentState != ConstantTable.Get(90176))
                                                    return;
                                                try {
                                                    if ((uint)(currentState - ConstantTable.Get(90180)) > (uint)ConstantTable.Get(90184) && currentState != ConstantTable.Get(90188))
                                                        return;
                                                    try {
                                                        // Only the states recorded while the fifth
                                                        // enumerator is live reach its release.
                                                        if (currentState != ConstantTable.Get(90192) && currentState != ConstantTable.Get(90196))
                                                            return;
                                                        try { } finally {
                                                            DisposeFifthEnumerator();
                                                        }
                                                    } finally {
                                                        DisposeFourthEnumerator();
                                                    }
                                                } finally {
                                                    DisposeThirdEnumerator();
                                                }
                                            } finally {
                                                DisposeSecondEnumerator();
                                            }
                                        } finally {
                                            DisposeFirstEnumerator();
                                        }
                                    } finally {
                                        DisposeFifthDisposable();
                                    }
                                } finally {
                                    DisposeFourthDisposable();
                                }
                            } finally {
                                DisposeThirdDisposable();
                            }
                        } finally {
                            DisposeSecondDisposable();
                        }
                    }
                }
                /// <summary>
                /// The flag is set before every intended return, so the finally block disposes
                /// everything only when an exception escapes.
                /// </summary>
                bool IEnumerator.MoveNext() {
                    bool flag = false;
                    try {
                        int currentState = state;
                        ZipSequence<T1, T2, T3, T4, T5, TResult> sequence = owner;
                        bool resuming = false;
                        // A nonzero state other than the suspended one means the run has finished
                        // or was disposed, so the method just returns the table value without
                        // touching any source.
                        if (currentState != 0) {
                            if (currentState != ConstantTable.Get(90200)) {
                                flag = true;
                                return ConstantTable.Get(90204) != 0;
                            }
                            // Resuming skips both the setup and every outer Advance call, so the
                            // next step advances the fifth enumerator from where it stopped.
                            state = ConstantTable.Get(90256);
                            resuming = true;
                        } else {
                            // The state moves forward after each source is prepared, so a failure
                            // partway through lets Dispose release only what exists.
                            state = ConstantTable.Get(90208);
                            // The memoized sources are prepared once per run, before the outer
                            // sequence is even started, so they are set up even when Fifth is
                            // empty.
                            secondItems = Memoizer.Memoize<T2>(sequence.First2);
                            secondDisposable = DisposableCaster.AsDisposable(secondItems);
                            state = ConstantTable.Get(90212);
                            thirdItems = Memoizer.Memoize<T3>(sequence.Second);
                            thirdDisposable = DisposableCaster.AsDisposable(thirdItems);
                            state = ConstantTable.Get(90216);
                            fourthItems = Memoizer.Memoize<T4>(sequence.Third);
                            fourthDisposable = DisposableCaster.AsDisposable(fourthItems);
                            state = ConstantTable.Get(90220);
                            fifthItems = Memoizer.Memoize<T5>(sequence.Fourth);
                            fifthDisposable = DisposableCaster.AsDisposable(fifthItems);
                            state = ConstantTable.Get(90224);
                            firstEnumerator = sequence.Fifth.GetEnumerator();
                            state = ConstantTable.Get(90228);
                        }
                        // The short-circuit on resuming means the outer enumerators are not
                        // advanced again after a yield, so the saved current items stay valid.
                        while (resuming || InstanceHolder0193.Advance(firstEnumerator)) {
                            // When resuming, the enumerators stored in the fields are reused
                            // instead of being replaced with new ones.
                            if (!resuming) {
                                firstCurrent = firstEnumerator.Current;
                                secondEnumerator = secondItems.GetEnumerator();
                                state = ConstantTable.Get(90232);
                            }
                            while (resuming || InstanceHolder0193.Advance(secondEnumerator)) {
                                if (!resuming) {
                                    secondCurrent = secondEnumerator.Current;
                                    thirdEnumerator = thirdItems.GetEnumerator();
                                    state = ConstantTable.Get(90236);
                                }
                                while (resuming || InstanceHolder0193.Advance(thirdEnumerator)) {
                                    if (!resuming) {
                                        thirdCurrent = thirdEnumerator.Current;
                                        fourthEnumerator = fourthItems.GetEnumerator();
                                        state = ConstantTable.Get(90240);
                                    }
                                    while (resuming || InstanceHolder0193.Advance(fourthEnumerator)) {
                                        if (!resuming) {
                                            fourthCurrent = fourthEnumerator.Current;
                                            fifthEnumerator = fifthItems.GetEnumerator();
                                            state = ConstantTable.Get(90244);
                                        }
                                        // Cleared here, before the first Advance, so every later
                                        // loop test advances normally.
                                        resuming = false;
                                        // Each successful advance yields exactly one result, and
                                        // the state is recorded as suspended before returning.
                                        if (InstanceHolder0193.Advance(fifthEnumerator)) {
                                            T5 fifthCurrent = fifthEnumerator.Current;
                                            current = sequence.Selector(firstCurrent, secondCurrent, thirdCurrent, fourthCurrent, fifthCurrent);
                                            state = ConstantTable.Get(90248);
                                            flag = true;
                                            return ConstantTable.Get(90252) != 0;
                                        }
                                        // When the fifth source is exhausted, its enumerator is
                                        // released and the fourth loop advances. A new fifth
                                        // enumerator then replays the memoized items from the
                                        // start.
                                        DisposeFifthEnumerator();
                                        fifthEnumerator = null;
                                        fourthCurrent = default(T4);
                                    }
                                    DisposeFourthEnumerator();
                                    fourthEnumerator = null;
                                    thirdCurrent = default(T3);
                                }
                                DisposeThirdEnumerator();
                                thirdEnumerator = null;
                                secondCurrent = default(T2);
                            }
                            DisposeSecondEnumerator();
                            secondEnumerator = null;
                            firstCurrent = default(T1);
                        }
                        // Reached only after every outer item is used. Everything is released in
                        // the same order Dispose would use: the first enumerator, then the
                        // disposables from fifth back to second.
                        DisposeFirstEnumerator();
                        firstEnumerator = null;
                        DisposeFifthDisposable();
                        // Each released disposable field is replaced with
                        // DisposableHolder.Disposable, so a later release goes to that object
                        // instead of one already released.
                        fifthDisposable = DisposableHolder.Disposable;
                        DisposeFourthDisposable();
                        fourthDisposable = DisposableHolder.Disposable;
                        DisposeThirdDisposable();
                        thirdDisposable = DisposableHolder.Disposable;
                        DisposeSecondDisposable();
                        secondDisposable = DisposableHolder.Disposable;
                        flag = true;
                        return ConstantTable.Get(90260) != 0;
                    } finally {
                        // Cleans up after an exception thrown by a source, Memoizer, or Selector.
                        if (!flag)
                            ((IDisposable)this).Dispose();
                    }
                }
                /// <summary>
                /// These helpers set the state before releasing, so the state no longer marks the
                /// resource as live while the release runs.
                /// </summary>
                private void DisposeSecondDisposable() {
                    state = ConstantTable.Get(90264);
                    if (secondDisposable != null)
                        GestureTracker.Release(secondDisposable);
                }
                private void DisposeThirdDisposable() {
                    state = ConstantTable.Get(90268);
                    if (thirdDisposable != null)
                        GestureTracker.Release(thirdDisposable);
                }
                private void DisposeFourthDisposable() {
                    state = ConstantTable.Get(90272);
                    if (fourthDisposable != null)
                        GestureTracker.Release(fourthDisposable);
                }
                private void DisposeFifthDisposable() {
                    state = ConstantTable.Get(90276);
                    if (fifthDisposable != null)
                        GestureTracker.Release(fifthDisposable);
                }
                /// <summary>
                /// The outer enumerator is released through GestureTracker.Release, while the four
                /// inner enumerators call Dispose directly.
                /// </summary>
                private void DisposeFirstEnumerator() {
                    state = ConstantTable.Get(90280);
                    if (firstEnumerator != null)
                        GestureTracker.Release(firstEnumerator);
                }
                /// <summary>
                /// Each of these fixed negative states lies outside the ranges tested in Dispose,
                /// so the resource is not released again from there.
                /// </summary>
                private void DisposeSecondEnumerator() {
                    state = -7;
                    if (secondEnumerator != null)
                        secondEnumerator.Dispose();
                }
                private void DisposeThirdEnumerator() {
                    state = -8;
                    if (thirdEnumerator != null)
                        thirdEnumerator.Dispose();
                }
                private void DisposeFourthEnumerator() {
                    state = -9;
                    if (fourthEnumerator != null)
                        fourthEnumerator.Dispose();
                }
                private void DisposeFifthEnumerator() {
                    state = -10;
                    if (fifthEnumerator != null)
                        fifthEnumerator.Dispose();
                }
                /// <summary>
                /// Returns the last Selector result; before the first successful MoveNext it is the
                /// default of TResult.
                /// </summary>
                TResult IEnumerator<TResult>.Current {
                    [System.Diagnostics.DebuggerHidden]
                    get { return current; }
                }
                object IEnumerator.Current {
                    [System.Diagnostics.DebuggerHidden]
                    get { return current; }
                }
                /// <summary>
                /// Restarting is not possible; calling GetEnumerator again gives a fresh pass
                /// instead.
                /// </summary>
                [System.Diagnostics.DebuggerHidden]
                void IEnumerator.Reset() {
                    throw new NotSupportedException();
                }
                /// <summary>
                /// Enumerating this object more than once still works, because each extra call gets
                /// its own state machine.
                /// </summary>
                [System.Diagnostics.DebuggerHidden]
                IEnumerator<TResult> IEnumerable<TResult>.GetEnumerator() {
                    ZipEnumerator iterator;
                    // The object is reused only once, from its creating thread, and only while it
                    // is still in state -2. Setting the state to 0 makes a second call fail this
                    // test.
                    if (state == -2 && initialThreadId == Environment.CurrentManagedThreadId) {
                        state = 0;
                        iterator = this;
                    } else {
                        // A new instance starts at state 0 and shares only owner, so it memoizes
                        // the sources again and enumerates Fifth again.
                        iterator = new ZipEnumerator(0) { owner = owner };
                    }
                    return iterator;
                }
                [System.Diagnostics.DebuggerHidden]
                IEnumerator IEnumerable.GetEnumerator() {
                    return ((IEnumerable<TResult>)this).GetEnumerator();
                }
            }
        }
    }
}
