using System;
using System.Drawing;

using DevExpress.XtraEditors;

namespace alleBex
{
    internal static partial class CenterRodCheckFinder
    {
        /// <summary>
        /// Handlers shared by the check edits that ColumnEditorBinder.AttachCheckHandlers wires.
        /// </summary>
        internal static class CheckEditEvents
        {
            /// <summary>
            /// Shows a checked edit's caption in bold and an unchecked one's in the regular style.
            /// </summary>
            internal static void EventOnCheckedChanged(object sender, EventArgs e)
            {
                if (sender is CheckEdit checkEdit)
                {
                    checkEdit.Font = new Font(checkEdit.Font, checkEdit.Checked ? FontStyle.Bold : FontStyle.Regular);
                }
            }
        }
    }
}
