using System;
using System.Drawing;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;

namespace alleBex
{
    internal static partial class ColumnEditorBinder
    {
        public static bool IsChecked(this CheckEdit checkEdit)
        {
            return checkEdit.Checked;
        }

        /// <summary>
        /// The row object under the focused row, or null when none is focused or it is of another type.
        /// </summary>
        public static T GetFocusedItem<T>(GridView gridView) where T : class
        {
            return gridView.GetFocusedRow() as T;
        }

        /// <summary>
        /// Under a dark skin the check edit's text is drawn light, so it stays readable.
        /// </summary>
        public static void ApplyDarkColorsIfNecessary(this CheckEdit checkEdit)
        {
            if ((UserLookAndFeel.Default.SkinName ?? "").IndexOf("Dark", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                checkEdit.ForeColor = Color.White;
            }
        }
    }
}
