// Stands in for the missing resource file: each text returns its own name.
namespace alleBex.Core.Revit.Integration.Forms
{
    /// <summary>
    /// Each text is its property name through nameof. ProfileFileFilterFormat holds no
    /// placeholders, and RevitProfileExtension carries no leading dot.
    /// </summary>
    internal static class SR
    {
        internal static string ProfileFileFilterFormat => nameof(ProfileFileFilterFormat);
        internal static string RevitProfileExtension => nameof(RevitProfileExtension);
        internal static string ProfileFileDescription => nameof(ProfileFileDescription);
        internal static string CommandId => nameof(CommandId);
        internal static string NoProfileSelected => nameof(NoProfileSelected);
        internal static string ErrWhileLoadingFile => nameof(ErrWhileLoadingFile);
        internal static string WarnNoProfileSelected => nameof(WarnNoProfileSelected);
        internal static string WarnDataProfilesNotPresent => nameof(WarnDataProfilesNotPresent);
    }
}
