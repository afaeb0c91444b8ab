using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using DevExpress.XtraEditors;

namespace alleBex
{
    /// <summary>
    /// A command that asks for a hot key in a small dialog and runs the derived command with it.
    /// </summary>
    internal abstract class HotKeyDialogCommand : RibbonCommandBase
    {
        /// <summary>
        /// Runs the command for the hot key that was typed.
        /// </summary>
        protected abstract Result ExecuteHotKey(string hotKey);

        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            // The button text is the caption and the tool tip the prompt; closing the dialog or
            // leaving it empty cancels the command.
            string hotKey = XtraInputBox.Show(new XtraInputBoxArgs(ResourceSource.OwnerWindow, Tooltip, ButtonText, "")) as string;
            if (StringExtensions.IsNullOrEmpty(hotKey))
            {
                return Result.Cancelled;
            }

            return ExecuteHotKey(hotKey.Trim());
        }
    }
}
