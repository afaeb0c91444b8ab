namespace alleBex.Core.Revit.HangerPlacement
{
    /// <summary>
    /// What a hardware flag reads as when the family has no such parameter: not set, and not found.
    /// </summary>
    internal static class HardwareSizeDefaults
    {
        internal const bool c_HARDWARE_BOOL_DEFAULT = false;

        internal const bool c_HARDWARE_TRY_BOOL_DEFAULT = false;
    }
}
