using Autodesk.Revit.DB;

namespace alleBex
{
    internal static partial class RevitExtensions
    {
        /// <summary>
        /// The name of the kind of value a parameter stores, e.g. "Double".
        /// </summary>
        public static string GetDisplayName(this StorageType storageType)
        {
            return storageType.ToString();
        }
    }
}
