/*
 * Groups insulation segments with a single Revit line in one record.
 */
namespace alleBex {
    /// <summary>
    /// Record equality compares Elements by array reference, not element by element.
    /// </summary>
    internal record LineElements(InsulationSegment[] Elements, Autodesk.Revit.DB.Line Line);
}
