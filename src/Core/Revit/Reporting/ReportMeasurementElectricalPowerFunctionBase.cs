/*
 * Binds the shared measurement function base to the UT_Electrical_Power unit setting and the label
 * "Electrical Power"; the Display and Value subclasses only choose ConvertToDisplay.
 */
using System;

namespace alleBex.Core.Revit.Reporting
{
    public abstract class ReportMeasurementElectricalPowerFunctionBase : ReportMeasurementFunctionBase
    {
        protected ReportMeasurementElectricalPowerFunctionBase() : base() { }

        protected override UnitSettings Unit { get { return UnitSettings.UT_Electrical_Power; } }

        protected override String MeasurementName { get { return "Electrical Power"; } }
    }
}
