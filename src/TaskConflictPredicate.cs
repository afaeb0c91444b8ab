namespace alleBex
{
    /// <summary>
    /// Decides whether a new task conflicts with the tasks of its kind still pending; a conflicting
    /// task is dropped.
    /// </summary>
    internal delegate bool TaskConflictPredicate<T>(T[] pending, T current);
}
