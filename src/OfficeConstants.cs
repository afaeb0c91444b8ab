namespace alleBex
{
    /// <summary>
    /// Values that the spreadsheet application takes; each is given by number where it is used.
    /// </summary>
    internal static class OfficeConstants
    {
        internal enum SortOrder
        {
        }

        internal enum TriState
        {
        }
    }
}
