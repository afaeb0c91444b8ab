using System;

namespace alleBex.Core.Revit.HangerPlacement
{
    /// <summary>
    /// A type that provides hardware size enum utilities.
    /// </summary>
    public static class HardwareSizeEx
    {
        /// <summary>
        /// Provides the diameter of any hardware size.
        /// </summary>
        internal static double ToDiameter(this HardwareSize hardwareSize)
        {
            // Only three sizes map to a diameter; any other value throws rather than returning a
            // default, so a newly added size needs a case here.
            switch (hardwareSize)
            {
                case HardwareSize.Size_1_4:
                    return ConstantTable.GetDouble(35920);
                case HardwareSize.Size_3_8:
                    return ConstantTable.GetDouble(35928);
                case HardwareSize.Size_1_2:
                    return ConstantTable.GetDouble(35936);
                default:
                    throw new ArgumentException($"The {nameof(HardwareSize)} type {hardwareSize} is not implemented.");
            }
        }
    }
}
