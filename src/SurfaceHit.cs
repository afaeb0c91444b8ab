using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// A point found on an element's geometry: where it lies in the geometry's own frame and in
    /// the model.
    /// </summary>
    internal sealed class SurfaceHit
    {
        public SurfaceHit(Point point, Transform transform)
            : this(point.Coord, transform)
        {
        }

        public SurfaceHit(XYZ localPosition, Transform transform)
        {
            LocalPosition = localPosition;
            Position = transform.OfPoint(localPosition);
        }

        public XYZ LocalPosition { get; }

        public XYZ Position { get; }
    }
}
