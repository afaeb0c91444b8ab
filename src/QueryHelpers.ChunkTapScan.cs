/*
 * Holds the state behind three lazy sequence operators: each holder's fields are set first, then
 * its iterator method runs only as the caller enumerates.
 */
using System;
using System.Collections.Generic;

namespace alleBex
{
    internal static partial class QueryHelpers
    {
        private sealed class ChunkHolder<T>
        {
            public IEnumerable<T> source;

            internal IEnumerable<IList<T>> Chunk()
            {
                // The using block disposes the reader when enumeration finishes or the caller
                // stops early.
                using (var reader = new ChunkReader<T>(source))
                {
                    while (reader.MoveNext())
                    {
                        yield return reader.Current;
                    }
                }
            }
        }

        private sealed class TapHolder<T>
        {
            public IEnumerable<T> source;
            public Action<T> action;

            internal IEnumerable<T> Tap()
            {
                foreach (T item in source)
                {
                    // The action sees each item before the caller does, and runs again on every
                    // re-enumeration.
                    action(item);
                    yield return item;
                }
            }
        }

        private sealed class ScanHolder<T>
        {
            public T seed;
            public IEnumerable<T> source;
            public Func<T, T, T> accumulator;

            internal IEnumerable<T> Scan()
            {
                T accumulated = seed;
                using (IEnumerator<T> sourceEnumerator = source.GetEnumerator())
                {
                    // An empty source yields nothing, not even the seed.
                    if (!sourceEnumerator.MoveNext())
                    {
                        yield break;
                    }

                    yield return accumulated;
                    T item = sourceEnumerator.Current;

                    // Each step folds in the element before the current one, so source 1,2,3 with
                    // seed 0 and addition yields 0, 1, 3.
                    while (sourceEnumerator.MoveNext())
                    {
                        accumulated = accumulator(accumulated, item);
                        yield return accumulated;
                        item = sourceEnumerator.Current;
                    }
                }
            }
        }
    }
}
