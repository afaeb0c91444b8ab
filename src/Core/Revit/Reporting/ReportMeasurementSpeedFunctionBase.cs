/*
 * Binds the shared measurement function base to the UT_Speed unit setting and the label "Speed";
 * the Display and Value subclasses only choose ConvertToDisplay.
 */
using System;

namespace alleBex.Core.Revit.Reporting
{
    public abstract class ReportMeasurementSpeedFunctionBase : ReportMeasurementFunctionBase
    {
        protected ReportMeasurementSpeedFunctionBase() : base() { }

        protected override UnitSettings Unit { get { return UnitSettings.UT_Speed; } }

        protected override String MeasurementName { get { return "Speed"; } }
    }
}
