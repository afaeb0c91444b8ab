// Stands in for the missing resource file: each text returns its own name.
namespace alleBex.Core.Revit.BaseUI
{
    internal static class Resources
    {
        internal static string DataSettingsWarning => nameof(DataSettingsWarning);
    }
}
