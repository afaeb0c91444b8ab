/*
 * Binds the shared measurement function base to the UT_Electrical_Current unit setting and the
 * label "Electrical Current"; the Display and Value subclasses only choose ConvertToDisplay.
 */
using System;

namespace alleBex.Core.Revit.Reporting
{
    public abstract class ReportMeasurementElectricalCurrentFunctionBase : ReportMeasurementFunctionBase
    {
        protected ReportMeasurementElectricalCurrentFunctionBase() : base() { }

        protected override UnitSettings Unit { get { return UnitSettings.UT_Electrical_Current; } }

        protected override String MeasurementName { get { return "Electrical Current"; } }
    }
}
