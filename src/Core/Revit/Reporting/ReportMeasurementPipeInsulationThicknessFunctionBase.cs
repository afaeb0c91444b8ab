/*
 * Binds the shared measurement function base to the UT_Piping_InsulationThickness unit setting and
 * the label "Pipe Insulation Thickness"; the Display and Value subclasses only choose
 * ConvertToDisplay.
 */
using System;

namespace alleBex.Core.Revit.Reporting
{
    public abstract class ReportMeasurementPipeInsulationThicknessFunctionBase : ReportMeasurementFunctionBase
    {
        protected ReportMeasurementPipeInsulationThicknessFunctionBase() : base() { }

        protected override UnitSettings Unit { get { return UnitSettings.UT_Piping_InsulationThickness; } }

        protected override String MeasurementName { get { return "Pipe Insulation Thickness"; } }
    }
}
