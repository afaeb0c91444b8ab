// Stands in for the missing resource file: each image is a blank placeholder.
namespace alleBex.Resources
{
    internal static class Bitmaps
    {
        internal static byte[] CmdConfigureTables => BlankImage.Png;
        internal static byte[] CmdFindElements => BlankImage.Png;
    }
}
