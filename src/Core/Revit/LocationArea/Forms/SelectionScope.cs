/*
 * Scope choices for location areas; None is zero, so it is the default value.
 */
using Autodesk.Revit.DB;

namespace alleBex.Core.Revit.LocationArea.Forms
{
    internal enum SelectionScope
    {
        None,
        EntireProject,
        SelectedLocations,
        ExistingLocations,
    }
}
