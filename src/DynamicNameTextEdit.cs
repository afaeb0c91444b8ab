namespace alleBex
{
    /// <summary>
    /// The auto-complete text editor as the dialogs place it.
    /// </summary>
    internal class DynamicNameTextEdit : DynamicNameTextEditView
    {
    }
}
