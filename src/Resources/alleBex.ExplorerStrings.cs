// Stands in for the missing resource file: each text returns its own name.
namespace alleBex
{
    /// <summary>
    /// Every text except the two updater identifiers is its own name through nameof. The _FMT texts
    /// hold no placeholders, so string.Format returns them unchanged.
    /// </summary>
    internal static class ExplorerStrings
    {
        internal static string UpdaterName_FMT => nameof(UpdaterName_FMT);
        internal static string UpdaterNameSeparator => nameof(UpdaterNameSeparator);
        /// <summary>
        /// The identifier below is constant text. Revit treats any other value as a different
        /// updater.
        /// </summary>
        internal static string PrimaryUpdaterName => nameof(PrimaryUpdaterName);
        // A fixed identifier of its own, because Revit needs a GUID here.
        internal static string PrimaryUpdaterId => "94ADA49B-FBD1-4CA7-81CB-FCBB5DF1D9F2";
        /// <summary>
        /// Keep the secondary identifier distinct from PrimaryUpdaterId, because Revit tells the
        /// two updaters apart only by their identifiers.
        /// </summary>
        internal static string SecondaryUpdaterName => nameof(SecondaryUpdaterName);
        // A fixed identifier of its own, because Revit needs a GUID here.
        internal static string SecondaryUpdaterId => "4A394782-B94C-4881-B125-34A2A0534C35";
        internal static string SkippedOtherDocument => nameof(SkippedOtherDocument);
        internal static string ApplyingRules_FMT => nameof(ApplyingRules_FMT);
        internal static string ApplyingRule_FMT => nameof(ApplyingRule_FMT);
        internal static string UnitTypeSuffix => nameof(UnitTypeSuffix);
        internal static string SkippedGroupMember => nameof(SkippedGroupMember);
        internal static string NoMatchingElements => nameof(NoMatchingElements);
        internal static string MacroNumMissing_FMT => nameof(MacroNumMissing_FMT);
        internal static string WorkSetsNotEnabled_FMT => nameof(WorkSetsNotEnabled_FMT);
        internal static string ValueIncorrect => nameof(ValueIncorrect);
        internal static string WorksetCanNotBeFound => nameof(WorksetCanNotBeFound);
        internal static string ParameterNotFound_FMT => nameof(ParameterNotFound_FMT);
        internal static string ValueSkipped => nameof(ValueSkipped);
        internal static string ParameterSet_FMT => nameof(ParameterSet_FMT);
        internal static string UpdateFailed => nameof(UpdateFailed);
        /// <summary>
        /// Prefix and suffix are whole words. Wrapping a name X gives
        /// "BatchNamePrefixXBatchNameSuffix".
        /// </summary>
        internal static string BatchNamePrefix => nameof(BatchNamePrefix);
        internal static string BatchNameSuffix => nameof(BatchNameSuffix);
        internal static string MacroFilePrefix => nameof(MacroFilePrefix);
        /// <summary>
        /// This text has no leading dot, so appending it to a name adds the word itself.
        /// </summary>
        internal static string MacroFileExtension => nameof(MacroFileExtension);
        /// <summary>
        /// Ids 1 and 2 joined with this text give "1IdSeparator2".
        /// </summary>
        internal static string IdSeparator => nameof(IdSeparator);
        internal static string MacroFailed => nameof(MacroFailed);
        internal static string SkippedDueToReason_IN => nameof(SkippedDueToReason_IN);
        internal static string MoreElements_FMT => nameof(MoreElements_FMT);
        internal static string DataUpdaterError_FMT => nameof(DataUpdaterError_FMT);
    }
}
