/*
 * Extension helpers that turn a Revit category's integer id into a BuiltInCategory, using an id
 * comparison as the gate.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static partial class RevitExtensions
    {
        public static BuiltInCategory GetBuiltInCategory(this Category category)
        {
            // A null category fails the check, so it yields INVALID.
            return category.IsUnresolvedCategory() ? (BuiltInCategory)new ElementId(category.Id.IntegerValue).IntegerValue : BuiltInCategory.INVALID;
        }

        public static bool IsUnresolvedCategory(this Category category)
        {
            // Null gives false; otherwise the id is compared with OST_Cameras's integer value.
            return category is not null ? new ElementId(category.Id.IntegerValue).IntegerValue >= (int)BuiltInCategory.OST_Cameras : false;
        }
    }
}
