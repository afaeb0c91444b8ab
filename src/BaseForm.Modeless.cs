namespace alleBex
{
    /// <summary>
    /// The forms that are shown without blocking Revit.
    /// </summary>
    internal enum ModelessFormTypes
    {
        LocationBreakdown
    }

    internal partial class ValidatedForm
    {
        /// <summary>
        /// Which modeless form this is.
        /// </summary>
        internal ModelessFormTypes ID { get; set; }

        /// <summary>
        /// Shows the form beside Revit's window with the command's icon and help, and returns at
        /// once.
        /// </summary>
        internal void ShowModeless(RibbonCommandBase command)
        {
            ColumnEditorBinder.ApplyFormLayout(this, command, true);
            Show(ResourceSource.OwnerWindow);
        }
    }
}
