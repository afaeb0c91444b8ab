/*
 * Binds the shared measurement function base to the UT_PipeSize unit setting and the label "Pipe
 * Size"; the Display and Value subclasses only choose ConvertToDisplay.
 */
using System;

namespace alleBex.Core.Revit.Reporting
{
    public abstract class ReportMeasurementPipeSizeFunctionBase : ReportMeasurementFunctionBase
    {
        protected ReportMeasurementPipeSizeFunctionBase() : base() { }

        protected override UnitSettings Unit { get { return UnitSettings.UT_PipeSize; } }

        protected override String MeasurementName { get { return "Pipe Size"; } }
    }
}
