/*
 * Nine view orientations: four compass directions, four isometric corners, and Top.
 */
namespace alleBex.Core.Revit.LocationArea
{
    public enum OrientationDirection
    {
        North,
        South,
        East,
        West,
        NortheastIso,
        NorthwestIso,
        SoutheastIso,
        SouthwestIso,
        Top
    }
}
