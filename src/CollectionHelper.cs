using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    /// <summary>
    /// Small sequence and dictionary helpers. Several names do the same work; each is the name
    /// that its callers use.
    /// </summary>
    internal static class CollectionHelper
    {
        #region Emptiness

        public static bool IsNullOrEmpty<T>(IEnumerable<T> source)
        {
            return source == null || !source.Any();
        }

        public static bool IsEmpty<T>(this IEnumerable<T> source)
        {
            return !source.Any();
        }

        public static bool HasItems<T>(IEnumerable<T> source)
        {
            return source != null && source.Any();
        }

        public static bool IsAny<T>(this IEnumerable<T> source) => HasItems(source);

        /// <summary>
        /// The index of the first true flag; with none true, -1 when none is allowed, else 0.
        /// </summary>
        public static int FindTrue(this IList<bool> flags, bool allowNone = false)
        {
            int index = flags.IndexOf(true);
            return index >= 0 || allowNone ? index : 0;
        }

        public static bool Any<T>(IEnumerable<T> source)
        {
            return source.Any();
        }

        public static bool Any<T>(IEnumerable<T> source, Func<T, bool> predicate)
        {
            return source.Any(predicate);
        }

        public static bool None<T>(this IEnumerable<T> source, Func<T, bool> predicate = null)
        {
            return predicate == null ? !source.Any() : !source.Any(predicate);
        }

        /// <summary>
        /// True when every item satisfies the predicate.
        /// </summary>
        public static bool Matches<T>(IEnumerable<T> source, Func<T, bool> predicate)
        {
            return source.All(predicate);
        }

        /// <summary>
        /// True when every item matches the first one; an empty sequence matches.
        /// </summary>
        public static bool AllMatch<T>(IEnumerable<T> source, Func<T, T, bool> match)
        {
            T[] items = source.ToArray();
            return items.All(item => match(items[0], item));
        }

        #endregion

        #region Membership

        public static bool IsAnyOf<T>(T value, params T[] values)
        {
            return values.Contains(value);
        }

        public static bool IsAnyOf<T>(T value, IEnumerable<T> values)
        {
            return values.Contains(value);
        }

        public static bool IsOneOf<T>(T value, params T[] values)
        {
            return values.Contains(value);
        }

        public static bool IsOneOf<T>(T value, IEnumerable<T> values)
        {
            return values.Contains(value);
        }

        public static bool IsIn<T>(this T value, params T[] values)
        {
            return values.Contains(value);
        }

        public static bool IsIn<T>(this T value, IEnumerable<T> values)
        {
            return values.Contains(value);
        }

        public static bool In<T>(T value, params T[] values)
        {
            return values.Contains(value);
        }

        public static bool ContainsItem<T>(T value, IEnumerable<T> values)
        {
            return values.Contains(value);
        }

        #endregion

        #region Single items as sequences

        public static IEnumerable<T> Yield<T>(this T item)
        {
            yield return item;
        }

        public static IEnumerable<T> eca85452524b7502379983b816e15116640<T>(T item)
        {
            return Yield(item);
        }

        public static IEnumerable<T> ToEnumerable<T>(this T item)
        {
            return Yield(item);
        }

        public static IEnumerable<T> ToEnumerable<T>(this (T, T) pair)
        {
            return new[] { pair.Item1, pair.Item2 };
        }

        public static IEnumerable<T> ToSequence<T>((T, T) pair)
        {
            return new[] { pair.Item1, pair.Item2 };
        }

        /// <summary>
        /// Endless; callers take as many as they need.
        /// </summary>
        public static IEnumerable<T> Repeat<T>(T item)
        {
            while (true)
            {
                yield return item;
            }
        }

        #endregion

        #region Filtering and shaping

        public static IEnumerable<T> WhereNotNull<T>(this IEnumerable<T> source)
        {
            return source.Where(item => item != null);
        }

        public static IEnumerable<string> WhereNotEmpty(IEnumerable<string> source)
        {
            return source.Where(item => !string.IsNullOrEmpty(item));
        }

        public static IEnumerable<string> WhereNotNullOrEmpty(IEnumerable<string> source)
        {
            return WhereNotEmpty(source);
        }

        public static IEnumerable<string> FilterValues(IEnumerable<string> source)
        {
            return WhereNotEmpty(source);
        }

        public static IEnumerable<string> Cleaned(IEnumerable<string> source)
        {
            return WhereNotEmpty(source);
        }

        public static IEnumerable<T> Flatten<T>(IEnumerable<T> source)
        {
            return WhereNotNull(source);
        }

        public static IEnumerable<T> OrEmpty<T>(IEnumerable<T> source)
        {
            return source ?? Enumerable.Empty<T>();
        }

        public static IEnumerable<T> Enumerate<T>(IEnumerable<T> source)
        {
            return OrEmpty(source);
        }

        public static IEnumerable<T> Without<T>(IEnumerable<T> source, T item)
        {
            return source.Where(x => !EqualityComparer<T>.Default.Equals(x, item));
        }

        public static IEnumerable<T> Distinct<T>(IEnumerable<T> source)
        {
            return source.Distinct();
        }

        public static IEnumerable<T> Append<T>(IEnumerable<T> source, T item)
        {
            return source.Concat(Yield(item));
        }

        public static IEnumerable<T> Prepend<T>(IEnumerable<T> source, T item)
        {
            return Yield(item).Concat(source);
        }

        public static IEnumerable<T?> AsNullable<T>(IEnumerable<T> source) where T : struct
        {
            return source.Select(item => (T?)item);
        }

        public static T FirstOrDefault<T>(IEnumerable<T> source, T defaultValue)
        {
            foreach (T item in source)
            {
                return item;
            }
            return defaultValue;
        }

        /// <summary>
        /// Pairs every item of the first sequence with every item of the second.
        /// </summary>
        public static IEnumerable<(T1, T2)> PairWith<T1, T2>(IEnumerable<T1> first, IEnumerable<T2> second)
        {
            return from a in first from b in second select (a, b);
        }

        public static IEnumerable<(T, T)> Pair<T>(IEnumerable<T> first, IEnumerable<T> second)
        {
            return PairWith(first, second);
        }

        /// <summary>
        /// Pairs each item with each of the items that the selector gives for it.
        /// </summary>
        public static IEnumerable<(T, TOther)> ExpandWith<T, TOther>(IEnumerable<T> source, Func<T, IEnumerable<TOther>> selector)
        {
            return from item in source from other in selector(item) select (item, other);
        }

        /// <summary>
        /// The keys that occur more than once; string keys compare without case when asked.
        /// </summary>
        public static IEnumerable<string> GetDuplicates<T>(IEnumerable<T> source, Func<T, string> keySelector, bool ignoreCase)
        {
            StringComparer comparer = ignoreCase ? StringComparer.OrdinalIgnoreCase : StringComparer.Ordinal;
            return source.Select(keySelector).GroupBy(key => key, comparer).Where(group => group.Count() > 1).Select(group => group.Key);
        }

        public static IEnumerable<string> SelectItems<T>(IEnumerable<T> source, Func<T, string> keySelector, bool ignoreCase)
        {
            return GetDuplicates(source, keySelector, ignoreCase);
        }

        /// <summary>
        /// The first item when all items share one key, otherwise the default.
        /// </summary>
        public static T SingleDistinctOrDefault<T, TKey>(IEnumerable<T> source, Func<T, TKey> keySelector)
        {
            T[] items = source.ToArray();
            return items.Select(keySelector).Distinct().Count() == 1 ? items[0] : default;
        }

        /// <summary>
        /// The first item of the largest group of equal keys; the default for an empty sequence.
        /// </summary>
        public static T MostCommonBy<T, TKey>(this IEnumerable<T> source, Func<T, TKey> keySelector)
        {
            IGrouping<TKey, T> largest = source.GroupBy(keySelector).OrderByDescending(group => group.Count()).FirstOrDefault();
            return largest == null ? default : largest.First();
        }

        public static (T, T) MinMax<T>(this IEnumerable<T> source)
        {
            T[] items = source.ToArray();
            return (items.Min(), items.Max());
        }

        public static (T, T) GetMinMax<T>(IEnumerable<T> source)
        {
            return MinMax(source);
        }

        #endregion

        #region Materializing

        public static HashSet<T> ToHashSet<T>(IEnumerable<T> source)
        {
            return new HashSet<T>(source);
        }

        public static HashSet<T> CreateHashSet<T>(IEnumerable<T> source)
        {
            return ToHashSet(source);
        }

        public static HashSet<T> Materialize<T>(IEnumerable<T> source)
        {
            return ToHashSet(source);
        }

        public static List<T> Collect<T>(IEnumerable<T> source)
        {
            return source.ToList();
        }

        public static Dictionary<TKey, T[]> ToGroupedDictionary<T, TKey>(IEnumerable<T> source, Func<T, TKey> keySelector)
        {
            return source.GroupBy(keySelector).ToDictionary(group => group.Key, group => group.ToArray());
        }

        public static void AddRange<T>(ICollection<T> target, IEnumerable<T> items)
        {
            foreach (T item in items)
            {
                target.Add(item);
            }
        }

        #endregion

        #region Dictionaries

        public static TValue GetValueOrDefault<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, TValue defaultValue = default)
        {
            return dictionary.TryGetValue(key, out TValue value) ? value : defaultValue;
        }

        public static TValue GetOrAdd<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, Func<TKey, TValue> factory)
        {
            if (!dictionary.TryGetValue(key, out TValue value))
            {
                value = factory(key);
                dictionary[key] = value;
            }
            return value;
        }

        public static void Add2Dict<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, TValue value)
        {
            dictionary.Add(key, value);
        }

        /// <summary>
        /// Adds the entry, or replaces the value of an existing one.
        /// </summary>
        public static void AddIfAdapted<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, TValue value)
        {
            dictionary[key] = value;
        }

        #endregion
    }
}
