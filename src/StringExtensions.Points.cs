using System;

namespace alleBex
{
    internal static partial class StringExtensions
    {
        /// <summary>
        /// Runs the function for a text that is given and returns its result; an empty text is
        /// returned as it is.
        /// </summary>
        public static string PassWildCardTest(this string text, Func<string> whenGiven)
        {
            return IsNullOrEmpty(text) ? text : whenGiven();
        }
    }
}
