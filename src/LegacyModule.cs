namespace alleBex
{
    /// <summary>
    /// Links shown in messages; null until the host sets them, like the commands' help links.
    /// </summary>
    internal static class LegacyModule
    {
        internal static string DefaultPropertiesHttpsSheetsHyperlink { get; set; } = null;
    }
}
