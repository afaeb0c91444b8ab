using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Base;

namespace alleBex
{
    internal static partial class ColumnEditorBinder
    {
        /// <summary>
        /// A bar item's caption without its mnemonic marks, for a dialog title.
        /// </summary>
        public static string ToCaptionString(this BarItem item)
        {
            return (item.Caption ?? "").Replace("&", "");
        }

        /// <summary>
        /// The records of the selected rows, in selection order.
        /// </summary>
        public static IEnumerable<T> GetSelectedItems<T>(this ColumnView view) where T : class
        {
            return view.GetSelectedRows().Select(view.GetRow).OfType<T>();
        }
    }
}
