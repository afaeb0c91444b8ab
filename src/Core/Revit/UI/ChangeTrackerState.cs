/*
 * Tracked change states for an item, from NoChange through Deleted, Error and Computed.
 */
namespace alleBex.Core.Revit.UI
{
    public enum ChangeTrackerState
    {
        NoChange,
        New,
        Modified,
        Deleted,
        Error,
        Computed
    }
}
