// Stands in for the missing resource file: each text returns its own name.
namespace alleBex
{
    /// <summary>
    /// As in Strings, each text is its property's name, made by nameof.
    /// </summary>
    internal static class VC
    {
        internal static string ButtonRenumberElementsText => nameof(ButtonRenumberElementsText);
        internal static string NamingToolsInfoText => nameof(NamingToolsInfoText);
        internal static string NamingToolsText => nameof(NamingToolsText);
        internal static string RenumberHideNotAvailableText => nameof(RenumberHideNotAvailableText);
        internal static string RenumberProgressTitle => nameof(RenumberProgressTitle);
        internal static string RenumberProgressInfo => nameof(RenumberProgressInfo);
        internal static string RenumberProgressCountText => nameof(RenumberProgressCountText);
        internal static string ElementsText => nameof(ElementsText);
        internal static string SelectElementsPromptText => nameof(SelectElementsPromptText);
        internal static string OverwriteExistingText => nameof(OverwriteExistingText);
        internal static string SkipExistingText => nameof(SkipExistingText);
        internal static string ExistingValuesPrompt => nameof(ExistingValuesPrompt);
        internal static string ExistingValuesCaption => nameof(ExistingValuesCaption);
        /// <summary>
        /// None of the ...Format texts here holds a placeholder, so
        /// string.Format(SelectOrderPromptFormat, 3) returns the name alone. string.Format ignores
        /// arguments that no placeholder uses.
        /// </summary>
        internal static string SelectOrderPromptFormat => nameof(SelectOrderPromptFormat);
        internal static string SelectFirstElementText => nameof(SelectFirstElementText);
        internal static string SelectNextElementText => nameof(SelectNextElementText);
        internal static string ElementsNotConnectedText => nameof(ElementsNotConnectedText);
        internal static string ElementLabelFormat => nameof(ElementLabelFormat);
        internal static string UnmatchedElementsMessageFormat => nameof(UnmatchedElementsMessageFormat);
        internal static string UnmatchedElementsTitle => nameof(UnmatchedElementsTitle);
        internal static string ContinueText => nameof(ContinueText);
        internal static string CancelText => nameof(CancelText);
    }
}
