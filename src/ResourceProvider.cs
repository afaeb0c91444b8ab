using System.IO;
using System.Reflection;

namespace alleBex
{
    /// <summary>
    /// The add-in's images by kind; a missing image is a blank placeholder.
    /// </summary>
    internal static class ResourceProvider
    {
        internal enum Types
        {
            Anchor32,
        }

        internal static Stream GetStreamFromResource(Types type)
        {
            return IconLoader.Load(Assembly.GetExecutingAssembly(), type.ToString());
        }
    }
}
