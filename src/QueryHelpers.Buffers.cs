using System;
using System.Collections;
using System.Collections.Generic;

namespace alleBex
{
    internal static partial class QueryHelpers
    {
        /// <summary>
        /// The placeholder that a spent enumerator field is set to, so it is not disposed twice.
        /// </summary>
        private static class EnumeratorHolder
        {
            public static readonly IEnumerator DefaultEnumerator = new object[0].GetEnumerator();
        }

        /// <summary>
        /// The placeholder that a released resource field is set to.
        /// </summary>
        private static class DisposableHolder
        {
            public static readonly IDisposable Disposable = new EmptyDisposable();

            private sealed class EmptyDisposable : IDisposable
            {
                public void Dispose()
                {
                }
            }
        }

        private static class SequenceCaster
        {
            public static IEnumerable<T> Memoize<T>(IEnumerable<T> source)
            {
                return new MemoizedSequence<T>(source);
            }

            public static IEnumerable<T> AsSequence<T>(IEnumerable<T> source)
            {
                return Memoize(source);
            }
        }

        private static class Memoizer
        {
            public static IEnumerable<T> Memoize<T>(IEnumerable<T> source)
            {
                return SequenceCaster.Memoize(source);
            }
        }

        /// <summary>
        /// Reads the source once, on demand, and keeps each item, so it can be walked again as
        /// often as needed. Disposing it releases the source's enumerator.
        /// </summary>
        private sealed class MemoizedSequence<T> : IEnumerable<T>, IDisposable
        {
            private readonly IEnumerable<T> source;
            private readonly List<T> items = new List<T>();
            private IEnumerator<T> sourceEnumerator;
            private bool exhausted;

            public MemoizedSequence(IEnumerable<T> source)
            {
                this.source = source;
            }

            public IEnumerator<T> GetEnumerator()
            {
                for (var index = 0; index < items.Count || ReadNext(); index++)
                {
                    yield return items[index];
                }
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }

            private bool ReadNext()
            {
                if (exhausted)
                {
                    return false;
                }
                if (sourceEnumerator == null)
                {
                    sourceEnumerator = source.GetEnumerator();
                }
                if (sourceEnumerator.MoveNext())
                {
                    items.Add(sourceEnumerator.Current);
                    return true;
                }
                Dispose();
                return false;
            }

            public void Dispose()
            {
                exhausted = true;
                if (sourceEnumerator != null)
                {
                    sourceEnumerator.Dispose();
                    sourceEnumerator = null;
                }
            }
        }
    }
}
