/*
 * Provides lazily evaluated sequences written as hand-built iterator state machines.
 * FlattenClosure walks Source depth first and asks Selector about each item: a non-null result is
 * descended into, and a null result makes the item itself be yielded. SourceFilter supplies such a
 * selector, passing on only the enumerable items its Predicate accepts. DeferredSequence yields
 * the single value of Factory, and DeferredPairSequence yields First and then Second; each
 * function is called only when MoveNext reaches it. Each iterator starts in state -2 as an
 * enumerable and becomes its own enumerator on the first GetEnumerator call from the creating
 * thread.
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
        /// <summary>
        /// Has the shape of FlattenClosure.Selector: an item counts as a branch only when it is
        /// enumerable and Predicate accepts it.
        /// </summary>
        private sealed class SourceFilter
        {
            /// <summary>
            /// Decides which enumerable items are expanded; it is called only with non-null
            /// enumerables.
            /// </summary>
            public Func<IEnumerable, bool> Predicate;

            internal IEnumerable FilterSource(object item)
            {
                IEnumerable sequence = item as IEnumerable;
                // Items that are not enumerable, and enumerables the predicate rejects, give null,
                // which makes the flattener yield them whole. For example, a predicate that
                // rejects strings keeps each string as one item instead of splitting it into
                // characters.
                if (sequence == null || !this.Predicate(sequence))
                {
                    return null;
                }
                return sequence;
            }
        }

        private sealed class FlattenClosure
        {
            public IEnumerable Source;
            /// <summary>
            /// Returns the children to descend into, or null to yield the item itself.
            /// </summary>
            public Func<object, IEnumerable> Selector;

            /// <summary>
            /// Returns an unstarted iterator in state -2; nothing is read from Source until the
            /// first MoveNext.
            /// </summary>
            internal IEnumerable<object> Flatten()
            {
                return new FlattenIterator(-2)
                {
                    Outer = this
                };
            }

            /// <summary>
            /// States: -2 created but not yet handed out, 0 handed out but not started, -3 walking
            /// with enumerators open, 1 suspended just after a yield, -1 finished or disposed.
            /// </summary>
            private sealed class FlattenIterator : IEnumerable<object>, IEnumerable, IEnumerator<object>, System.IDisposable, IEnumerator
            {
                private int state;
                private object current;
                private int threadId;
                public FlattenClosure Outer;
                /// <summary>
                /// The enumerator currently being advanced; stack holds its parents, which are
                /// resumed once it runs out.
                /// </summary>
                private System.Collections.IEnumerator enumerator;
                private Stack<System.Collections.IEnumerator> stack;
                [DebuggerHidden()]
                public FlattenIterator(int state)
                {
                    this.state = state;
                    this.threadId = Environment.CurrentManagedThreadId;
                }

                [DebuggerHidden()]
                void IDisposable.Dispose()
                {
                    int num = this.state;
                    // Only states -3 and 1 can have open enumerators, so disposal in any other
                    // state does nothing.
                    if (num == -3 || num == 1)
                    {
                        try
                        {
                        }
                        finally
                        {
                            this.DisposeAll();
                        }
                    }
                }

                bool IEnumerator.MoveNext()
                {
                    bool handled = false;
                    try
                    {
                        int num = this.state;
                        FlattenClosure outer = this.Outer;
                        bool resuming;
                        // On the first call the root enumerator is pushed and then popped at once
                        // by the loop below, so the stack only ever holds parents of the
                        // enumerator in use.
                        if (num == 0)
                        {
                            this.state = -1;
                            this.enumerator = outer.Source.GetEnumerator();
                            this.stack = new Stack<System.Collections.IEnumerator>();
                            this.stack.Push(this.enumerator);
                            this.state = -3;
                            resuming = false;
                        }
                        else if (num == 1)
                        {
                            // Resuming after a yield skips the pop, so the same enumerator
                            // continues past the item just returned.
                            this.state = -3;
                            resuming = true;
                        }
                        else
                        {
                            // Any other state ends the enumeration: finished, disposed, or never
                            // handed out by GetEnumerator.
                            handled = true;
                            return false;
                        }

                        while (true)
                        {
                            if (!resuming)
                            {
                                if (!this.stack.Any())
                                {
                                    break;
                                }
                                this.enumerator = this.stack.Pop();
                            }
                            resuming = false;

                            // With Source [1, [2, 3], 4] and a selector that accepts lists, 1 is
                            // yielded first. [2, 3] pushes the root and switches to the inner
                            // list, which yields 2 and 3. When the inner list runs out, the root
                            // is popped and 4 is yielded, giving 1, 2, 3, 4.
                            while (this.enumerator.MoveNext())
                            {
                                Func<object, IEnumerable> func = outer.Selector;
                                object obj = this.enumerator.Current;
                                IEnumerable collection = func(obj);
                                if (collection != null)
                                {
                                    // The parent is saved before the switch, so after the child
                                    // ends the walk goes on with the parent's next item; nesting
                                    // depth is limited by the heap-allocated stack rather than by
                                    // call recursion.
                                    this.stack.Push(this.enumerator);
                                    this.enumerator = collection.GetEnumerator();
                                    continue;
                                }

                                // Current is read a second time here; it is the same item the
                                // selector has just declined to expand.
                                this.current = this.enumerator.Current;
                                this.state = 1;
                                handled = true;
                                return true;
                            }

                            // A finished child is disposed at once rather than left for
                            // DisposeAll; the field then holds EnumeratorHolder.DefaultEnumerator
                            // until the next pop.
                            IDisposable finished = this.enumerator as System.IDisposable;
                            if (finished != null)
                            {
                                finished.Dispose();
                            }
                            this.enumerator = EnumeratorHolder.DefaultEnumerator;
                        }

                        // An empty stack means every level is done: DisposeAll sets state to -1,
                        // so any later MoveNext call returns false.
                        this.DisposeAll();
                        handled = true;
                        return false;
                    }
                    finally
                    {
                        // handled stays false only when Source, Selector or an enumerator threw;
                        // disposing here releases every open enumerator before the exception
                        // propagates.
                        if (!handled)
                        {
                            ((IDisposable)this).Dispose();
                        }
                    }
                }

                /// <summary>
                /// Sets state to -1 first so the iterator cannot resume, then disposes the current
                /// enumerator and each parent still on the stack.
                /// </summary>
                private void DisposeAll()
                {
                    this.state = -1;
                    IDisposable disposableEnumerator = this.enumerator as System.IDisposable;
                    if (disposableEnumerator != null)
                    {
                        disposableEnumerator.Dispose();
                    }
                    Stack<System.Collections.IEnumerator>.Enumerator stackEnumerator = this.stack.GetEnumerator();
                    try
                    {
                        while (stackEnumerator.MoveNext())
                        {
                            IDisposable disposable = (stackEnumerator.Current as System.IDisposable);
                            if (disposable != null)
                            {
                                disposable.Dispose();
                            }
                        }
                    }
                    finally
                    {
                        stackEnumerator.Dispose();
                    }
                }

                object IEnumerator<object>.Current
                {
                    [DebuggerHidden()]
                    get
                    {
                        return this.current;
                    }
                }

                [DebuggerHidden()]
                void IEnumerator.Reset()
                {
                    // These iterators cannot be rewound; call GetEnumerator again to start a fresh
                    // walk.
                    throw new NotSupportedException();
                }

                object IEnumerator.Current
                {
                    [DebuggerHidden()]
                    get
                    {
                        return this.current;
                    }
                }

                [DebuggerHidden()]
                IEnumerator<object> IEnumerable<object>.GetEnumerator()
                {
                    FlattenClosure.FlattenIterator iterator;
                    // The enumerable is reused as its own enumerator only for the first request on
                    // the creating thread. Later or cross-thread requests get a new iterator that
                    // shares Outer, so separate enumerations never share a position.
                    if (this.state == -2 && this.threadId == Environment.CurrentManagedThreadId)
                    {
                        this.state = 0;
                        iterator = this;
                    }
                    else
                    {
                        iterator = new FlattenIterator(0);
                        iterator.Outer = this.Outer;
                    }
                    return iterator;
                }

                [DebuggerHidden()]
                IEnumerator IEnumerable.GetEnumerator()
                {
                    return ((IEnumerable<object>)this).GetEnumerator();
                }
            }
        }

        /// <summary>
        /// Wraps Factory as a one-element sequence whose value is computed during enumeration, not
        /// when the sequence is created.
        /// </summary>
        private sealed class DeferredSequence<T>
        {
            public Func<T> Factory;

            internal IEnumerable<T> Enumerate()
            {
                return new DeferredSequenceIterator(-2)
                {
                    owner = this
                };
            }

            private sealed class DeferredSequenceIterator : IEnumerable<T>, IEnumerable, IEnumerator<T>, System.IDisposable, IEnumerator
            {
                private int state;
                private T current;
                private int threadId;
                public DeferredSequence<T> owner;

                [DebuggerHidden()]
                public DeferredSequenceIterator(int state)
                {
                    this.state = state;
                    this.threadId = Environment.CurrentManagedThreadId;
                }

                /// <summary>
                /// No enumerators or other resources are held, so disposal has nothing to release.
                /// </summary>
                [DebuggerHidden()]
                void IDisposable.Dispose()
                {
                }

                /// <summary>
                /// State 0 calls Factory once and yields its result; state 1 ends the sequence by
                /// moving to -1; any other state, including -2 before GetEnumerator, returns false.
                /// Each separate enumeration calls Factory again.
                /// </summary>
                bool IEnumerator.MoveNext()
                {
                    int num = this.state;
                    DeferredSequence<T> sequence = this.owner;
                    if (num != 0)
                    {
                        if (num != 1)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        this.state = -1;
                        this.current = sequence.Factory();
                        this.state = 1;
                        return true;
                    }
                    this.state = -1;
                    return false;
                }

                T IEnumerator<T>.Current
                {
                    [DebuggerHidden()]
                    get
                    {
                        return this.current;
                    }
                }

                [DebuggerHidden()]
                void IEnumerator.Reset()
                {
                    throw new NotSupportedException();
                }

                object IEnumerator.Current
                {
                    [DebuggerHidden()]
                    get
                    {
                        return this.current;
                    }
                }

                [DebuggerHidden()]
                IEnumerator<T> IEnumerable<T>.GetEnumerator()
                {
                    DeferredSequence<T>.DeferredSequenceIterator iterator;
                    // Follows the same reuse rule as FlattenIterator: only the first request on
                    // the creating thread receives this object.
                    if (this.state == -2 && this.threadId == Environment.CurrentManagedThreadId)
                    {
                        this.state = 0;
                        iterator = this;
                    }
                    else
                    {
                        iterator = new DeferredSequence<T>.DeferredSequenceIterator(0);
                        iterator.owner = this.owner;
                    }
                    return iterator;
                }

                [DebuggerHidden()]
                IEnumerator IEnumerable.GetEnumerator()
                {
                    return ((IEnumerable<T>)this).GetEnumerator();
                }
            }
        }

        private sealed partial class DeferredPairSequence<T>
        {
            /// <summary>
            /// First is called on the first MoveNext and Second on the second; if enumeration stops
            /// early, the functions not yet reached never run.
            /// </summary>
            public Func<T> First;
            public Func<T> Second;

            internal IEnumerable<T> Enumerate()
            {
                return new DeferredPairIterator(-2)
                {
                    owner = this
                };
            }

            private sealed partial class DeferredPairIterator : IEnumerable<T>, IEnumerable, IEnumerator<T>, System.IDisposable, IEnumerator
            {
                private int state;
                private T current;
                private int threadId;
                public DeferredPairSequence<T> owner;

                [DebuggerHidden()]
                public DeferredPairIterator(int state)
                {
                    this.state = state;
                    this.threadId = Environment.CurrentManagedThreadId;
                }

                [DebuggerHidden()]
                void IDisposable.Dispose()
                {
                }

                bool IEnumerator.MoveNext()
                {
                    int num = this.state;
                    DeferredPairSequence<T> sequence = this.owner;
                    // The states step from 0 to 1 to 2, through First and then Second; state 2
                    // ends the sequence by moving to -1, and any other state returns false, so
                    // each enumerator yields at most two values.
                    switch (num)
                    {
                    default:
                        return false;
                    case 0:
                        this.state = -1;
                        this.current = sequence.First();
                        this.state = 1;
                        return true;
                    case 1:
                        this.state = -1;
                        this.current = sequence.Second();
                        this.state = 2;
                        return true;
                    case 2:
                        this.state = -1;
                        return false;
                    }
                }

                T IEnumerator<T>.Current
                {
                    [DebuggerHidden()]
                    get
                    {
                        return this.current;
                    }
                }

                [DebuggerHidden()]
                void IEnumerator.Reset()
                {
                    throw new NotSupportedException();
                }

                object IEnumerator.Current
                {
                    [DebuggerHidden()]
                    get
                    {
                        return this.current;
                    }
                }

                [DebuggerHidden()]
                IEnumerator<T> IEnumerable<T>.GetEnumerator()
                {
                    DeferredPairSequence<T>.DeferredPairIterator iterator;
                    // Only the first request on the creating thread reuses this object; any other
                    // request builds a new iterator that shares owner.
                    if (this.state == -2 && this.threadId == Environment.CurrentManagedThreadId)
                    {
                        this.state = 0;
                        iterator = this;
                    }
                    else
                    {
                        iterator = new DeferredPairSequence<T>.DeferredPairIterator(0);
                        iterator.owner = this.owner;
                    }
                    return iterator;
                }

                [DebuggerHidden()]
                IEnumerator IEnumerable.GetEnumerator()
                {
                    return ((IEnumerable<T>)this).GetEnumerator();
                }
            }
        }
    }
}
