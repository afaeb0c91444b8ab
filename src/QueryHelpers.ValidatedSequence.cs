/*
 * Holds two lazy sequence wrappers and a set of typed delegates for QueryHelpers.
 * ValidatedSequence passes each item of its Source through Predicate and throws as soon as one
 * fails, using ExceptionFactory or a fallback error. RangeSequence passes items through while
 * counting them, and throws through Fail when the count goes past Length or ends below it. Both
 * are used by filling their public fields and then calling Validate or Enumerate. The object
 * returned pulls from Source only as MoveNext is called, and it can serve as its own first
 * enumerator.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace alleBex
{
    internal static partial class QueryHelpers
    {
        /// <summary>
        /// Each field wraps one holder's Invoke in a Func that takes a StringBuilder and a value of
        /// one primitive type, and returns what the holder returns. The delegates are built once,
        /// when the class is initialized, and are shared by all callers.
        /// </summary>
        private static class AppendDelegates
        {
            public static readonly Func<StringBuilder, bool, StringBuilder>
                AppendBool =
                    (builder, value) =>
                        SharedHolder1293.Invoke(
                            builder, value);

            public static readonly Func<StringBuilder, byte, StringBuilder>
                AppendByte =
                    (builder, value) =>
                        InstanceHolder47.Invoke(
                            builder, value);

            public static readonly Func<StringBuilder, char, StringBuilder>
                AppendChar =
                    (builder, value) =>
                        CharAppender.Invoke(
                            builder, value);

            public static readonly Func<StringBuilder, decimal, StringBuilder>
                AppendDecimal =
                    (builder, value) =>
                        Holder1065.Invoke(
                            builder, value);

            public static readonly Func<StringBuilder, double, StringBuilder>
                AppendDouble =
                    (builder, value) =>
                        StaticHolder0254.Invoke(
                            builder, value);

            public static readonly Func<StringBuilder, float, StringBuilder>
                AppendFloat =
                    (builder, value) =>
                        SingletonHolder1027.Invoke(
                            builder, value);

            public static readonly Func<StringBuilder, int, StringBuilder>
                AppendInt =
                    (builder, value) =>
                        InstanceHolder1232.Invoke(
                            builder, value);

            public static readonly Func<StringBuilder, long, StringBuilder>
                AppendLong =
                    (builder, value) =>
                        InstanceHolder1039.Invoke(
                            builder, value);

            public static readonly Func<StringBuilder, sbyte, StringBuilder>
                AppendSByte =
                    (builder, value) =>
                        SharedValueHolder86.Invoke(
                            builder, value);

            public static readonly Func<StringBuilder, short, StringBuilder> AppendShort =
                (builder, value) =>
                    SharedHolder41.Invoke(
                        builder, value);

            public static readonly Func<StringBuilder, string, StringBuilder> AppendString =
                (builder, value) =>
                    BluffHolder.Invoke(
                        builder, value);

            public static readonly Func<StringBuilder, uint, StringBuilder> AppendUInt =
                (builder, value) =>
                    UIntAppender.Invoke(
                        builder, value);

            public static readonly Func<StringBuilder, ulong, StringBuilder> AppendULong =
                (builder, value) =>
                    SharedValueHolder70.Invoke(
                        builder, value);

            public static readonly Func<StringBuilder, ushort, StringBuilder> AppendUShort =
                (builder, value) =>
                    SingletonHolder39.Invoke(
                        builder, value);
        }

        /// <summary>
        /// Callers set Source, Predicate and optionally ExceptionFactory before enumerating. Source
        /// is read once per enumeration, on the first MoveNext. Predicate and ExceptionFactory are
        /// read again for each item, so reassigning them mid-enumeration affects the items that
        /// follow.
        /// </summary>
        private sealed class ValidatedSequence<T>
        {
            public IEnumerable<T> Source;
            public Func<T, bool> Predicate;
            public Func<T, Exception> ExceptionFactory;

            /// <summary>
            /// Nothing is read from Source here; the work starts on the first MoveNext of an
            /// enumerator taken from the returned object.
            /// </summary>
            internal IEnumerable<T> Validate()
            {
                return new ValidatingIterator(
                    ConstantTable.Get(79288))
                { Owner = this };
            }

            private sealed class ValidatingIterator : IEnumerable<T>,
                IEnumerable, IEnumerator<T>, IDisposable, IEnumerator
            {
                /// <summary>
                /// Selects which branch of MoveNext runs and whether Dispose releases
                /// sourceEnumerator. Its values come from ConstantTable, except the literal 0 that
                /// marks the opening step.
                /// </summary>
                private int state;
                private T current;
                /// <summary>
                /// Captured at construction and compared in GetEnumerator, so this object is reused
                /// as its own enumerator only while Holder15.Get() returns the same value.
                /// </summary>
                private int initialThreadId;
                public ValidatedSequence<T> Owner;

                /// <summary>
                /// Set on the first MoveNext and set to null once the source runs out, so it is
                /// held only while items remain to be read.
                /// </summary>
                private IEnumerator<T> sourceEnumerator;

                [System.Diagnostics.DebuggerHidden]
                public ValidatingIterator(int state)
                {
                    this.state = state;
                    initialThreadId = Holder15.Get();
                }

                [System.Diagnostics.DebuggerHidden]
                void IDisposable.Dispose()
                {
                    var currentState = state;
                    // Dispose releases the source only in these two states; in any other state it
                    // does nothing.
                    if (currentState == ConstantTable.Get(89292) ||
                        currentState == ConstantTable.Get(89296))
                        try {
                        }
                        finally
                        {
                            DisposeSource();
                        }
                }

                bool IEnumerator.MoveNext()
                {
                    // Set just before each return. Any exception from the source, Predicate or the
                    // factory therefore reaches the finally with this still false, and the
                    // iterator is disposed.
                    bool completed = false;
                    try
                    {
                        var currentState = state;
                        var owner = Owner;
                        if (currentState != 0)
                        {
                            // A nonzero state other than the resume state returns the
                            // table-derived result without touching the source.
                            if (currentState != ConstantTable.Get(89300))
                            {
                                var result = ConstantTable.Get(89304) != 0;
                                completed = true;
                                return result;
                            }

                            state = ConstantTable.Get(89324);
                        }
                        else
                        {
                            // The source is opened only here, on the first call, so creating and
                            // discarding the sequence never enumerates Source.
                            state = ConstantTable.Get(89308);
                            sourceEnumerator = owner.Source.GetEnumerator();
                            state = ConstantTable.Get(89312);
                        }

                        if (InstanceHolder0193.Invoke(sourceEnumerator))
                        {
                            var item = sourceEnumerator.Current;
                            // Example with Predicate x > 0 and Source {1, -2}: the first call
                            // stores 1 in current and returns, and the second call finds -2
                            // rejected and throws. -2 is never exposed through Current.
                            if (!owner.Predicate.Invoke(item))
                            {
                                Exception error;
                                var exceptionFactory = owner.ExceptionFactory;
                                // A missing factory and a factory that returns null both fall
                                // through to the fallback error built from a stored message, so a
                                // rejected item always causes a throw.
                                if (exceptionFactory == null)
                                    error = null;
                                else
                                    error = exceptionFactory.Invoke(item);

                                if (error == null)
                                {
                                    var message = ParameterIds.GetString(245999);
                                    error = StaticHolder092.Get(message);
                                }

                                // The throw leaves completed false, so the finally disposes the
                                // iterator and, in the matching states, the source enumerator.
                                throw error;
                            }

                            // current is written only after the item passes the check.
                            current = item;
                            state = ConstantTable.Get(89316);
                            var hasItem = ConstantTable.Get(89320) != 0;
                            completed = true;
                            return hasItem;
                        }

                        // When the source has no more items it is released before returning. The
                        // field is then cleared, so a later Dispose has nothing left to release.
                        DisposeSource();
                        sourceEnumerator = null;
                        var finished =
                            ConstantTable.Get(89328) != 0;
                        completed = true;
                        return finished;
                    }
                    finally
                    {
                        if (!completed) ((IDisposable)this).Dispose();
                    }
                }

                /// <summary>
                /// The state is changed before the release, so it is updated even if the release
                /// throws. The release goes through GestureTracker, and only when an enumerator is
                /// held.
                /// </summary>
                private void DisposeSource()
                {
                    state = ConstantTable.Get(89332);
                    if (sourceEnumerator != null)
                        GestureTracker.Invoke(
                            sourceEnumerator);
                }

                T IEnumerator<T>.
                    Current
                {
                    [System.Diagnostics.DebuggerHidden]
                    get { return current; }
                }

                [System.Diagnostics.DebuggerHidden]
                void IEnumerator.Reset()
                {
                    // Reset never rewinds; it always throws what SingletonHolder1033.Get()
                    // returns, so enumerating again needs a new GetEnumerator call.
                    throw SingletonHolder1033.Get();
                }

                object IEnumerator.Current
                {
                    [System.Diagnostics.DebuggerHidden]
                    get { return current; }
                }

                [System.Diagnostics.DebuggerHidden]
                IEnumerator<T> IEnumerable<T>
                    .GetEnumerator()
                {
                    ValidatingIterator iterator;
                    // The object hands itself out only in this one state and only under the same
                    // Holder15 value. Any other call gets a new iterator sharing the same Owner,
                    // so each enumeration has its own state and source enumerator but reads the
                    // same owner fields.
                    if (state ==
                        ConstantTable.Get(89336) &&
                        initialThreadId == Holder15.Get())
                    {
                        state =
                            ConstantTable.Get(89340);
                        iterator = this;
                    }
                    else
                    {
                        iterator =
                            new ValidatingIterator(
                                ConstantTable.Get(89344))
                            { Owner = Owner };
                    }

                    return iterator;
                }

                [System.Diagnostics.DebuggerHidden]
                IEnumerator IEnumerable.GetEnumerator()
                {
                    return ((IEnumerable<T>)this).GetEnumerator();
                }
            }
        }

        private sealed partial class RangeSequence<T>
        {
            /// <summary>
            /// Callers set Source, ExceptionFactory and Length. Position lives on this shared
            /// object and is written by each iterator with the count of items reached, just before
            /// Fail may read it.
            /// </summary>
            public IEnumerable<T> Source;
            public Func<int, int, Exception> ExceptionFactory;

            public int Position;
            public int Length;

            /// <summary>
            /// Never returns normally: it throws whatever PacketSink.Invoke returns when given
            /// ExceptionFactory, the result of SentinelHolder121.Get over Position and Length, and
            /// Length. The T return type lets it stand inside the conditional that sets current.
            /// </summary>
            internal T Fail()
            {
                throw PacketSink.Invoke(ExceptionFactory,
                    SentinelHolder121.Get(ref Position,
                        Length), Length);
            }

            /// <summary>
            /// Like Validate, this reads nothing yet; counting starts with the first MoveNext.
            /// </summary>
            internal IEnumerable<T> Enumerate()
            {
                return new RangeIterator(
                    ConstantTable.Get(79292))
                { Owner = this };
            }

            private sealed partial class RangeIterator : IEnumerable<T>,
                IEnumerable, IEnumerator<T>, IDisposable, IEnumerator
            {
                /// <summary>
                /// The literal states used are 0 before the first MoveNext, -1 while opening and
                /// after cleanup, -3 while the inner enumerator is open and being read, and 1 after
                /// an item has been handed out. GetEnumerator reuses the object only in state -2.
                /// </summary>
                private int state;
                private T current;
                private int initialThreadId;
                public RangeSequence<T> Owner;

                /// <summary>
                /// Counts the items taken from the inner enumerator in this enumeration only; every
                /// new iterator starts it at 0.
                /// </summary>
                private int index;

                private IEnumerator<T> innerEnumerator;

                [System.Diagnostics.DebuggerHidden]
                public RangeIterator(int state)
                {
                    this.state = state;
                    initialThreadId = Holder15.Get();
                }

                [System.Diagnostics.DebuggerHidden]
                void IDisposable.Dispose()
                {
                    var currentState = state;
                    // The inner enumerator is released only when the state equals one of these two
                    // table values; other states leave it alone.
                    if (currentState == ConstantTable.Get(89348) ||
                        currentState == ConstantTable.Get(89352))
                        try {
                        }
                        finally
                        {
                            Cleanup();
                        }
                }

                bool IEnumerator.MoveNext()
                {
                    bool completed = false;
                    try
                    {
                        var currentState = state;
                        var owner = Owner;
                        if (currentState == 0)
                        {
                            // -1 covers the GetEnumerator call itself; -3 is set only once
                            // innerEnumerator holds the source's enumerator.
                            state = -1;
                            innerEnumerator = owner.Source.GetEnumerator();
                            state = -3;
                        }
                        else if (currentState == 1)
                        {
                            state = -3;
                        }
                        else
                        {
                            // Any state other than 0 or 1, such as -1 after cleanup, returns false
                            // and does not touch the source again.
                            completed = true;
                            return false;
                        }

                        if (InstanceHolder0193.Invoke(innerEnumerator))
                        {
                            // An item past Length fails as it is reached, so the items before it
                            // have already been handed out.
                            index++;
                            owner.Position = index;
                            // Example with Length 2 and a three-item source: the first two calls
                            // yield items with index 1 and 2. The third call raises index to 3,
                            // which is over 2, so Fail throws instead of reading the third item.
                            current = index > owner.Length ? owner.Fail() : innerEnumerator.Current;
                            state = 1;
                            completed = true;
                            return true;
                        }

                        Cleanup();
                        // Cleared before Fail can throw, so the Dispose run from the finally finds
                        // nothing left to release.
                        innerEnumerator = null;
                        // A source shorter than Length fails only once it is exhausted.
                        if (index < owner.Length)
                        {
                            // Example with Length 3 and a two-item source: both items are yielded.
                            // The third call finds the source empty with index 2, stores 2 in
                            // Position, and Fail throws. A source of exactly Length items ends
                            // with false.
                            owner.Position = index;
                            owner.Fail();
                        }
                        completed = true;
                        return false;
                    }
                    finally
                    {
                        if (!completed) ((IDisposable)this).Dispose();
                    }
                }

                /// <summary>
                /// Sets state to -1 before disposing, so any later MoveNext returns false without
                /// reading.
                /// </summary>
                private void Cleanup()
                {
                    state = -1;
                    if (innerEnumerator != null)
                        innerEnumerator.Dispose();
                }

                T IEnumerator<T>.Current
                {
                    [System.Diagnostics.DebuggerHidden]
                    get { return current; }
                }

                [System.Diagnostics.DebuggerHidden]
                void IEnumerator.Reset()
                {
                    // Reset never rewinds; it always throws what SingletonHolder1033.Get()
                    // returns.
                    throw SingletonHolder1033.Get();
                }

                object IEnumerator.Current
                {
                    [System.Diagnostics.DebuggerHidden]
                    get { return current; }
                }

                [System.Diagnostics.DebuggerHidden]
                IEnumerator<T> IEnumerable<T>.GetEnumerator()
                {
                    RangeIterator iterator;
                    // Same reuse rule as ValidatingIterator, with -2 as the reusable state. Both
                    // the reused and the fresh iterator start in state 0.
                    if (state == -2 && initialThreadId == Holder15.Get())
                    {
                        state = 0;
                        iterator = this;
                    }
                    else
                    {
                        iterator = new RangeIterator(0) { Owner = Owner };
                    }

                    return iterator;
                }

                [System.Diagnostics.DebuggerHidden]
                IEnumerator IEnumerable.GetEnumerator()
                {
                    return ((IEnumerable<T>)this).GetEnumerator();
                }
            }
        }
    }
}
