using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace alleBex
{
    internal static partial class ColumnEditorBinder
    {
        /// <summary>
        /// Checks the check edit, so its group shows it as the chosen one.
        /// </summary>
        public static void SetCheckedAndUpdateAppearance(this CheckEdit checkEdit)
        {
            checkEdit.Checked = true;
        }

        /// <summary>
        /// Checks the check edit and shows it.
        /// </summary>
        public static void SetCheckedAndVisible(this CheckEdit checkEdit)
        {
            checkEdit.Checked = true;
            checkEdit.Visible = true;
        }

        /// <summary>
        /// Masks the editor as a number with as many decimals as the document's units of the spec
        /// show: an accuracy of 0.01 gives two.
        /// </summary>
        public static void ApplyUnitMask(this RepositoryItemTextEdit properties, Document document, ForgeTypeId specTypeId)
        {
            double accuracy = document.GetUnits().GetFormatOptions(specTypeId).Accuracy;
            int decimals = accuracy > 0 && accuracy < 1 ? (int)Math.Round(-Math.Log10(accuracy)) : 0;
            properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            properties.Mask.EditMask = "n" + decimals;
            properties.Mask.UseMaskAsDisplayFormat = true;
        }

        /// <summary>
        /// The handles of the view's selected rows: the rows that its callers act on.
        /// </summary>
        public static IEnumerable<int> GetRowHandles(this DevExpress.XtraGrid.Views.Base.ColumnView view)
        {
            return view.GetSelectedRows();
        }
    }
}
