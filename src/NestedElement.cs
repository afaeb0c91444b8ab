using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// The outline of some runs on a cluster's plane: its centre and bounds in the plane's UV.
    /// </summary>
    internal record NestedElement(InsulationSegment[] Elements, Plane Plane, UV Center, BoundingBoxUV Bounds);
}
