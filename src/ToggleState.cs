namespace alleBex
{
    /// <summary>
    /// The kind of characters that StringExtensions pads or trims: digits, or capital letters.
    /// </summary>
    internal enum ToggleState
    {
        Digit,
        Letter
    }
}
