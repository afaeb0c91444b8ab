/*
 * Binds the shared measurement function base to the UT_Volume unit setting and the label "Volume";
 * the Display and Value subclasses only choose ConvertToDisplay.
 */
using System;

namespace alleBex.Core.Revit.Reporting
{
    public abstract class ReportMeasurementVolumeFunctionBase : ReportMeasurementFunctionBase
    {
        protected ReportMeasurementVolumeFunctionBase() : base() { }

        protected override UnitSettings Unit { get { return UnitSettings.UT_Volume; } }

        protected override String MeasurementName { get { return "Volume"; } }
    }
}
