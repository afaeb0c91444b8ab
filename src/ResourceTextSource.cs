namespace alleBex
{
    /// <summary>
    /// Text in its normalised form, the form that keys compared without regard to case share.
    /// </summary>
    internal static class ResourceTextSource
    {
        internal static string Normalize(string text) => text?.ToUpperInvariant();

        internal static string Invoke(string text) => Normalize(text);

        internal static string Execute(string text) => Normalize(text);
    }
}
