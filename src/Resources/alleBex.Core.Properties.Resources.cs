// Stands in for the missing resource file: each text returns its own name.
using alleBex.Resources;

namespace alleBex.Core.Properties
{
    internal static class Resources
    {
        internal static System.Drawing.Bitmap Image_16x16 => BlankImage.Bitmap;
        internal static System.Drawing.Bitmap hand => BlankImage.Bitmap;
    }
}
