using System;
using System.Collections.Generic;

namespace alleBex
{
    internal static partial class QueryHelpers
    {
        /// <summary>
        /// Reads the source one chunk at a time; a chunk is a run of neighbouring equal items.
        /// Disposing it releases the source's enumerator.
        /// </summary>
        private sealed class ChunkReader<T> : IDisposable
        {
            private readonly IEnumerator<T> enumerator;
            private bool hasItem;

            public ChunkReader(IEnumerable<T> source)
            {
                enumerator = source.GetEnumerator();
                hasItem = enumerator.MoveNext();
            }

            public IList<T> Current { get; private set; }

            public bool MoveNext()
            {
                if (!hasItem)
                {
                    return false;
                }
                var chunk = new List<T> { enumerator.Current };
                while ((hasItem = enumerator.MoveNext()) && EqualityComparer<T>.Default.Equals(enumerator.Current, chunk[0]))
                {
                    chunk.Add(enumerator.Current);
                }
                Current = chunk;
                return true;
            }

            public void Dispose()
            {
                enumerator.Dispose();
            }
        }
    }
}
