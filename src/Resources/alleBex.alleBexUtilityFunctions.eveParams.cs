// Stands in for the missing resource file: each text returns its own name.
namespace alleBex.alleBexUtilityFunctions
{
    internal static class eveParams
    {
        internal static string CONTENT_HEADER_GROUPING => nameof(CONTENT_HEADER_GROUPING);
    }
}
