using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Sheets.Forms;

namespace alleBex
{
    /// <summary>
    /// The title block of the rows that sheets are made for: the one a row's sheet has, or the one
    /// picked in the sheet dialog.
    /// </summary>
    internal static class TitleBlockSelector
    {
        /// <summary>
        /// Takes the title block family and type from the row's sheet; a row without a sheet gets
        /// none.
        /// </summary>
        internal static void SelectTitleBlock(ISheetInfo item)
        {
            FamilyInstance titleBlock = item.ViewSheet?.GetTitleBlock();
            item.TitleBlock = titleBlock?.GetTitleBlockName();
            item.TitleBlockType = titleBlock?.GetTitleBlockSize();
        }

        /// <summary>
        /// Rows with a title block keep it and its type; when some row has none, the sheet dialog
        /// asks for the family and type that those rows get. False when the dialog is cancelled.
        /// </summary>
        internal static bool TrySelect<T>(IEnumerable<T> items, IWin32Window owner, string title, bool includeNone, out Func<T, string> getTitleBlock, out Func<T, string> getTitleBlockType) where T : ISheetInfo
        {
            T[] rows = items.ToArray();
            string familyName = null;
            string typeName = null;
            // Decided once here, since the callers write each row's title block before they ask
            // for its type.
            var prompted = new HashSet<T>(rows.Where(row => StringExtensions.IsNullOrEmpty(row.TitleBlock)));
            if (prompted.Any())
            {
                string defaultTitleBlock = rows.Select(row => row.TitleBlock).FirstOrDefault(name => !StringExtensions.IsNullOrEmpty(name));
                (familyName, typeName) = GenerateSheetDialog.PromptSheetSelection(ResourceSource.Document, owner, title, defaultTitleBlock, null, includeNone);
                if (familyName == null)
                {
                    getTitleBlock = null;
                    getTitleBlockType = null;
                    return false;
                }
            }
            getTitleBlock = row => prompted.Contains(row) ? familyName : row.TitleBlock;
            getTitleBlockType = row => prompted.Contains(row) ? typeName : row.TitleBlockType;
            return true;
        }
    }
}
