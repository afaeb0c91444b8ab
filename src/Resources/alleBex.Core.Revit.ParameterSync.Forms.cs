// Stands in for the missing resource files: each text returns its own name; a keyed message
// returns "#" + its key, as the hidden strings do.
namespace alleBex.Core.Revit.ParameterSync.Forms
{
    internal static class Help
    {
        internal static string ExportImportError => nameof(ExportImportError);
        internal static string IsNotSystemDescriptionValue => nameof(IsNotSystemDescriptionValue);
    }

    internal static class Labels
    {
        internal static string Name => nameof(Name);
        internal static string SystemGenerated => nameof(SystemGenerated);
    }

    internal static class Message
    {
        internal static string Get(int key, object argument) => "#" + key;
    }
}
