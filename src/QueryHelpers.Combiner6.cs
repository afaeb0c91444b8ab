/*
 * Produces every combination of one item from each of six sequences, with the sixth sequence
 * varying fastest, and passes each combination to a six-argument selector to form the results.
 * Combiner6 holds the sources and the selector. CombinerEnumerator is a hand-written iterator that
 * serves as both the enumerable and its enumerator, and it reads those inputs through its owner
 * field. On the first MoveNext the second to sixth sources are wrapped once and the first source
 * is opened; six nested loops then open a fresh enumerator on each inner wrapped source for every
 * item of the level above it. The chosen items and all open enumerators live in fields, so the
 * walk can stop after one result and continue on the next call.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace alleBex
{
    internal static partial class QueryHelpers
    {
        private sealed partial class Combiner6<T1, T2, T3, T4, T5, T6, TResult>
        {
            /// <summary>
            /// Opened once per run, directly and without a wrapper.
            /// </summary>
            public IEnumerable<T1> FirstSource;
            /// <summary>
            /// Read once at the start of a run and wrapped with SequenceCaster.Memoize; the
            /// wrapper's GetEnumerator is then called once per item of the first source.
            /// </summary>
            public IEnumerable<T2> SecondSource;
            public IEnumerable<T3> ThirdSource;
            public IEnumerable<T4> FourthSource;
            public IEnumerable<T5> FifthSource;
            /// <summary>
            /// Its wrapper is opened once per combination of the five earlier items, so with
            /// lengths 2, 3, 1, 1 and 1 it is opened 6 times.
            /// </summary>
            public IEnumerable<T6> SixthSource;
            /// <summary>
            /// Called once per emitted combination, with arguments in source order; an exception
            /// from it ends the run through the finally block in MoveNext, which disposes
            /// everything.
            /// </summary>
            public Func<T1, T2, T3, T4, T5, T6, TResult> Selector;

            private sealed partial class CombinerEnumerator : IEnumerable<TResult>, IEnumerable, IEnumerator<TResult>, IDisposable, IEnumerator
            {
                /// <summary>
                /// Zero triggers setup on the next MoveNext, GetEnumerator checks for -2 to reuse
                /// this instance, and Dispose sets -1; the other values are read from ConstantTable
                /// and mark steps of setup, suspension and release.
                /// </summary>
                private int state;
                private TResult current;
                /// <summary>
                /// GetEnumerator hands out this same object only when called on the thread recorded
                /// here.
                /// </summary>
                private int initialThreadId;
                /// <summary>
                /// Supplies the sources and selector; a fresh enumerator made by GetEnumerator gets
                /// the same owner, so every enumeration of one query uses the same inputs.
                /// </summary>
                public Combiner6<T1, T2, T3, T4, T5, T6, TResult> owner;
                /// <summary>
                /// Wrapped sources are kept for the whole run, so replacing a source field on the
                /// owner after the first MoveNext does not change a run already under way.
                /// </summary>
                private IEnumerable<T2> secondSource;
                private IEnumerable<T3> thirdSource;
                private IEnumerable<T4> fourthSource;
                private IEnumerable<T5> fifthSource;
                private IEnumerable<T6> sixthSource;
                /// <summary>
                /// These hold the disposable forms of the wrapped second to sixth sources, in that
                /// order, so firstSubscription belongs to the second source; they are released
                /// last, from fifth back to first.
                /// </summary>
                private IDisposable firstSubscription;
                private IDisposable secondSubscription;
                private IDisposable thirdSubscription;
                private IDisposable fourthSubscription;
                private IDisposable fifthSubscription;
                /// <summary>
                /// There is one open enumerator per level; a field is null when that level has none
                /// open, and the dispose helpers check for that before releasing.
                /// </summary>
                private IEnumerator<T1> firstEnumerator;
                private IEnumerator<T2> secondEnumerator;
                private IEnumerator<T3> thirdEnumerator;
                private IEnumerator<T4> fourthEnumerator;
                private IEnumerator<T5> fifthEnumerator;
                private IEnumerator<T6> sixthEnumerator;
                /// <summary>
                /// The items chosen at the first five levels are kept across calls because the
                /// selector needs them again when the sixth level yields its next item; the sixth
                /// item is only a local.
                /// </summary>
                private T1 firstItem;
                private T2 secondItem;
                private T3 thirdItem;
                private T4 fourthItem;
                private T5 fifthItem;

                [System.Diagnostics.DebuggerHidden]
                public CombinerEnumerator(int state)
                {
                    this.state = state;
                    // Recorded so GetEnumerator can tell whether it is running on the creating
                    // thread.
                    initialThreadId = Environment.CurrentManagedThreadId;
                }

                /// <summary>
                /// Releases whatever is still open, the enumerators innermost first and then the
                /// buffers in reverse order of acquisition; the enumerator is then finished.
                /// </summary>
                [System.Diagnostics.DebuggerHidden]
                void IDisposable.Dispose()
                {
                    DisposeSixthSource();
                    // Each field is nulled after its helper runs, and the helpers skip null
                    // fields, so a second Dispose does not release anything twice.
                    sixthEnumerator = null;
                    DisposeFifthSource();
                    fifthEnumerator = null;
                    DisposeFourthSource();
                    fourthEnumerator = null;
                    DisposeThirdSource();
                    thirdEnumerator = null;
                    DisposeInnerEnumerator();
                    secondEnumerator = null;
                    DisposeOuterEnumerator();
                    firstEnumerator = null;
                    DisposeFifthSubscription();
                    fifthSubscription = null;
                    DisposeFourthSubscription();
                    fourthSubscription = null;
                    DisposeThirdSubscription();
                    thirdSubscription = null;
                    DisposeSecondSubscription();
                    secondSubscription = null;
                    DisposeFirstSubscription();
                    firstSubscription = null;
                    state = -1;
                }

                bool IEnumerator.MoveNext()
                {
                    // Set just before each normal return; if anything throws first, the finally
                    // block disposes the whole iterator.
                    var completed = false;
                    bool result;
                    try
                    {
                        var currentState = state;
                        var outer = owner;
                        var resuming = false;
                        // A non-zero state is either the suspension point compared below or some
                        // other state; any other state ends the call at once with a result read
                        // from ConstantTable and touches nothing.
                        if (currentState != 0)
                        {
                            if (currentState != ConstantTable.ReadInt32(90440))
                            {
                                result = ConstantTable.ReadInt32(90444) != 0;
                                completed = true;
                                return result;
                            }
                            // Resuming makes every while condition true without advancing and
                            // skips the per-level setup, so control drops straight to the
                            // innermost level with all enumerators and items as they were left.
                            resuming = true;
                        }
                        else
                        {
                            // Setup runs once per run: the second to sixth sources are wrapped in
                            // order, and each one's disposable is recorded right away, so a
                            // failure part way through leaves Dispose only what was actually
                            // acquired.
                            state = ConstantTable.ReadInt32(90448);
                            secondSource = SequenceCaster.Memoize<T2>(outer.SecondSource);
                            firstSubscription = DisposableCaster.AsDisposable(secondSource);
                            state = ConstantTable.ReadInt32(90452);
                            thirdSource = SequenceCaster.Memoize<T3>(outer.ThirdSource);
                            secondSubscription = DisposableCaster.AsDisposable(thirdSource);
                            state = ConstantTable.ReadInt32(90456);
                            fourthSource = SequenceCaster.Memoize<T4>(outer.FourthSource);
                            thirdSubscription = DisposableCaster.AsDisposable(fourthSource);
                            state = ConstantTable.ReadInt32(90460);
                            fifthSource = SequenceCaster.Memoize<T5>(outer.FifthSource);
                            fourthSubscription = DisposableCaster.AsDisposable(fifthSource);
                            state = ConstantTable.ReadInt32(90464);
                            sixthSource = SequenceCaster.Memoize<T6>(outer.SixthSource);
                            fifthSubscription = DisposableCaster.AsDisposable(sixthSource);
                            state = ConstantTable.ReadInt32(90468);
                            // Opened only after all wrappers exist, because each item it yields
                            // needs the inner sources ready.
                            firstEnumerator = outer.FirstSource.GetEnumerator();
                            state = ConstantTable.ReadInt32(90472);
                        }

                        // Each level continues while InstanceHolder0193.MoveNext reports true for
                        // its enumerator; it then reads Current and opens a fresh enumerator on
                        // the next level's wrapped source.
                        while (resuming || InstanceHolder0193.MoveNext(firstEnumerator))
                        {
                            if (!resuming)
                            {
                                firstItem = firstEnumerator.Current;
                                // A new enumerator per first item restarts the second source from
                                // its beginning for each of them.
                                secondEnumerator = secondSource.GetEnumerator();
                                state = ConstantTable.ReadInt32(90476);
                            }
                            while (resuming || InstanceHolder0193.MoveNext(secondEnumerator))
                            {
                                if (!resuming)
                                {
                                    secondItem = secondEnumerator.Current;
                                    thirdEnumerator = thirdSource.GetEnumerator();
                                    state = ConstantTable.ReadInt32(90480);
                                }
                                while (resuming || InstanceHolder0193.MoveNext(thirdEnumerator))
                                {
                                    if (!resuming)
                                    {
                                        thirdItem = thirdEnumerator.Current;
                                        fourthEnumerator = fourthSource.GetEnumerator();
                                        state = ConstantTable.ReadInt32(90484);
                                    }
                                    while (resuming || InstanceHolder0193.MoveNext(fourthEnumerator))
                                    {
                                        if (!resuming)
                                        {
                                            fourthItem = fourthEnumerator.Current;
                                            fifthEnumerator = fifthSource.GetEnumerator();
                                            state = ConstantTable.ReadInt32(90488);
                                        }
                                        while (resuming || InstanceHolder0193.MoveNext(fifthEnumerator))
                                        {
                                            if (!resuming)
                                            {
                                                fifthItem = fifthEnumerator.Current;
                                                sixthEnumerator = sixthSource.GetEnumerator();
                                                state = ConstantTable.ReadInt32(90492);
                                            }
                                            else
                                            {
                                                // The walk picks up after the last yielded
                                                // combination here; the flag is cleared so the outer
                                                // loops advance normally once this level runs out.
                                                state = ConstantTable.ReadInt32(90504);
                                                resuming = false;
                                            }

                                            // A result is yielded whenever the sixth level has an
                                            // item. With lengths 2, 3, 1, 1, 1 and 4 there are 24
                                            // results, with the sixth index changing fastest. Any
                                            // empty source gives none, since its loop never
                                            // reaches this point.
                                            if (InstanceHolder0193.MoveNext(sixthEnumerator))
                                            {
                                                var sixthItem = sixthEnumerator.Current;
                                                current = outer.Selector(firstItem, secondItem, thirdItem, fourthItem, fifthItem, sixthItem);
                                                // State is stored before returning, and the next
                                                // call compares it with the value read at the top of
                                                // MoveNext to decide whether to resume.
                                                state = ConstantTable.ReadInt32(90496);
                                                result = ConstantTable.ReadInt32(90500) != 0;
                                                completed = true;
                                                return result;
                                            }

                                            // The sixth level has run out for this fifth item, so
                                            // its enumerator is released and the fifth item is
                                            // cleared; the fifth level can then advance and open a
                                            // new sixth enumerator.
                                            DisposeSixthSource();
                                            sixthEnumerator = null;
                                            fifthItem = default(T5);
                                        }
                                        // The same release-and-clear happens at each level on the
                                        // way out, from the fifth up to the first.
                                        DisposeFifthSource();
                                        fifthEnumerator = null;
                                        fourthItem = default(T4);
                                    }
                                    DisposeFourthSource();
                                    fourthEnumerator = null;
                                    thirdItem = default(T3);
                                }
                                DisposeThirdSource();
                                thirdEnumerator = null;
                                secondItem = default(T2);
                            }
                            DisposeInnerEnumerator();
                            secondEnumerator = null;
                            firstItem = default(T1);
                        }

                        // Once every combination is done, the first enumerator is released, then
                        // the subscriptions from fifth to first, each replaced by
                        // DisposableHolder.Disposable rather than null.
                        DisposeOuterEnumerator();
                        firstEnumerator = null;
                        DisposeFifthSubscription();
                        fifthSubscription = DisposableHolder.Disposable;
                        DisposeFourthSubscription();
                        fourthSubscription = DisposableHolder.Disposable;
                        DisposeThirdSubscription();
                        thirdSubscription = DisposableHolder.Disposable;
                        DisposeSecondSubscription();
                        secondSubscription = DisposableHolder.Disposable;
                        DisposeFirstSubscription();
                        firstSubscription = DisposableHolder.Disposable;
                        result = ConstantTable.ReadInt32(90508) != 0;
                        completed = true;
                        return result;
                    }
                    finally
                    {
                        // This covers exceptions from a source, the selector or a disposal; a
                        // normal return, including a yield, keeps everything open.
                        if (!completed)
                        {
                            ((IDisposable)this).Dispose();
                        }
                    }
                }

                /// <summary>
                /// Each subscription helper first sets state from ConstantTable and then releases
                /// through GestureTracker.Dispose, but only when the field is set.
                /// </summary>
                private void DisposeFirstSubscription()
                {
                    state = ConstantTable.ReadInt32(90512);
                    if (firstSubscription != null)
                    {
                        GestureTracker.Dispose(firstSubscription);
                    }
                }

                private void DisposeSecondSubscription()
                {
                    state = ConstantTable.ReadInt32(90516);
                    if (secondSubscription != null)
                    {
                        GestureTracker.Dispose(secondSubscription);
                    }
                }

                private void DisposeThirdSubscription()
                {
                    state = ConstantTable.ReadInt32(90520);
                    if (thirdSubscription != null)
                    {
                        GestureTracker.Dispose(thirdSubscription);
                    }
                }

                private void DisposeFourthSubscription()
                {
                    state = ConstantTable.ReadInt32(90524);
                    if (fourthSubscription != null)
                    {
                        GestureTracker.Dispose(fourthSubscription);
                    }
                }

                private void DisposeFifthSubscription()
                {
                    state = ConstantTable.ReadInt32(90528);
                    if (fifthSubscription != null)
                    {
                        GestureTracker.Dispose(fifthSubscription);
                    }
                }

                /// <summary>
                /// The first two enumerators are released the same way as the subscriptions: a
                /// state update, then GestureTracker.Dispose when the field is not null.
                /// </summary>
                private void DisposeOuterEnumerator()
                {
                    state = ConstantTable.ReadInt32(90532);
                    if (firstEnumerator != null)
                    {
                        GestureTracker.Dispose(firstEnumerator);
                    }
                }

                private void DisposeInnerEnumerator()
                {
                    state = ConstantTable.ReadInt32(90536);
                    if (secondEnumerator != null)
                    {
                        GestureTracker.Dispose(secondEnumerator);
                    }
                }

                /// <summary>
                /// Enumerators of the third to sixth levels are disposed directly and leave state
                /// unchanged; the caller nulls the field afterward.
                /// </summary>
                private void DisposeThirdSource()
                {
                    if (thirdEnumerator != null)
                    {
                        thirdEnumerator.Dispose();
                    }
                }

                private void DisposeFourthSource()
                {
                    if (fourthEnumerator != null)
                    {
                        fourthEnumerator.Dispose();
                    }
                }

                private void DisposeFifthSource()
                {
                    if (fifthEnumerator != null)
                    {
                        fifthEnumerator.Dispose();
                    }
                }

                private void DisposeSixthSource()
                {
                    if (sixthEnumerator != null)
                    {
                        sixthEnumerator.Dispose();
                    }
                }

                /// <summary>
                /// Holds the latest selector result. It is the default of TResult before the first
                /// yield and keeps the last result after the run ends.
                /// </summary>
                TResult IEnumerator<TResult>.Current
                {
                    [System.Diagnostics.DebuggerHidden]
                    get { return current; }
                }

                /// <summary>
                /// Value-type results are boxed on each read.
                /// </summary>
                object IEnumerator.Current
                {
                    [System.Diagnostics.DebuggerHidden]
                    get { return current; }
                }

                [System.Diagnostics.DebuggerHidden]
                void IEnumerator.Reset()
                {
                    // A new pass is obtained by calling GetEnumerator again, which yields an
                    // instance starting at state 0.
                    throw new NotSupportedException();
                }

                [System.Diagnostics.DebuggerHidden]
                IEnumerator<TResult> IEnumerable<TResult>.GetEnumerator()
                {
                    CombinerEnumerator iterator;
                    // The object serves as its own first enumerator only while it is still in the
                    // -2 state and on its creating thread. Otherwise a fresh instance starting at
                    // 0 is made, so repeated or concurrent enumerations each get their own fields.
                    if (state == -2 && initialThreadId == Environment.CurrentManagedThreadId)
                    {
                        state = 0;
                        iterator = this;
                    }
                    else
                    {
                        iterator = new CombinerEnumerator(0) { owner = owner };
                    }
                    return iterator;
                }

                [System.Diagnostics.DebuggerHidden]
                IEnumerator IEnumerable.GetEnumerator()
                {
                    // The non-generic form follows the same reuse rule.
                    return ((IEnumerable<TResult>)this).GetEnumerator();
                }
            }
        }
    }
}
