using Autodesk.Revit.DB;

namespace alleBex
{
    internal static partial class RevitExtensions
    {
        /// <summary>
        /// Whether the element is a member of a group.
        /// </summary>
        public static bool IsInGroup(this Element element) => element.GroupId != null && element.GroupId != ElementId.InvalidElementId;
    }
}
