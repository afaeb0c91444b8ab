// Stands in for the missing resource file: each text returns its own name.
using alleBex.Resources;

namespace alleBex.Core.Revit.Integration.Properties
{
    internal static class Resources
    {
        internal static System.Drawing.Bitmap Export32_Sm => BlankImage.Bitmap;
        internal static System.Drawing.Bitmap Import32_Sm => BlankImage.Bitmap;
        internal static System.Drawing.Bitmap Info32_Editor => BlankImage.Bitmap;
        internal static System.Drawing.Bitmap Components32_Sm => BlankImage.Bitmap;
        internal static System.Drawing.Bitmap Info_16x16 => BlankImage.Bitmap;
    }
}
