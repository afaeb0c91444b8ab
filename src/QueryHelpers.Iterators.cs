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

        /// <summary>
        /// Builds the error for a set of enumerators, as FirstEnumeratorCache does.
        /// </summary>
        private delegate TResult ErrorFactory<T, TResult>(T[] items);

        /// <summary>
        /// Whether the enumerator passed with it may still be advanced.
        /// </summary>
        private struct FlagBox<T>
        {
            public bool IsSet;
        }

        /// <summary>
        /// Advances the enumerator while the flag allows it; once the enumerator runs out the flag
        /// is cleared, so it is not asked again.
        /// </summary>
        private static bool ec3e97944b5f4eab84e9eece1286a948580<T>(IEnumerator<T> enumerator, ref FlagBox<T> flag)
        {
            return flag.IsSet && (flag.IsSet = enumerator.MoveNext());
        }

        /// <summary>
        /// The items of the source, each checked by the predicate as it is reached.
        /// </summary>
        private static IEnumerable<T> ec54a411bf2c00748be8b2b7f830820f000<T>(IEnumerable<T> source, Func<T, bool> predicate, Func<T, Exception> exceptionFactory)
        {
            return new ValidatedSequence<T> { Source = source, Predicate = predicate, ExceptionFactory = exceptionFactory }.Validate();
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
