using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    internal static partial class ColumnEditorBinder
    {
        /// <summary>
        /// The row objects of the selected rows; group rows and rows of another type are left out.
        /// </summary>
        public static IEnumerable<T> GetSelectedRows<T>(this GridView thisGridView) where T : class
        {
            return thisGridView.GetSelectedRows()
                .Where(rowHandle => !thisGridView.IsGroupRow(rowHandle))
                .Select(rowHandle => thisGridView.GetRow(rowHandle) as T)
                .Where(row => row != null)
                .ToArray();
        }

        /// <summary>
        /// Fills the placeholders of the control's tool tip with the values and gives it to the
        /// target, shown through the controller.
        /// </summary>
        public static void SetDescriptor(BaseControl control, ToolTipController toolTips, BaseControl target, string[] values)
        {
            target.ToolTip = string.Format(control.ToolTip ?? "", values);
            target.ToolTipController = toolTips;
        }

        /// <summary>
        /// Gives the control the label's tool tip, shown through the controller, and lines the
        /// label up with the control.
        /// </summary>
        public static void AlignLabel(BaseControl control, ToolTipController toolTips, LabelControl label)
        {
            if (control != label)
            {
                control.ToolTip = label.ToolTip;
                label.Top = control.Top + (control.Height - label.Height) / 2;
            }
            control.ToolTipController = toolTips;
        }

        /// <summary>
        /// Shows the button's text in bold while highlighted.
        /// </summary>
        public static void SetHighlight(this SimpleButton button, bool highlight)
        {
            button.Font = new Font(button.Font, highlight ? FontStyle.Bold : FontStyle.Regular);
        }

        /// <summary>
        /// The grid's row count with the selected part of it, e.g. "2 / 15".
        /// </summary>
        public static string GetSummary(GridView thisGridView)
        {
            return string.Concat(thisGridView.GetSelectedRows().Length, " / ", thisGridView.RowCount);
        }
    }
}
