namespace alleBex
{
    /// <summary>
    /// The workbook's enumerations that LateBoundObject2 passes through late binding: zero keeps the cell's current
    /// setting, other values are the ones the workbook defines.
    /// </summary>
    internal static class ExcelConstants
    {
        internal enum LineStyle
        {
        }

        internal enum BorderWeight
        {
        }

        internal enum BordersIndex
        {
        }

        internal enum HorizontalAlignment
        {
        }

        internal enum VerticalAlignment
        {
        }
    }
}
