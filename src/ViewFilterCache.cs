using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// The test that picks the 3D view in which element geometry is read.
    /// </summary>
    internal static class ViewFilterCache
    {
        /// <summary>
        /// A 3D view that is not a template; as a method group it serves as a test of View and of
        /// View3D alike.
        /// </summary>
        internal static bool ViewFilter(View view) => view is View3D && !view.IsTemplate;
    }
}
