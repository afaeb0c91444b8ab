namespace alleBex.Core.Revit.Utilities
{
    /// <summary>
    /// Texts of the properties panel grid; each text is its own name.
    /// </summary>
    internal static class StringConstants
    {
        internal static string GridText110 => nameof(GridText110);
    }
}
