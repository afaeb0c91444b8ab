/*
 * Binds the shared measurement function base to the UT_PipingPressure unit setting and the label
 * "Pipe Pressure"; the Display and Value subclasses only choose ConvertToDisplay.
 */
using System;

namespace alleBex.Core.Revit.Reporting
{
    public abstract class ReportMeasurementPipePressureFunctionBase : ReportMeasurementFunctionBase
    {
        protected ReportMeasurementPipePressureFunctionBase() : base() { }

        protected override UnitSettings Unit { get { return UnitSettings.UT_PipingPressure; } }

        protected override String MeasurementName { get { return "Pipe Pressure"; } }
    }
}
