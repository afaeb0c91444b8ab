using System;
using System.Collections.Generic;

namespace alleBex;

internal static partial class QueryHelpers
{
	/// <summary>
	/// Lazily yields the result of every source item whose selector reports success and skips the
	/// rest; enumeration does not stop at the first failure.
	/// </summary>
	private sealed class SelectWhileIterator<TSource, TResult>
	{
		public IEnumerable<TSource> Source;

		public Func<TSource, (bool success, TResult result)> TrySelector;

		internal IEnumerable<TResult> SelectWhile()
		{
			foreach (TSource item in Source)
			{
				(bool, TResult) valueTuple = TrySelector(item);
				if (valueTuple.Item1)
				{
					yield return valueTuple.Item2;
				}
			}
		}
	}

	/// <summary>
	/// The distinct keys in first-seen order and, at the same positions, how often each was seen.
	/// </summary>
	private struct ListPair<TSource, TKey>
	{
		public List<TKey> Items;

		public List<int> Indexes;
	}

	/// <summary>
	/// Each key's position in ListPair; a null key cannot be a dictionary key, so its position is
	/// kept in Limit.
	/// </summary>
	private struct CountState<TSource, TKey>
	{
		public Dictionary<TKey, int> Counts;

		public int? Limit;
	}

	private sealed partial class DistinctIndexBuilder<TSource, TKey>
	{
		public IEqualityComparer<TKey> Comparer;

		public IEnumerable<TSource> Source;

		public Func<TSource, TKey> KeySelector;

		internal void BuildIndex(IEqualityComparer<TKey> comparer, ref ListPair<TSource, TKey> lists)
		{
			CountState<TSource, TKey> state = default;
			state.Counts = new Dictionary<TKey, int>(comparer);
			NullableIntReset.ResetValue(ref state.Limit);
			lists.Items = new List<TKey>();
			lists.Indexes = new List<int>();
			bool havePreviousKey = ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(79348) != 0;
			TKey previousKey = default(TKey);
			int index = ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(79352);
			foreach (TSource item in Source)
			{
				TKey key = KeySelector(item);
				// Runs of equal keys reuse the previous index without a dictionary lookup; the
				// hash codes are compared before Equals.
				if ((havePreviousKey && comparer.GetHashCode(previousKey) == comparer.GetHashCode(key) && comparer.Equals(previousKey, key))
					|| TryGetIndex(key, out index, ref state))
				{
					List<int> indexes = lists.Indexes;
					indexes[index] = indexes[index] + ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(79356);
				}
				else
				{
					// Each new key's index is its first-seen position, so Items and Indexes stay
					// parallel.
					index = lists.Items.Count;
					// Null keys cannot be dictionary keys, so the position of a null key is held
					// in state.Limit.
					if (key != null)
					{
						state.Counts[key] = index;
					}
					else
					{
						state.Limit = index;
					}
					lists.Items.Add(key);
					lists.Indexes.Add(ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(79360));
				}
				previousKey = key;
				havePreviousKey = ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(79364) != 0;
			}
		}

		/// <summary>
		/// The index already given to the key: from the dictionary, or from state.Limit for a null
		/// key.
		/// </summary>
		private static bool TryGetIndex(TKey key, out int index, ref CountState<TSource, TKey> state)
		{
			if (key != null)
			{
				return state.Counts.TryGetValue(key, out index);
			}
			index = state.Limit.GetValueOrDefault();
			return state.Limit.HasValue;
		}
	}
}
