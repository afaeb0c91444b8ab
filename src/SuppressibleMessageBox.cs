using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.UI;

namespace alleBex
{
    /// <summary>
    /// A message box that the user may have suppressed; a suppressed message is not shown and
    /// gives its remembered answer.
    /// </summary>
    internal static class SuppressibleMessageBox
    {
        internal enum MessageIconKind
        {
            None,
            Information,
            Warning,
            Error
        }

        /// <summary>
        /// Shows the message with Yes and No when either button text is given, otherwise with OK,
        /// and returns true for Yes or OK. The caption and title together identify the message.
        /// </summary>
        public static bool ShowSuppressibleMessage(IWin32Window owner, string caption, string message, string title,
            string yesText, string noText, bool suppressible, MessageIconKind icon)
        {
            string id = string.Concat(caption, "|", title);
            SuppressibleDialogMessage suppressed = suppressible
                ? ApplicationBase.UserSettingsDataCore?.SuppressedDialogsRememberedData?.SuppressedMessages?.FirstOrDefault(m => m.Id == id)
                : null;
            if (suppressed != null)
            {
                return suppressed.Result;
            }

            string text = string.IsNullOrEmpty(title) ? message : string.Concat(title, "\n\n", message);
            MessageBoxButtons buttons = yesText != null || noText != null ? MessageBoxButtons.YesNo : MessageBoxButtons.OK;
            DialogResult result = XtraMessageBox.Show(owner, text, caption, buttons, ToMessageBoxIcon(icon));
            return result == DialogResult.Yes || result == DialogResult.OK;
        }

        private static MessageBoxIcon ToMessageBoxIcon(MessageIconKind icon)
        {
            switch (icon)
            {
                case MessageIconKind.Information:
                    return MessageBoxIcon.Information;
                case MessageIconKind.Warning:
                    return MessageBoxIcon.Warning;
                case MessageIconKind.Error:
                    return MessageBoxIcon.Error;
                default:
                    return MessageBoxIcon.None;
            }
        }
    }
}
