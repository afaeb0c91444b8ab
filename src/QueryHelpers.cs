/*
 * Extension helpers for sequences: flattening an untyped sequence, running an action over items,
 * joining items into text, keeping or grouping items by key, indexing, splitting into fixed-size
 * lists, taking the tail, and walking a tree depth first. Many methods are one-line aliases that
 * forward to another helper here or to the matching Enumerable method, so they behave exactly like
 * their target. Each, Do, Apply and Peek copy the source to an array and run the action at once,
 * while SelectMany, Index, Chunk and Traverse yield their results lazily.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    internal static partial class QueryHelpers
    {
        public static IEnumerable<object> SelectMany(this IEnumerable source, Func<object, IEnumerable> selector)
        {
            // This method is not an iterator, so both null checks run when it is called rather
            // than when the result is first enumerated.
            if (source == null)
            {
                throw Holder0316.ec8891c8d34aaa140386e906e3845576110(ResourceStrings.ecb441b6ba8da89dcfb8896454cf73b9af0(179244));
            }

            if (selector == null)
            {
                throw Holder0316.ec8891c8d34aaa140386e906e3845576110(ResourceStrings.ecb441b6ba8da89dcfb8896454cf73b9af0(180467));
            }

            // The flattening itself is lazy and calls selector once per item as enumeration
            // reaches it; for items a and b with children [1, 2] and [3], it yields 1, 2, 3.
            return from object item in source
                from object child in selector(item)
                select child;
        }

        /// <summary>
        /// Names of the sequence arguments of the many-sequence queries, by position, for their
        /// argument errors.
        /// </summary>
        private static readonly string[] ArgumentNames = { "firstSource", "secondSource", "thirdSource", "fourthSource", "fifthSource", "sixthSource", "seventhSource", "eighthSource" };

        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            // Runs eagerly in source order; if the action throws, the loop stops and the items
            // before it have already been processed.
            foreach (T item in source)
            {
                action(item);
            }
        }

        /// <summary>
        /// Runs the action on every item at once and returns the items, so the call works both as
        /// a statement and inside a query.
        /// </summary>
        public static T[] Each<T>(this IEnumerable<T> source, Action<T> action)
        {
            // Copying first means the source is enumerated only once, and the array returned is
            // the same set of items the action saw.
            T[] items = source.ToArray();
            ForEach(items, action);
            return items;
        }

        public static T[] Do<T>(this IEnumerable<T> source, Action<T> action) => Each(source, action);

        public static T[] Apply<T>(this IEnumerable<T> source, Action<T> action) => Each(source, action);

        public static T[] Peek<T>(this IEnumerable<T> source, Action<T> action) => Each(source, action);

        /// <summary>
        /// string.Join turns each item into text and writes null items as empty text; [1, 2, 3]
        /// with "," gives "1,2,3", and the default separator simply concatenates.
        /// </summary>
        public static string Join<T>(this IEnumerable<T> source, string separator = "") => string.Join(separator, source);

        public static string JoinStrings<T>(this IEnumerable<T> source, string separator) => Join(source, separator);

        public static string JoinToString<T>(this IEnumerable<T> source, string separator) => Join(source, separator);

        /// <summary>
        /// Keeps the first item of each key, in the order of the source.
        /// </summary>
        public static IEnumerable<TSource> DistinctBy<TSource, TKey>(this IEnumerable<TSource> source, Func<TSource, TKey> keySelector)
        {
            return new DistinctByQuery<TSource, TKey> { source = source, keySelector = keySelector }.Enumerate();
        }

        /// <summary>
        /// Puts the items of each key next to each other, keys in the order they first appear.
        /// </summary>
        public static IEnumerable<TSource> ArrangeBy<TSource, TKey>(this IEnumerable<TSource> source, Func<TSource, TKey> keySelector)
            => source.GroupBy(keySelector).SelectMany(group => group);

        public static T First<T>(IEnumerable<T> source) => Enumerable.First(source);

        public static T FirstItem<T>(this IEnumerable<T> source) => Enumerable.First(source);

        public static T TakeFirst<T>(this IEnumerable<T> source) => Enumerable.First(source);

        /// <summary>
        /// On an empty source this returns default(T), which is 0 for numbers and null for
        /// reference types.
        /// </summary>
        public static T FirstOrDefault<T>(IEnumerable<T> source) => Enumerable.FirstOrDefault(source);

        public static T FirstOrNull<T>(this IEnumerable<T> source) where T : class => Enumerable.FirstOrDefault(source);

        /// <summary>
        /// Unlike the aliases below, which are typed as plain sequences, this keeps the ordered
        /// type, so ThenBy can follow; Enumerable.OrderBy is stable, so items with equal keys keep
        /// their source order.
        /// </summary>
        public static IOrderedEnumerable<TSource> OrderBy<TSource, TKey>(IEnumerable<TSource> source, Func<TSource, TKey> keySelector) => Enumerable.OrderBy(source, keySelector);

        public static IEnumerable<TSource> OrderByKey<TSource, TKey>(this IEnumerable<TSource> source, Func<TSource, TKey> keySelector) => Enumerable.OrderBy(source, keySelector);

        public static IEnumerable<TSource> OrderByValue<TSource, TKey>(this IEnumerable<TSource> source, Func<TSource, TKey> keySelector) => Enumerable.OrderBy(source, keySelector);

        public static IEnumerable<TSource> OrderByScore<TSource, TKey>(this IEnumerable<TSource> source, Func<TSource, TKey> keySelector) => Enumerable.OrderBy(source, keySelector);

        public static IEnumerable<TSource> SortBy<TSource, TKey>(this IEnumerable<TSource> source, Func<TSource, TKey> keySelector) => Enumerable.OrderBy(source, keySelector);

        public static IEnumerable<TSource> RankBy<TSource, TKey>(this IEnumerable<TSource> source, Func<TSource, TKey> keySelector) => Enumerable.OrderBy(source, keySelector);

        public static IOrderedEnumerable<TSource> OrderByDescending<TSource, TKey>(IEnumerable<TSource> source, Func<TSource, TKey> keySelector) => Enumerable.OrderByDescending(source, keySelector);

        public static IEnumerable<TSource> SortDescending<TSource, TKey>(this IEnumerable<TSource> source, Func<TSource, TKey> keySelector) => Enumerable.OrderByDescending(source, keySelector);

        /// <summary>
        /// Positions start at zero: ["a", "b"] gives (0, "a") and (1, "b").
        /// </summary>
        public static IEnumerable<KeyValuePair<int, T>> Index<T>(this IEnumerable<T> source) => source.Select((item, index) => new KeyValuePair<int, T>(index, item));

        public static IEnumerable<KeyValuePair<int, T>> WithIndex<T>(this IEnumerable<T> source) => Index(source);

        /// <summary>
        /// Lets a position and its item be taken apart in a foreach.
        /// </summary>
        public static void Deconstruct<TKey, TValue>(this KeyValuePair<TKey, TValue> pair, out TKey key, out TValue value)
        {
            // With this, foreach (var (i, x) in source.Index()) splits each pair into position and
            // item.
            key = pair.Key;
            value = pair.Value;
        }

        /// <summary>
        /// Splits the items into lists of the given size; the last list holds what is left.
        /// </summary>
        public static IEnumerable<IList<T>> Chunk<T>(IEnumerable<T> source, int size)
        {
            // A fresh list is started after every yield, so a list already handed out is never
            // changed later.
            List<T> chunk = new List<T>(size);
            foreach (T item in source)
            {
                chunk.Add(item);
                // Five items with size 2 give [1, 2], [3, 4], [5]; with size 0 this test never
                // matches after an Add, so every item ends up in one list.
                if (chunk.Count == size)
                {
                    yield return chunk;
                    chunk = new List<T>(size);
                }
            }
            // An empty source yields no list at all.
            if (chunk.Count > 0)
            {
                yield return chunk;
            }
        }

        public static IEnumerable<T> TakeLast<T>(IEnumerable<T> source, int count)
        {
            // The array gives the length needed to know how many leading items to skip.
            T[] items = source.ToArray();
            // Five items with count 2 skip 3 and leave the last two; a count above the length
            // skips none, and a count of zero or less skips everything.
            return items.Skip(Math.Max(0, items.Length - count));
        }

        /// <summary>
        /// The root first, then each child's own subtree in turn, depth first.
        /// </summary>
        public static IEnumerable<T> Traverse<T>(T root, Func<T, IEnumerable<T>> childSelector)
        {
            // An explicit stack replaces recursion, so a deep tree does not deepen the call stack.
            Stack<T> pending = new Stack<T>();
            pending.Push(root);
            while (pending.Count > 0)
            {
                T item = pending.Pop();
                yield return item;
                // Children are pushed in reverse so the first child is popped first; a null child
                // list counts as none. For root R with children A and B, where A has child C, the
                // order is R, A, C, B.
                foreach (T child in (childSelector(item) ?? Enumerable.Empty<T>()).Reverse())
                {
                    pending.Push(child);
                }
            }
        }
    }
}
