/*
 * Merges two sequences that are already sorted by key into one result sequence in a single forward
 * pass, like a full outer join: matched pairs go through one selector and unmatched elements from
 * either side through their own. The two cache classes expose identity and first-argument methods
 * on one shared instance per closed generic type, and SelectorCache also holds static delegate
 * fields. SortedJoin reads its public fields lazily, so they must all be set before JoinSorted is
 * enumerated.
 */
using System;
using System.Collections.Generic;

namespace alleBex
{
    internal static partial class QueryHelpers
    {
        private sealed partial class DelegateCache<T>
        {
            /// <summary>
            /// One shared instance exists per type argument, because static fields belong to each
            /// closed generic type.
            /// </summary>
            public static readonly DelegateCache<T> Instance = new DelegateCache<T>();

            internal T Identity2(T value)
            {
                return value;
            }

            internal T Passthrough(T value)
            {
                return value;
            }

            internal T Echo(T value)
            {
                return value;
            }

            /// <summary>
            /// The second argument is ignored.
            /// </summary>
            internal T SelectFirst(T first, T second)
            {
                return first;
            }
        }

        [Serializable]
        private sealed class SelectorCache<T, TKey>
        {
            /// <summary>
            /// These static fields are separate for each pair of type arguments and stay null until
            /// assigned.
            /// </summary>
            public static Func<T, T> PrimarySelector;
            public static Func<T, T> SecondarySelector;
            public static Func<T, T, T> Combiner;
            public static readonly SelectorCache<T, TKey> Instance = new SelectorCache<T, TKey>();

            internal T KeyIdentity(T value)
            {
                return value;
            }

            internal T KeyPassthrough(T value)
            {
                return value;
            }

            internal T KeySelectFirst(T first, T second)
            {
                return first;
            }
        }

        /// <summary>
        /// The sources, key selectors and result selectors are public fields rather than
        /// constructor arguments, so a missing one only fails once enumeration starts.
        /// </summary>
        private sealed class SortedJoin<TLeft, TRight, TKey, TResult>
        {
            public IEnumerable<TLeft> LeftSource;
            public IEnumerable<TRight> RightSource;
            public Func<TLeft, TKey> LeftKeySelector;
            public Func<TRight, TKey> RightKeySelector;
            public Func<TLeft, TResult> LeftOnlySelector;
            public Func<TRight, TResult> RightOnlySelector;
            public Func<TLeft, TRight, TResult> MatchSelector;

            /// <summary>
            /// Similar to Join, but over two sequences sorted by key, where an element
            /// without a match in the other sequence is still returned.
            /// </summary>
            internal IEnumerable<TResult> JoinSorted(IComparer<TKey> comparer)
            {

                // The using blocks dispose both enumerators even when the caller stops enumerating
                // early.
                using (var firstEnumerator = LeftSource.GetEnumerator())
                using (var secondEnumerator = RightSource.GetEnumerator())
                {

                    // These flags record whether each enumerator currently has an element, and the
                    // loop runs until both are exhausted.
                    bool firstNext = firstEnumerator.MoveNext();
                    bool secondNext = secondEnumerator.MoveNext();

                    while (firstNext || secondNext)
                    {
                        if (firstNext && secondNext)
                        {
                            TLeft firstValue = firstEnumerator.Current;
                            TKey firstValueKey = LeftKeySelector(firstValue);

                            TRight secondValue = secondEnumerator.Current;
                            TKey secondValueKey = RightKeySelector(secondValue);

                            // For example, left keys 1,3 and right keys 2,3 give LeftOnly(1), then
                            // RightOnly(2), then Match(3,3).
                            int compare = comparer.Compare(firstValueKey, secondValueKey);

                            // Since both inputs are ascending under this comparer, the smaller key
                            // cannot match anything later, so it is emitted alone.
                            if (compare < 0)
                            {
                                yield return LeftOnlySelector(firstValue);
                                firstNext = firstEnumerator.MoveNext();
                            }
                            else if (compare > 0)
                            {
                                yield return RightOnlySelector(secondValue);
                                secondNext = secondEnumerator.MoveNext();
                            }
                            else
                            {
                                // Both sides advance, so duplicate keys pair one to one: left 5,5
                                // against right 5 gives Match, then LeftOnly(5).
                                yield return MatchSelector(firstValue, secondValue);
                                firstNext = firstEnumerator.MoveNext();
                                secondNext = secondEnumerator.MoveNext();
                            }
                        }
                        else if (secondNext)
                        {
                            // The left side is exhausted, so the remaining right elements are
                            // emitted without comparing keys.
                            yield return RightOnlySelector(secondEnumerator.Current);
                            secondNext = secondEnumerator.MoveNext();
                        }
                        else
                        {
                            // The right side is exhausted, so the remaining left elements are
                            // emitted alone.
                            yield return LeftOnlySelector(firstEnumerator.Current);
                            firstNext = firstEnumerator.MoveNext();
                        }
                    }

                }

            }
        }
    }
}
