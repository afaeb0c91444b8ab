// Stands in for the missing resource file: each text returns its own name.
using alleBex.Resources;

namespace alleBex.Core.Properties
{
    /// <summary>
    /// Each string is its property name through nameof, so a rename changes the displayed text.
    /// Both bitmaps read the same BlankImage.Bitmap member.
    /// </summary>
    internal static class Resources
    {
        internal static System.Drawing.Bitmap Image_16x16 => BlankImage.Bitmap;
        internal static System.Drawing.Bitmap hand => BlankImage.Bitmap;
        internal static string Message_BulkUpdate_GridMustContainRow => nameof(Message_BulkUpdate_GridMustContainRow);
        internal static string Validation_SelectionRequired => nameof(Validation_SelectionRequired);
        internal static string Exception_ValueCannotBeEmptyOrNull => nameof(Exception_ValueCannotBeEmptyOrNull);
        internal static string Exception_SpecifiedValueAndTypeRequirmentMismatch => nameof(Exception_SpecifiedValueAndTypeRequirmentMismatch);
        internal static string Label_UnitOfMeasure => nameof(Label_UnitOfMeasure);
    }
}
