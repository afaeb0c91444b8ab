// Stands in for the missing resource file: each text returns its own name.
namespace alleBex.Core.Revit.Localization.Properties
{
    internal static class Resources
    {
        internal static string ReportsButtonText => nameof(ReportsButtonText);
        internal static string ReportsTooltip => nameof(ReportsTooltip);
    }
}
