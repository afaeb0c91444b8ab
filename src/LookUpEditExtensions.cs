using System.Collections.Generic;

using DevExpress.XtraEditors;

using alleBex.Core.Revit.LocationArea;
using alleBex.Core.Revit.Utility.Extensions;

namespace alleBex
{
  internal static class LookUpEditExtensions
  {
    /// <summary>
    /// Offers the naming-conflict choices, keyed by enum value and labelled with each value's
    /// description.
    /// </summary>
    public static void BindConflictOptions(this LookUpEdit lookUpEdit, bool includeSheetCounter = true)
    {
      Dictionary<ViewNameConflictOptions, string> conflictOptions = new Dictionary<ViewNameConflictOptions, string>
      {
        { ViewNameConflictOptions.DoNotCreateNew, ViewNameConflictOptions.DoNotCreateNew.GetDescription() },
        { ViewNameConflictOptions.OverrideExisting, ViewNameConflictOptions.OverrideExisting.GetDescription() },
        { ViewNameConflictOptions.AddSuffixToNew, ViewNameConflictOptions.AddSuffixToNew.GetDescription() },
        { ViewNameConflictOptions.AppendViewBurstInFolderIdCounter, ViewNameConflictOptions.AppendViewBurstInFolderIdCounter.GetDescription() },
        { ViewNameConflictOptions.AppendSheetBurstInFolderIdCounter, ViewNameConflictOptions.AppendSheetBurstInFolderIdCounter.GetDescription() }
      };

      // Pass false where no sheet is being created, so the sheet-counter choice is dropped from
      // the list.
      if (!includeSheetCounter)
      {
        conflictOptions.Remove(ViewNameConflictOptions.AppendSheetBurstInFolderIdCounter);
      }

      ColumnEditorBinder.PopulateLookUp(lookUpEdit.Properties, conflictOptions, null, StringHolder.Text);
    }
  }
}
