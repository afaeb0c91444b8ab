using System.IO;
using System.Linq;

namespace alleBex
{
    internal static class PathHelper
    {
        /// <summary>
        /// True when every file of a "|"-separated list exists; an empty or null list gives false.
        /// </summary>
        internal static bool AllExist(string paths)
        {
            if (StringExtensions.IsNullOrEmpty(paths))
            {
                return false;
            }
            return paths.Split('|').All(File.Exists);
        }
    }
}
