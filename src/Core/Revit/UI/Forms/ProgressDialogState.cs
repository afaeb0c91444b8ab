namespace alleBex.Core.Revit.UI.Forms
{
    /// <summary>
    /// Lifecycle of a progress dialog; Finished, Error and Canceled each end a run.
    /// </summary>
    internal enum ProgressDialogState
    {
        Unstarted,
        Started,
        Finished,
        Error,
        Canceled
    }
}
