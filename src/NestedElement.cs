using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// The outline of some runs on a cluster's plane: its centre and bounds in the plane's UV, V
    /// pointing up.
    /// </summary>
    internal record NestedElement(InsulationSegment[] Elements, Plane Plane, UV Center, BoundingBoxUV Bounds)
    {
        /// <summary>
        /// The middle of the outline's top edge, in model space.
        /// </summary>
        public XYZ Point => RevitExtensions.Evaluate(Plane, new UV(Center.U, Bounds.Max.V));

        /// <summary>
        /// The middle of the outline's bottom edge, in model space.
        /// </summary>
        public XYZ Origin => RevitExtensions.Evaluate(Plane, new UV(Center.U, Bounds.Min.V));
    }
}
