namespace alleBex.Core.Revit.SelectionFilter
{
    /// <summary>
    /// Result of matching an element against an operation; Unknown is what a node that is neither
    /// a group nor a condition yields.
    /// </summary>
    public enum SelectionFilterMatch
    {
        Unknown,
        False,
        True
    }
}
