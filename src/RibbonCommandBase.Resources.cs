using System.IO;

namespace alleBex
{
    internal abstract partial class RibbonCommandBase
    {
        /// <summary>
        /// The icon resource of the command's assembly with the given name.
        /// </summary>
        protected Stream GetIconResource(string resourceName)
        {
            return IconLoader.Load(GetType().Assembly, resourceName);
        }

        /// <summary>
        /// The image resource of the command's assembly in the given size; the name holds the
        /// place of the size, e.g. "Resources.Breakdown_{0}.png".
        /// </summary>
        protected Stream GetImageResource(string resourceName, string size)
        {
            return GetIconResource(string.Format(resourceName, size));
        }
    }
}
