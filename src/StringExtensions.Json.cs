namespace alleBex
{
    internal static partial class StringExtensions
    {
        /// <summary>
        /// Reads a value from JSON text.
        /// </summary>
        public static T FromJson<T>(this string json)
        {
            return JsonHelper.Deserialize<T>(json);
        }
    }

    /// <summary>
    /// The side of a string that Pad and TakeCharacters work on.
    /// </summary>
    internal enum StateFlag
    {
        Leading = 0,
        Trailing = 1,
    }

    /// <summary>
    /// The kind of characters that Pad and TakeCharacters match: digits or capital letters.
    /// </summary>
    internal enum ToggleState
    {
        Number = 0,
        Letter = 1,
    }
}
