using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// What HolderItemType.Find knows of a reached element: its id and the element it was first
    /// reached from (null for the start).
    /// </summary>
    internal sealed class LookupResult
    {
        public LookupResult(ElementId id, Element reachedFrom)
        {
            Id = id;
            ReachedFrom = reachedFrom;
        }

        public ElementId Id { get; }

        public Element ReachedFrom { get; }
    }
}
