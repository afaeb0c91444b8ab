// Stands in for the missing resource file: each text returns its own name.
namespace alleBex
{
    internal static class Messages
    {
        internal static string Information_YES => nameof(Information_YES);
        internal static string Information_TRUE => nameof(Information_TRUE);
        internal static string Information_NO => nameof(Information_NO);
        internal static string Information_FALSE => nameof(Information_FALSE);
        internal static string Extension_SubCategoryExtensions_FormattedTagText => nameof(Extension_SubCategoryExtensions_FormattedTagText);
        internal static string Regex_AlternateDelimiterRegEx_Normalized => nameof(Regex_AlternateDelimiterRegEx_Normalized);
    }
}
