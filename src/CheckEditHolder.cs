using DevExpress.XtraEditors;

namespace alleBex
{
    /// <summary>
    /// A check edit whose state is flipped, so its handlers see the change.
    /// </summary>
    internal sealed class CheckEditHolder
    {
        public CheckEdit Check;

        /// <summary>
        /// No check edit: a group given it starts with its first one.
        /// </summary>
        public static CheckEdit CheckEdit => null;

        internal void ToggleCheck(int pass)
        {
            Check.Checked = !Check.Checked;
        }
    }
}
