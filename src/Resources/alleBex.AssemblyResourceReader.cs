// Stands in for the missing resource file: each text returns its own name.
namespace alleBex
{
    internal static class AssemblyResourceReader
    {
        internal static string ReadTextResource() => nameof(ReadTextResource);
    }
}
