/*
 * Both iterators lazily pad a source sequence to at least Count items, filling each missing slot
 * from Selector or, when it is null, from Fallback. The first adds the padding after the source.
 * The second buffers up to Count items and puts the padding before them when the source is short.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace alleBex
{
    internal static partial class QueryHelpers
    {
        private sealed class IndexedSequenceIterator<T> : IEnumerable<T>
        {
            public IEnumerable<T> Source;
            public Func<int, T> Selector;
            public T Fallback;
            public int Count;

            public IEnumerator<T> GetEnumerator()
            {
                var index = 0;
                foreach (var items in Source)
                {
                    yield return items;
                    index++;
                }

                // index carries on from the number of source items, so Selector gets absolute
                // positions. With 2 items and Count 5 it yields Selector(2), (3) and (4), and a
                // source of Count or more items gets no padding.
                for (; index < Count; index++)
                    yield return Selector == null
                        ? Fallback
                        : Selector(index);
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }

        private sealed class IndexedSequenceState<T>
        {
            public Func<int, T> Selector;
            public T Fallback;
            public int Count;
            public IEnumerable<T> Source;

            internal T SelectOrFallback(int position)
                => Selector == null ? Fallback : Selector(position);

            internal IEnumerable<T> Enumerate()
            {
                var buffer = new T[Count];

                var fillIndex = 0;
                using (var enumerator = Source.GetEnumerator())
                {
                    // Reads at most Count items, which is enough to tell whether the source is
                    // short.
                    for (; fillIndex < Count && enumerator.MoveNext(); fillIndex++)
                        buffer[fillIndex] = enumerator.Current;

                    // The source reached Count, so it passes through unchanged: first the buffered
                    // items, then the rest of the enumerator.
                    if (fillIndex == Count)
                    {
                        for (var position = 0; position < fillIndex; position++)
                            yield return buffer[position];

                        while (enumerator.MoveNext())
                            yield return enumerator.Current;

                        yield break;
                    }
                }

                // Here padding positions start at 0. With 2 items and Count 5 it yields
                // Selector(0), (1) and (2), then both buffered items.
                var remaining = Count - fillIndex;
                for (var position = 0; position < remaining; position++)
                    yield return SelectOrFallback(position);

                for (var position = 0; position < fillIndex; position++)
                    yield return buffer[position];
            }
        }

        private sealed partial class AccumulatorState<TSource, TResult>
        {
            public IEnumerable<TSource> Source;
            public Func<TSource, TSource, TResult> Combiner;
        }
    }
}
