namespace alleBex.Core.Revit.Points
{
    using System;

    /// <summary>
    /// Where the place-point command puts its points.
    /// </summary>
    public enum PointType
    {
        None,
        /// <summary>At grid intersections, offset in the chosen directions.</summary>
        Grid,
        /// <summary>One point at a time on the work plane.</summary>
        Single,
        /// <summary>On the faces of a host family.</summary>
        Family
    }

    /// <summary>
    /// Plan directions, as seen in the view: north is up, east is right.
    /// </summary>
    [Flags]
    public enum Direction
    {
        None = 0,
        North = 1,
        South = 2,
        East = 4,
        West = 8
    }

    /// <summary>
    /// The choices of the place-point dialog.
    /// </summary>
    internal class PointPlacementResult
    {
        public PointPlacementResult(PointType mode, Direction directions, double offset)
        {
            Mode = mode;
            Directions = directions;
            Offset = offset;
        }

        public PointType Mode { get; }

        public Direction Directions { get; }

        /// <summary>
        /// The distance of grid points from the intersection, in internal units.
        /// </summary>
        public double Offset { get; }
    }
}
