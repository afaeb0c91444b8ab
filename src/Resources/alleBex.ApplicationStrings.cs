// Stands in for the missing resource file: each text returns its own name.
namespace alleBex
{
    internal static class ApplicationStrings
    {
        internal static string SerializeFileDilogFilterByFormat(int format) => nameof(SerializeFileDilogFilterByFormat);
        internal static string FileExtension => nameof(FileExtension);
    }
}
