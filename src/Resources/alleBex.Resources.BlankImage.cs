// Stands in for the missing art: every image is this blank placeholder.
using System;
using System.Drawing;
using System.IO;

namespace alleBex.Resources
{
    /// <summary>
    /// A 1x1 transparent image, handed out wherever the missing art is read.
    /// </summary>
    internal static class BlankImage
    {
        internal static byte[] Png => Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAAC0lEQVR4nGNgAAIAAAUAAXpeqz8AAAAASUVORK5CYII=");

        internal static byte[] Ico => Convert.FromBase64String("AAABAAEAAQEAAAEAIAAwAAAAFgAAACgAAAABAAAAAgAAAAEAIAAAAAAACAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAA==");

        internal static Stream PngStream => new MemoryStream(Png);

        internal static Stream IcoStream => new MemoryStream(Ico);

        internal static Bitmap Bitmap => new Bitmap(1, 1);
    }
}
