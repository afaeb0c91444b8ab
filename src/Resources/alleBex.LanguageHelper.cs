// Stands in for the missing resource file: each text returns its own name.
namespace alleBex
{
    internal static class LanguageHelper
    {
        internal static string Sleeves => nameof(Sleeves);
        internal static string SleevesTooltip => nameof(SleevesTooltip);
        internal static string SleevesHelpTopic => nameof(SleevesHelpTopic);
        internal static string SleevesConfigurationHasChanges => nameof(SleevesConfigurationHasChanges);
        internal static string SleevesPlacementConfirmation => nameof(SleevesPlacementConfirmation);
    }
}
