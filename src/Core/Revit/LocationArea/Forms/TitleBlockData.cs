// Stands in for the missing resource file: each text returns its own name.
namespace alleBex.Core.Revit.LocationArea.Forms
{
    /// <summary>
    /// The title block names that a location row falls back to.
    /// </summary>
    internal static class TitleBlockData
    {
        internal static string Name => nameof(Name);

        internal static string None => nameof(None);
    }
}
