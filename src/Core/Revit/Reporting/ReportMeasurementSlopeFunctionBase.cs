/*
 * Binds the shared measurement function base to the UT_Slope unit setting and the label "Slope";
 * the Display and Value subclasses only choose ConvertToDisplay.
 */
using System;

namespace alleBex.Core.Revit.Reporting
{
    public abstract class ReportMeasurementSlopeFunctionBase : ReportMeasurementFunctionBase
    {
        protected ReportMeasurementSlopeFunctionBase() : base() { }

        protected override UnitSettings Unit { get { return UnitSettings.UT_Slope; } }

        protected override String MeasurementName { get { return "Slope"; } }
    }
}
