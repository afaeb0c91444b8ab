/*
 * Binds the shared measurement function base to the UT_PipeDimension unit setting and the label
 * "Pipe Dimension"; the Display and Value subclasses only choose ConvertToDisplay.
 */
using System;

namespace alleBex.Core.Revit.Reporting
{
    public abstract class ReportMeasurementPipeDimensionFunctionBase : ReportMeasurementFunctionBase
    {
        protected ReportMeasurementPipeDimensionFunctionBase() : base() { }

        protected override UnitSettings Unit { get { return UnitSettings.UT_PipeDimension; } }

        protected override String MeasurementName { get { return "Pipe Dimension"; } }
    }
}
