/*
 * Binds the shared measurement function base to the UT_HVAC_Pressure unit setting and the label
 * "HVAC Pressure"; the Display and Value subclasses only choose ConvertToDisplay.
 */
using System;

namespace alleBex.Core.Revit.Reporting
{
    public abstract class ReportMeasurementHvacPressureFunctionBase : ReportMeasurementFunctionBase
    {
        protected ReportMeasurementHvacPressureFunctionBase() : base() { }

        protected override UnitSettings Unit { get { return UnitSettings.UT_HVAC_Pressure; } }

        protected override String MeasurementName { get { return "HVAC Pressure"; } }
    }
}
