// Proxy classes: each wraps one real member, its receiver first.
using System;

namespace alleBex
{

    internal static class YokeBracket
    {
        internal static TResult Invoke<T, TResult>(Func<T, TResult> function, T argument) => function(argument);
    }

    internal static class YardHolder
    {
        internal static bool Run(AssemblyViewBase builder) => builder.PlaceDimensions;
    }
}
