namespace alleBex.Core.Revit.UI.Forms
{
    /// <summary>
    /// Lifecycle of a progress dialog; Finished, Error and Canceled each end a run, and
    /// CancelPending stands until the running action stops.
    /// </summary>
    internal enum ProgressDialogState
    {
        Unstarted,
        Started,
        Finished,
        Error,
        Canceled,
        CancelPending
    }
}
