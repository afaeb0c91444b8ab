/*
 * Binds the shared measurement function base to the UT_Time unit setting and the label "Time"; the
 * Display and Value subclasses only choose ConvertToDisplay.
 */
using System;

namespace alleBex.Core.Revit.Reporting
{
    public abstract class ReportMeasurementTimeFunctionBase : ReportMeasurementFunctionBase
    {
        protected ReportMeasurementTimeFunctionBase() : base() { }

        protected override UnitSettings Unit { get { return UnitSettings.UT_Time; } }

        protected override String MeasurementName { get { return "Time"; } }
    }
}
