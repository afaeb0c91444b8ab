namespace alleBex.Core.Revit.HangerPlacement
{
    /// <summary>
    /// The default minimum sheet metal thickness (26 gauge, 0.0217 in), in inches and in feet.
    /// </summary>
    internal static class HardwareUnits
    {
        internal const double c_DEFAULT_MIN_SHEET_METAL_THICKNESS_IN = 0.0217;

        internal const double c_DEFAULT_MIN_SHEET_METAL_THICKNESS_FEET = c_DEFAULT_MIN_SHEET_METAL_THICKNESS_IN / 12.0;
    }
}
