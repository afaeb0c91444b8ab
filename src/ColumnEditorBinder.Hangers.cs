using System.Globalization;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace alleBex
{
    internal static partial class ColumnEditorBinder
    {
        /// <summary>
        /// Shows the editor's value as a number in the given format; with no format, with the
        /// culture's number of decimal places.
        /// </summary>
        public static void SetDecimalPlacesDisplay(this RepositoryItemTextEdit properties, string format, CultureInfo culture)
        {
            properties.DisplayFormat.FormatType = FormatType.Numeric;
            properties.DisplayFormat.FormatString = format ?? "N" + culture.NumberFormat.NumberDecimalDigits;
        }
    }
}
