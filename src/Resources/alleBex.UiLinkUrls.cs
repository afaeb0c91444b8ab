// Stands in for the missing resource file: each text returns its own name.
namespace alleBex
{
    internal static class UiLinkUrls
    {
        internal static string CommandUrl => nameof(CommandUrl);
    }
}
