/*
 * Extension helpers for DevExpress editors. BindConflictOptions fills a lookup with the name
 * conflict strategies and their descriptions, and the Set overloads select an editor's value from
 * text, matching each candidate's string form against it.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using DevExpress.XtraEditors;

using alleBex.Core.Revit.LocationArea;
using alleBex.Core.Revit.Utility.Extensions;

namespace alleBex
{
  internal static class LookUpEditExtensions
  {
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

      // With false, the sheet counter option is dropped and the other four remain.
      if (!includeSheetCounter)
      {
        conflictOptions.Remove(ViewNameConflictOptions.AppendSheetBurstInFolderIdCounter);
      }

      ColumnEditorBinder.PopulateLookUp(lookUpEdit.Properties, conflictOptions, null, StringHolder.Text);
    }

    /// <summary>
    /// Selects the row whose value, written as text, is the given text.
    /// </summary>
    public static void Set(this LookUpEdit lookUpEdit, string text)
    {
      string valueMember = lookUpEdit.Properties.ValueMember;
      // An empty ValueMember makes each row its own value; otherwise the named property is read
      // through TypeDescriptor, and a row lacking it gives null. A data source that is not
      // enumerable gives an empty sequence.
      IEnumerable<object> values = (lookUpEdit.Properties.DataSource as IEnumerable)?.Cast<object>()
        .Select(row => string.IsNullOrEmpty(valueMember) ? row : TypeDescriptor.GetProperties(row)[valueMember]?.GetValue(row)) ?? Enumerable.Empty<object>();
      // No match sets EditValue to null, which clears any earlier selection.
      lookUpEdit.EditValue = values.FirstOrDefault(value => value?.ToString() == text);
    }

    /// <summary>
    /// Selects the item that reads as the given text, or else takes the text itself.
    /// </summary>
    public static void Set(this ComboBoxEdit comboBoxEdit, string text)
    {
      // Unlike the lookup version, an unmatched text is kept as the edit value itself.
      comboBoxEdit.EditValue = comboBoxEdit.Properties.Items.Cast<object>().FirstOrDefault(item => item?.ToString() == text) ?? text;
    }

    /// <summary>
    /// Selects the item whose value or description is the given text.
    /// </summary>
    public static void Set(this RadioGroup radioGroup, string text)
    {
      // A match on either the value's string form or the description counts; FindIndex gives -1
      // when neither matches, and then the current selection is left as it is.
      int index = radioGroup.Properties.Items.ToList().FindIndex(item => item.Value?.ToString() == text || item.Description == text);
      if (index >= 0)
      {
        radioGroup.SelectedIndex = index;
      }
    }

    public static void Set(this TextEdit textEdit, string text)
    {
      textEdit.Text = text;
    }
  }
}
