namespace alleBex
{
    internal static partial class StringExtensions
    {
        /// <summary>
        /// The text in the user's language; the texts have no translations here, so it is the
        /// text itself.
        /// </summary>
        public static string Language(this string text) => text;

        /// <summary>
        /// The text followed by the hidden string of the key.
        /// </summary>
        public static string AppendLanguageStringToCurrent(this string text, int key) => string.Concat(text, ParameterIds.GetString(key));
    }
}
