/*
 * Serializable set of eight ways to handle a view name conflict; PromptAtEachOccurrence is zero,
 * so it is the default value.
 */
using System;

namespace alleBex.Core.Revit.LocationArea
{
    [Serializable]
    public enum ViewNameConflictOptions
    {
        PromptAtEachOccurrence,
        OverrideExisting,
        AddSuffixToNew,
        RenameExistingWithSuffix,
        DoNotCreateNew,
        Cancel,
        AppendViewBurstInFolderIdCounter,
        AppendSheetBurstInFolderIdCounter
    }
}
