// Stands in for the missing resource file: each text returns its own name.
namespace alleBex
{
    internal static class VariousResx
    {
        internal static string RodSupport => nameof(RodSupport);
        internal static string HangerPointLoadFamilyTooltipText => nameof(HangerPointLoadFamilyTooltipText);
        internal static string AlignRuns => nameof(AlignRuns);
    }
}
