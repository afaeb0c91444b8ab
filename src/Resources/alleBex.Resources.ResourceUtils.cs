// Stands in for the missing resource helper: missing art is a blank placeholder.
using System.IO;
using System.Reflection;

namespace alleBex.Resources
{
    internal static class ResourceUtils
    {
        /// <summary>
        /// The first of the named embedded resources that the assembly holds, or the blank
        /// placeholder when it holds none of them.
        /// </summary>
        internal static Stream GetEmbeddedResourceStream(params string[] resourceNames)
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            foreach (string resourceName in resourceNames)
            {
                Stream stream = assembly.GetManifestResourceStream(resourceName);
                if (stream != null)
                {
                    return stream;
                }
            }
            return BlankImage.PngStream;
        }
    }
}
