namespace alleBex
{
    /// <summary>
    /// The kinds of units that values are parsed and formatted in.
    /// </summary>
    public enum UnitSettings
    {
        /// <summary>
        /// Empty is 0, the default of an unset field of this type.
        /// </summary>
        Empty,
        Current,
        UT_General,
        UT_Length,
        UT_Volume,
        UT_Time,
        UT_Speed,
        UT_Slope,
        UT_Rotation,
        UT_Mass,
        UT_Mass_Density,
        UT_PipeSize,
        UT_PipeDimension,
        UT_Piping_InsulationThickness,
        UT_PipingPressure,
        UT_HVAC_Pressure,
        UT_Electrical_Power,
        UT_Electrical_Current,
        /// <summary>
        /// Values are implicit and in order, so inserting a member shifts every later one and any
        /// stored number would name another unit.
        /// </summary>
        ForgeAngle,
        ForgeArea,
        ForgeAirflow,
        ForgeCurrency,
        ForgeDuctSize,
        ForgeDuctLiningThickness,
        ForgeDuctInsulationThickness,
        ForgeConduitSize,
        ForgeCableTraySize
    }
}
