namespace alleBex
{
    /// <summary>
    /// Why a connectivity analyzer stopped before placing; Null while nothing has failed.
    /// </summary>
    internal enum PlacementFailure
    {
        Null,
        InvalidSelection_EmptyResult,
        InvalidSelection_EntityNotLine,
        InvalidPin_HostLineMismatch
    }
}
