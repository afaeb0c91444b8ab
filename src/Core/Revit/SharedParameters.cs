namespace alleBex.Core.Revit
{
    /// <summary>
    /// Names of the shared parameters that hanger families carry; each name is its own text.
    /// </summary>
    internal static class SharedParameters
    {
        internal const string EV_HARD_TRAY = nameof(EV_HARD_TRAY);

        internal const string EV_HARD_THREADED = nameof(EV_HARD_THREADED);
    }
}
