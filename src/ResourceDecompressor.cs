using System.IO;
using System.IO.Compression;

namespace alleBex
{
    /// <summary>
    /// Reads an embedded resource through a deflate stream in the given mode.
    /// </summary>
    internal static class ResourceDecompressor
    {
        internal static byte[] Decompress(int mode, Stream stream)
        {
            using (var deflate = new DeflateStream(stream, (CompressionMode)mode, true))
            using (var buffer = new MemoryStream())
            {
                deflate.CopyTo(buffer);
                return buffer.ToArray();
            }
        }
    }
}
