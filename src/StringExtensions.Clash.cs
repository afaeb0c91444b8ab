namespace alleBex
{
    internal static partial class StringExtensions
    {
        /// <summary>
        /// The text itself unless it is null, otherwise the fallback.
        /// </summary>
        public static string ValueOrDefault(string text, string fallback) => text ?? fallback;

        public static string Format(string format, object arg) => string.Format(format, arg);
    }
}
