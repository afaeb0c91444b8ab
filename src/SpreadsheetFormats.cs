namespace alleBex
{
    /// <summary>
    /// The file formats a workbook is saved in.
    /// </summary>
    internal static class SpreadsheetFormats
    {
        internal enum SaveFormat
        {
            /// <summary>
            /// An Open XML workbook (.xlsx).
            /// </summary>
            OpenXmlWorkbook,
        }
    }
}
