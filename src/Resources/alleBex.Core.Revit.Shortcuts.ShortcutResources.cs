// Stands in for the missing resource file: each text returns its own name.
namespace alleBex.Core.Revit.Shortcuts
{
    internal static class ShortcutResources
    {
        internal static string MissingDisplayNameFormat => nameof(MissingDisplayNameFormat);
    }
}
