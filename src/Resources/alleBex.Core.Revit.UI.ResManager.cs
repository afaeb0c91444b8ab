// Stands in for the missing resource file: each text returns its own name.
namespace alleBex.Core.Revit.UI
{
    internal static class ResManager
    {
        /// <summary>
        /// The text named by <paramref name="key"/> in <paramref name="section"/>: its own name.
        /// </summary>
        internal static string getMessage(string section, string key) => key;
    }
}
