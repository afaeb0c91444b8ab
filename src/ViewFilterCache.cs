using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// Picks the add-in's own 3D view: the one that GetOrCreate3DView finds or creates by default.
    /// </summary>
    internal static class ViewFilterCache
    {
        internal static bool ViewFilter(View view)
        {
            return view is View3D && !view.IsTemplate && view.Name == Language.IsDebuggerEnabled.Lang_0529;
        }
    }
}
