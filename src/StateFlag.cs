namespace alleBex
{
    /// <summary>
    /// The side of a string that StringExtensions pads or trims.
    /// </summary>
    internal enum StateFlag
    {
        Leading,
        Trailing
    }
}
