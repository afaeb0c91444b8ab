/*
 * Small private helper classes whose instance methods have the shapes of LINQ selectors,
 * formatters and expression builders: identity and index-ignoring selectors, key/value and tuple
 * item readers, string conversion and formatting, member filtering, and matching members to
 * DataTable columns. Several generic helpers keep a static readonly Instance next to static
 * delegate fields, and each closed generic type has its own copy of these. The member helpers
 * chain together: a lambda such as x => x.Id is reduced to its MemberInfo, fields and writable
 * properties are kept, and each member becomes a boxed access on one shared parameter or is paired
 * with the column of the same name. Interleaver yields, at each step, the next element of every
 * sequence that still has one, in sequence order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;
using System.Threading;

namespace alleBex
{
    internal static partial class QueryHelpers
    {
        private sealed partial class IdentitySelector<T>
        {
            /// <summary>
            /// Returns the item unchanged and ignores the index, so it fits the (item, index)
            /// selector shape.
            /// </summary>
            internal T Identity(T item, int index)
            {
                return item;
            }
        }

        private sealed class FuncAdapter<TSource, TResult>
        {
            public Func<TSource, TResult> Selector;

            /// <summary>
            /// Adapts a one-argument Selector to the (item, index) shape by dropping the index;
            /// Selector must be set before the first call or the call throws
            /// NullReferenceException.
            /// </summary>
            internal TResult SelectWithIndex(TSource item, int index)
            {
                return this.Selector(item);
            }
        }

        [Serializable]
        private sealed class MemberFilter<T>
        {
            /// <summary>
            /// One shared instance per closed generic type, kept beside the static delegate slots
            /// below.
            /// </summary>
            public static readonly QueryHelpers.MemberFilter<T> Instance = new QueryHelpers.MemberFilter<T>();

            public static Func<MemberInfo, bool> MemberPredicate;
            public static Func<Expression<Func<T, object>>, bool> ExpressionPredicate;

            /// <summary>
            /// Fields always pass; a property passes only when it has a setter and no index
            /// parameters, so this[int] is rejected; methods, events and other member kinds fail.
            /// CanWrite is true even for a private setter.
            /// </summary>
            internal bool IsSerializableMember(MemberInfo member)
            {
                if (member.MemberType != MemberTypes.Field)
                {
                    PropertyInfo propertyInfo = member as PropertyInfo;
                    if (propertyInfo != null && propertyInfo.CanWrite)
                    {
                        return propertyInfo.GetIndexParameters().Length == 0;
                    }
                    return false;
                }
                return true;
            }

            internal bool IsNullExpression(Expression<Func<T, object>> item)
            {
                return item == null;
            }

            /// <summary>
            /// Removes one Convert or ConvertChecked node, which the compiler adds when a
            /// value-type member is boxed to object, e.g. x =&gt; (object)x.Age. The member must be
            /// read directly off the lambda parameter: x =&gt; x.Address.City fails because the
            /// inner expression is itself a member access, and a static member fails because its
            /// Expression is null.
            /// </summary>
            internal MemberInfo GetMemberFromExpression(LambdaExpression lambda)
            {
                Expression expression = lambda.Body;
                if (expression.NodeType == ExpressionType.Convert || expression.NodeType == ExpressionType.ConvertChecked)
                {
                    expression = ((UnaryExpression)expression).Operand;
                }
                MemberExpression memberExpression = expression as MemberExpression;
                if (memberExpression != null && memberExpression.Expression != null && memberExpression.Expression.NodeType == ExpressionType.Parameter)
                {
                    return memberExpression.Member;
                }
                // The reported parameter name is keyExpression whatever argument the lambda came
                // from.
                throw new ArgumentException(string.Format("Unsupported member expression: {0}", lambda), "keyExpression");
            }
        }

        private sealed class ColumnMapper
        {
            public DataColumnCollection Columns;

            /// <summary>
            /// Unwraps Nullable&lt;T&gt; to T, so an int? member is described as int, and looks up
            /// the column whose name equals the member name; the DataColumnCollection string
            /// indexer yields null when no such column exists, and that null is stored in the
            /// descriptor as is.
            /// </summary>
            internal ColumnDescriptor<MemberInfo, Type, DataColumn> CreateColumnMapping(KeyValuePair<MemberInfo, Type> pair)
            {
                MemberInfo key = pair.Key;
                Type type;
                if (pair.Value.IsGenericType && typeof(Nullable<>) == pair.Value.GetGenericTypeDefinition())
                {
                    type = pair.Value.GetGenericArguments()[0];
                }
                else
                {
                    type = pair.Value;
                }
                return new ColumnDescriptor<MemberInfo, Type, DataColumn>(key, type, this.Columns[pair.Key.Name]);
            }
        }

        private sealed class ParameterBinder<T>
        {
            public ParameterExpression Parameter;

            /// <summary>
            /// The member equal to MemberInfoHolder.Member is not read; a null constant of type
            /// object stands in its place, so the resulting expressions all have type object.
            /// </summary>
            internal Expression BuildMemberAccess(MemberInfo member)
            {
                if (member == MemberInfoHolder.Member)
                {
                    return Expression.Constant(null, typeof(object));
                }
                return this.BuildConvertedAccess(member);
            }

            /// <summary>
            /// Builds Parameter.member boxed to object; Parameter must be set first, and
            /// MakeMemberAccess throws if member is not a field or property of the parameter's
            /// type.
            /// </summary>
            internal UnaryExpression BuildConvertedAccess(MemberInfo member)
            {
                return Expression.Convert(Expression.MakeMemberAccess(this.Parameter, member), typeof(object));
            }
        }

        [Serializable]
        private sealed class StringAppender<TSource>
        {
            public static readonly QueryHelpers.StringAppender<TSource> Instance = new QueryHelpers.StringAppender<TSource>();

            public static Func<StringBuilder, TSource, StringBuilder> AppendFunc;

            /// <summary>
            /// With an unconstrained TSource this binds to Append(object), which appends ToString()
            /// of the item and nothing for null; returning the same builder lets calls be chained
            /// or used as a fold step.
            /// </summary>
            internal StringBuilder AppendValue(StringBuilder builder, TSource item)
            {
                return builder.Append(item);
            }
        }

        [Serializable]
        private sealed class KeyValuePairAccessors<TKey, TValue>
        {
            public static readonly QueryHelpers.KeyValuePairAccessors<TKey, TValue> Instance = new QueryHelpers.KeyValuePairAccessors<TKey, TValue>();

            public static Func<KeyValuePair<TKey, TValue>, TKey> KeySelector;
            public static Func<KeyValuePair<TKey, TValue>, TValue> ValueSelector;

            /// <summary>
            /// Plain readers of Key and Value, usable as key and element selectors over dictionary
            /// pairs.
            /// </summary>
            internal TKey GetKey(KeyValuePair<TKey, TValue> item)
            {
                return item.Key;
            }

            internal TValue GetValue(KeyValuePair<TKey, TValue> item)
            {
                return item.Value;
            }
        }

        [Serializable]
        private sealed class TupleItemAccessors<TKey, TValue>
        {
            public static readonly QueryHelpers.TupleItemAccessors<TKey, TValue> Instance = new QueryHelpers.TupleItemAccessors<TKey, TValue>();

            public static Func<System.ValueTuple<TKey, TValue>, TKey> Item1Selector;
            public static Func<System.ValueTuple<TKey, TValue>, TValue> Item2Selector;

            /// <summary>
            /// Read the two fields of a (TKey, TValue) value tuple.
            /// </summary>
            internal TKey GetFirstItem(System.ValueTuple<TKey, TValue> item)
            {
                return item.Item1;
            }

            internal TValue GetSecondItem(System.ValueTuple<TKey, TValue> item)
            {
                return item.Item2;
            }
        }

        [Serializable]
        private sealed class KeyValuePairProjections<TKey, TValue>
        {
            public static readonly QueryHelpers.KeyValuePairProjections<TKey, TValue> Instance = new QueryHelpers.KeyValuePairProjections<TKey, TValue>();

            public static Func<KeyValuePair<TKey, TValue>, TKey> PairKeySelector;
            public static Func<KeyValuePair<TKey, TValue>, TValue> PairValueSelector;

            /// <summary>
            /// Same Key and Value reads as KeyValuePairAccessors, held under separate static slots.
            /// </summary>
            internal TKey GetPairKey(KeyValuePair<TKey, TValue> item)
            {
                return item.Key;
            }

            internal TValue GetPairValue(KeyValuePair<TKey, TValue> item)
            {
                return item.Value;
            }
        }

        [Serializable]
        private sealed class TupleProjections<TKey, TValue>
        {
            public static readonly QueryHelpers.TupleProjections<TKey, TValue> Instance = new QueryHelpers.TupleProjections<TKey, TValue>();

            public static Func<System.ValueTuple<TKey, TValue>, TKey> TupleFirstSelector;
            public static Func<System.ValueTuple<TKey, TValue>, TValue> TupleSecondSelector;

            /// <summary>
            /// Same Item1 and Item2 reads as TupleItemAccessors, held under separate static slots.
            /// </summary>
            internal TKey GetTupleFirst(ValueTuple<TKey, TValue> item)
            {
                return item.Item1;
            }

            internal TValue GetTupleSecond(ValueTuple<TKey, TValue> item)
            {
                return item.Item2;
            }
        }

        private sealed class PrefixFormatter<T>
        {
            public string Prefix;

            /// <summary>
            /// Prefix is a composite format string with the value in slot {0}: Prefix "Row {0}" and
            /// 5 give "Row 5". Literal braces must be doubled, and a placeholder index above 0
            /// throws FormatException.
            /// </summary>
            internal string Format(T value)
            {
                return string.Format(this.Prefix, value);
            }
        }

        [Serializable]
        private sealed class StringConverter<TSource>
        {
            public static readonly QueryHelpers.StringConverter<TSource> Instance = new QueryHelpers.StringConverter<TSource>();

            public static Func<TSource, string> ToStringSelector;

            /// <summary>
            /// Null values give an empty string, and so does a ToString override that returns null,
            /// so the result is never null.
            /// </summary>
            internal string ToStringOrEmpty(TSource value)
            {
                return value?.ToString() ?? string.Empty;
            }
        }

        private sealed class LineWriter<T>
        {
            public Func<T, string> Formatter;

            /// <summary>
            /// Formatter must be set; each call writes one formatted line to standard output.
            /// </summary>
            internal void WriteLine(T value)
            {
                Console.WriteLine(this.Formatter(value));
            }
        }

        private sealed partial class Interleaver<T>
        {
            /// <summary>
            /// Source sequences; enumerators are created from them only on the first MoveNext, not
            /// when Interleave is called.
            /// </summary>
            public IEnumerable<IEnumerable<T>> Sequences;

            internal IEnumerable<IEnumerable<T>> Interleave()
            {
                // Starts in state -2; MoveNext acts only in states 0 and 2, so enumeration begins
                // once the state has been moved to 0.
                return new Interleaver<T>.InterleaveIterator(-2)
                {
                    outer = this
                };
            }

            private sealed partial class InterleaveIterator : IEnumerable<IEnumerable<T>>, IEnumerable, IEnumerator<IEnumerable<T>>, IDisposable, IEnumerator
            {
                /// <summary>
                /// Values used here: -2 created, 0 ready to start, -1 finished or running, -3
                /// enumerators open, 2 suspended after yielding a batch.
                /// </summary>
                private int state;

                private IEnumerable<T> current;

                /// <summary>
                /// Managed id of the thread that built this iterator.
                /// </summary>
                private int initialThreadId;
                public Interleaver<T> outer;

                /// <summary>
                /// One enumerator per source sequence; a slot is set to null once its sequence runs
                /// out.
                /// </summary>
                private IEnumerator<T>[] enumerators;

                [DebuggerHidden]
                public InterleaveIterator(int state)
                {
                    this.state = state;
                    this.initialThreadId = Thread.CurrentThread.ManagedThreadId;
                }

                [DebuggerHidden]
                void IDisposable.Dispose()
                {
                    // Enumerators are released only in the states where they are open (-3 while
                    // stepping, 2 between batches).
                    int num = this.state;
                    if (num == -3 || num == 2)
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

                bool IEnumerator.MoveNext()
                {
                    bool handled = false;
                    try
                    {
                        switch (this.state)
                        {
                            case 0:
                                this.state = -1;
                                // The enumerator factory is fetched once and cached in a static
                                // field, so later iterations of the same T reuse it.
                                Func<IEnumerable<T>, IEnumerator<T>> factory = EnumeratorCache<T>.EnumeratorFactory;
                                if (factory == null)
                                {
                                    factory = EnumeratorCache<T>.Instance.CreateEnumerator;
                                    EnumeratorCache<T>.EnumeratorFactory = factory;
                                }
                                this.enumerators = this.outer.Sequences.Select(factory).ToArray();
                                // Moving to -3 before the loop means an exception from any inner
                                // MoveNext makes the finally block dispose every open enumerator.
                                this.state = -3;
                                break;
                            case 2:
                                this.state = -3;
                                break;
                            default:
                                handled = true;
                                return false;
                        }

                        // Each step collects one element from every live enumerator. For {1,2,3}
                        // and {10} the batches are {1,10}, then {2}, then {3}, then the sequence
                        // ends.
                        T[] items = new T[this.enumerators.Length];
                        int count = 0;
                        for (int index = 0; index < this.enumerators.Length; index++)
                        {
                            if (this.enumerators[index] != null)
                            {
                                if (this.enumerators[index].MoveNext())
                                {
                                    items[count++] = this.enumerators[index].Current;
                                }
                                else
                                {
                                    // An exhausted enumerator is disposed at once and its slot
                                    // nulled, so later steps skip it without calling MoveNext
                                    // again.
                                    this.enumerators[index].Dispose();
                                    this.enumerators[index] = null;
                                }
                            }
                        }
                        // All sources are exhausted; everything is released and enumeration stops.
                        if (count == 0)
                        {
                            this.DisposeEnumerators();
                            handled = true;
                            return false;
                        }
                        // Trims the buffer to the elements actually collected, so a batch never
                        // contains default-value padding.
                        Array.Resize<T>(ref items, count);
                        this.current = items;
                        this.state = 2;
                        handled = true;
                        return true;
                    }
                    finally
                    {
                        // Reached only when an exception escapes, since every normal exit sets
                        // handled; disposal then releases the enumerators.
                        if (!handled)
                        {
                            ((IDisposable)this).Dispose();
                        }
                    }
                }

                private void DisposeEnumerators()
                {
                    // Marks the iterator finished, so further MoveNext calls return false and
                    // Dispose does not release twice.
                    this.state = -1;
                    IEnumerator<T>[] all = this.enumerators;
                    for (int num = 0; num < all.Length; num++)
                    {
                        IEnumerator<T> enumerator = all[num];
                        if (enumerator != null)
                        {
                            enumerator.Dispose();
                        }
                    }
                }
            }
        }
    }
}
