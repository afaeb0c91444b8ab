/*
 * Binds the shared measurement function base to the UT_Length unit setting and the label "Length";
 * the Display and Value subclasses only choose ConvertToDisplay.
 */
using System;

namespace alleBex.Core.Revit.Reporting
{
    public abstract class ReportMeasurementLengthFunctionBase : ReportMeasurementFunctionBase
    {
        protected ReportMeasurementLengthFunctionBase() : base() { }

        protected override UnitSettings Unit { get { return UnitSettings.UT_Length; } }

        protected override String MeasurementName { get { return "Length"; } }
    }
}
