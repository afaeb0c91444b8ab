/*
 * Runs a delegate until it succeeds or the attempts run out, and returns whether any attempt
 * succeeded. The generic overload passes the value out and gives default(T) on failure. The Action
 * overload wraps its delegate as one that returns null.
 */
namespace alleBex
{
    using System;

    internal static class RetryHelper
    {
        public static bool Retry<T>(Func<T> action, out T result, Action<Exception> onError = null, Action onFinally = null, int retries = 1, int delayMilliseconds = 0)
        {
            // Makes retries + 1 attempts: the default of 1 gives two. A negative count makes no
            // attempt and returns false.
            for (int i = 0; i <= retries; i++)
            {
                try
                {
                    result = action();
                    return true;
                }
                catch (Exception exception)
                {
                    if (onError != null)
                    {
                        onError(exception);
                    }
                    // Also sleeps after the final failed attempt, before false is returned.
                    System.Threading.Thread.Sleep(delayMilliseconds);
                    continue;
                }
                finally
                {
                    // Runs after every attempt, including the successful one, before its result is
                    // returned.
                    if (onFinally != null)
                    {
                        onFinally();
                    }
                }
            }
            result = default(T);
            return false;
        }

        public static bool Retry(Action action, Action<Exception> onError = null, Action onFinally = null, int retries = 1, int delayMilliseconds = 0)
        {
            object ignored;
            // A null action counts as an immediate success.
            bool succeeded = Retry<object>(delegate {
                Action current = action;
                if (current != null)
                {
                    current();
                }
                return null;
            }, out ignored, onError, onFinally, retries, delayMilliseconds);
            return succeeded;
        }
    }
}
