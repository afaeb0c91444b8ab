/*
 * Builds lazy sequences: breadth-first and depth-first walks of a tree given a root and a child
 * selector, and an unfold-style generator driven by a seed, plus a shared enumerator helper and
 * part of an interleaving iterator. Each builder keeps its inputs in public fields and returns an
 * iterator object that is both the sequence and its enumerator. Work happens inside MoveNext one
 * item per call, so selectors run only as items are pulled. Every iterator shown rejects Reset
 * with NotSupportedException, so restarting means calling GetEnumerator again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;

namespace alleBex
{
    internal static partial class QueryHelpers
    {
        [Serializable]
        private sealed class EnumeratorCache<T>
        {
            /// <summary>
            /// One shared instance per closed element type, created the first time that generic
            /// type is used.
            /// </summary>
            public static readonly EnumeratorCache<T> Instance = new EnumeratorCache<T>();

            public static Func<IEnumerable<T>, IEnumerator<T>> EnumeratorFactory;

            /// <summary>
            /// Passes straight through to the source, so a null source throws
            /// NullReferenceException here rather than a null check.
            /// </summary>
            internal IEnumerator<T> CreateEnumerator(IEnumerable<T> source)
            {
                return source.GetEnumerator();
            }
        }

        private sealed partial class Interleaver<T>
        {
            private sealed partial class InterleaveIterator : IEnumerable<IEnumerable<T>>, IEnumerable, IEnumerator<IEnumerable<T>>, IDisposable, IEnumerator
            {
                IEnumerable<T> IEnumerator<IEnumerable<T>>.Current
                {
                    [DebuggerHidden]
                    get
                    {
                        return this.current;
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
                        return this.current;
                    }
                }

                /// <summary>
                /// Hands back this same object only on its first enumeration, marked by state -2,
                /// and only on the thread that created it. Any other call gets a fresh iterator at
                /// state 0 sharing the same outer, so concurrent or repeated enumerations never
                /// share progress.
                /// </summary>
                [DebuggerHidden]
                IEnumerator<IEnumerable<T>> IEnumerable<IEnumerable<T>>.GetEnumerator()
                {
                    InterleaveIterator iterator;
                    if (this.state == -2 && this.initialThreadId == Environment.CurrentManagedThreadId)
                    {
                        this.state = 0;
                        iterator = this;
                    }
                    else
                    {
                        iterator = new InterleaveIterator(0);
                    }
                    iterator.outer = this.outer;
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
        /// Holds the inputs of a breadth-first walk; the iterator reads Root and ChildrenSelector
        /// through outer each time MoveNext runs, so changing them mid-walk affects later steps.
        /// </summary>
        private sealed class BreadthFirstSource<T>
        {
            public T Root;

            public Func<T, IEnumerable<T>> ChildrenSelector;

            /// <summary>
            /// The returned object starts at state -2, meaning created but not yet enumerated;
            /// GetEnumerator moves it to 0 before MoveNext can do any work.
            /// </summary>
            [IteratorStateMachine(typeof(BreadthFirstSource<>.BreadthFirstIterator))]
            internal IEnumerable<T> EnumerateBreadthFirst()
            {
                return new BreadthFirstIterator(-2)
                {
                    outer = this
                };
            }

            private sealed class BreadthFirstIterator : IEnumerable<T>, IEnumerable, IEnumerator<T>, IDisposable, IEnumerator
            {
                /// <summary>
                /// -2 is not yet enumerated, 0 is ready to start, 1 means an item was just yielded
                /// and its children are still pending, and -1 means running or finished.
                /// </summary>
                private int state;

                private T current;

                private int threadId;

                public BreadthFirstSource<T> outer;

                /// <summary>
                /// Holds nodes already discovered but not yet yielded, in discovery order, which
                /// gives the level-by-level order.
                /// </summary>
                private Queue<T> queue;

                /// <summary>
                /// The node last yielded, kept so its children can be expanded on the next MoveNext
                /// call.
                /// </summary>
                private T currentNode;

                [DebuggerHidden]
                public BreadthFirstIterator(int state)
                {
                    this.state = state;
                    this.threadId = Environment.CurrentManagedThreadId;
                }

                [DebuggerHidden]
                void IDisposable.Dispose()
                {
                }

                /// <summary>
                /// For root A with children B and C, and B with child D, the calls yield A, B, C,
                /// D. A node's children are requested only when the item after it is pulled. There
                /// is no visited set, so a node reachable by two paths is yielded once per path.
                /// </summary>
                bool IEnumerator.MoveNext()
                {
                    BreadthFirstSource<T> source = this.outer;
                    switch (this.state)
                    {
                        case 0:
                            // Setting -1 before any work means a selector exception leaves the
                            // iterator unable to continue; later calls fall into default and
                            // return false.
                            this.state = -1;
                            this.queue = new Queue<T>();
                            // The root is always yielded first, even when it is null or default.
                            this.queue.Enqueue(source.Root);
                            break;
                        case 1:
                            {
                                this.state = -1;
                                // A null child sequence throws NullReferenceException when
                                // GetEnumerator is called on it; the child enumerator is disposed
                                // before MoveNext returns.
                                using (IEnumerator<T> enumerator = source.ChildrenSelector(this.currentNode).GetEnumerator())
                                {
                                    while (enumerator.MoveNext())
                                    {
                                        T child = enumerator.Current;
                                        this.queue.Enqueue(child);
                                    }
                                }
                                // Clears the reference so the expanded node is not kept alive by
                                // the iterator.
                                this.currentNode = default(T);
                                break;
                            }
                        default:
                            return false;
                    }
                    // An empty queue ends the walk; state stays -1, so further MoveNext calls keep
                    // returning false.
                    if (this.queue.Count == 0)
                    {
                        return false;
                    }
                    this.currentNode = this.queue.Dequeue();
                    this.current = this.currentNode;
                    // State 1 defers expanding this node's children until the caller asks for the
                    // next item.
                    this.state = 1;
                    return true;
                }

                T IEnumerator<T>.Current
                {
                    [DebuggerHidden]
                    get
                    {
                        return this.current;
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
                        return this.current;
                    }
                }

                [DebuggerHidden]
                IEnumerator<T> IEnumerable<T>.GetEnumerator()
                {
                    BreadthFirstIterator iterator;
                    // The same reuse rule as the interleaving iterator: only the first enumeration
                    // on the creating thread reuses this object.
                    if (this.state == -2 && this.threadId == Environment.CurrentManagedThreadId)
                    {
                        this.state = 0;
                        iterator = this;
                    }
                    else
                    {
                        iterator = new BreadthFirstIterator(0);
                    }
                    iterator.outer = this.outer;
                    return iterator;
                }

                [DebuggerHidden]
                IEnumerator IEnumerable.GetEnumerator()
                {
                    return ((IEnumerable<T>)this).GetEnumerator();
                }
            }
        }

        /// <summary>
        /// Holds the inputs of a depth-first walk, read through outer on every MoveNext call like
        /// the breadth-first source.
        /// </summary>
        private sealed class DepthFirstSource<T>
        {
            public T Root;

            public Func<T, IEnumerable<T>> ChildrenSelector;

            [IteratorStateMachine(typeof(DepthFirstSource<>.DepthFirstIterator))]
            internal IEnumerable<T> EnumerateDepthFirst()
            {
                return new DepthFirstIterator(-2)
                {
                    outer = this
                };
            }

            private sealed class DepthFirstIterator : IEnumerable<T>, IEnumerable, IEnumerator<T>, IDisposable, IEnumerator
            {
                private int state;

                private T current;

                private int threadId;

                public DepthFirstSource<T> outer;

                /// <summary>
                /// Last-in, first-out storage makes the walk go deep before it goes wide.
                /// </summary>
                private Stack<T> stack;

                private T currentNode;

                [DebuggerHidden]
                public DepthFirstIterator(int state)
                {
                    this.state = state;
                    this.threadId = Environment.CurrentManagedThreadId;
                }

                [DebuggerHidden]
                void IDisposable.Dispose()
                {
                }

                bool IEnumerator.MoveNext()
                {
                    DepthFirstSource<T> source = this.outer;
                    switch (this.state)
                    {
                        // The root is pushed alone and popped straight away, so it is always the
                        // first item.
                        case 0:
                            this.state = -1;
                            this.stack = new Stack<T>();
                            this.stack.Push(source.Root);
                            break;
                        case 1:
                            {
                                this.state = -1;
                                // Children are pushed in reverse so that the first child ends on
                                // top and is popped first. For A with children B and C, and B with
                                // child D, the order is A, B, D, C. Reverse buffers the whole
                                // child sequence and throws ArgumentNullException on null.
                                IEnumerable<T> children = Enumerable.Reverse<T>(source.ChildrenSelector(this.currentNode));
                                using (IEnumerator<T> enumerator = children.GetEnumerator())
                                {
                                    while (enumerator.MoveNext())
                                    {
                                        T child = enumerator.Current;
                                        this.stack.Push(child);
                                    }
                                }
                                // Drops the reference to the expanded node so the iterator does
                                // not hold it.
                                this.currentNode = default(T);
                                break;
                            }
                        default:
                            return false;
                    }
                    // An exhausted stack ends the walk, and state -1 keeps later calls returning
                    // false.
                    if (this.stack.Count == 0)
                    {
                        return false;
                    }
                    this.currentNode = this.stack.Pop();
                    this.current = this.currentNode;
                    this.state = 1;
                    return true;
                }

                T IEnumerator<T>.Current
                {
                    [DebuggerHidden]
                    get
                    {
                        return this.current;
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
                        return this.current;
                    }
                }

                [DebuggerHidden]
                IEnumerator<T> IEnumerable<T>.GetEnumerator()
                {
                    DepthFirstIterator iterator;
                    if (this.state == -2 && this.threadId == Environment.CurrentManagedThreadId)
                    {
                        this.state = 0;
                        iterator = this;
                    }
                    else
                    {
                        iterator = new DepthFirstIterator(0);
                    }
                    iterator.outer = this.outer;
                    return iterator;
                }

                [DebuggerHidden]
                IEnumerator IEnumerable.GetEnumerator()
                {
                    return ((IEnumerable<T>)this).GetEnumerator();
                }
            }
        }

        private sealed partial class Generator<TState, T, TResult>
        {
            /// <summary>
            /// Maps the current seed to an intermediate value; it runs once per step, including the
            /// step whose value fails Condition.
            /// </summary>
            public Func<TState, T> GetValue;

            public TState Seed;

            /// <summary>
            /// Checked on every value, the first one included; the first false ends the sequence,
            /// so a false on the seed's value yields nothing.
            /// </summary>
            public Func<T, bool> Condition;

            /// <summary>
            /// Turns each accepted value into the item handed to the caller.
            /// </summary>
            public Func<T, TResult> ResultSelector;

            /// <summary>
            /// Builds the next seed from the previous value, not from the previous seed.
            /// </summary>
            public Func<T, TState> NextSeed;

            [IteratorStateMachine(typeof(Generator<,,>.GenerateIterator))]
            internal IEnumerable<TResult> Generate()
            {
                return new GenerateIterator(-2)
                {
                    outer = this
                };
            }

            private sealed partial class GenerateIterator : IEnumerable<TResult>, IEnumerable, IEnumerator<TResult>, IDisposable, IEnumerator
            {
                private int state;

                private TResult current;

                private int threadId;

                public Generator<TState, T, TResult> outer;

                private T value;

                private TState currentSeed;

                [DebuggerHidden]
                public GenerateIterator(int state)
                {
                    this.state = state;
                    this.threadId = Environment.CurrentManagedThreadId;
                }

                [DebuggerHidden]
                void IDisposable.Dispose()
                {
                }

                /// <summary>
                /// With Seed 0, GetValue s =&gt; s * 2, Condition v =&gt; v &lt; 6, ResultSelector
                /// v =&gt; v.ToString() and NextSeed v =&gt; v / 2 + 1, the calls yield "0", "2"
                /// and "4". Seed 3 then gives value 6, which fails Condition and ends the sequence.
                /// </summary>
                bool IEnumerator.MoveNext()
                {
                    Generator<TState, T, TResult> generator = this.outer;
                    switch (this.state)
                    {
                        case 0:
                            this.state = -1;
                            // Each enumeration begins from the seed stored on the generator at the
                            // moment of its first MoveNext.
                            this.currentSeed = generator.Seed;
                            break;
                        default:
                            {
                                return false;
                            }
                        case 1:
                            {
                                this.state = -1;
                                // The next seed is computed lazily from the last value, so
                                // NextSeed only runs when a further item is requested. The seed
                                // is kept per enumerator, so each enumeration of the same
                                // Generate result starts from the original seed.
                                this.currentSeed = generator.NextSeed(this.value);
                                // The value has been consumed by NextSeed, so it is cleared to
                                // release any reference it holds.
                                this.value = default(T);
                                break;
                            }
                    }
                    this.value = generator.GetValue(this.currentSeed);
                    // On failure state is still -1, so later calls return false without running
                    // GetValue again.
                    if (!generator.Condition(this.value))
                    {
                        return false;
                    }
                    this.current = generator.ResultSelector(this.value);
                    // State 1 makes the next call advance the seed before computing a value.
                    this.state = 1;
                    return true;
                }

                TResult IEnumerator<TResult>.Current
                {
                    [DebuggerHidden]
                    get
                    {
                        return this.current;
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
                        return this.current;
                    }
                }
            }
        }
    }
}
