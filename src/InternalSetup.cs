using System;

namespace alleBex
{
    /// <summary>
    /// Settings that the code fixes in metric and uses in Revit's internal unit, the foot.
    /// </summary>
    internal static class InternalSetup
    {
        /// <summary>
        /// A length given in millimetres, in feet rounded to the given decimals; 6 mm at 3
        /// decimals gives 0.02.
        /// </summary>
        internal static double CalculateElevationSettingInFeet(double millimetres, int decimals)
        {
            return Math.Round(millimetres / 304.8, decimals);
        }
    }
}
