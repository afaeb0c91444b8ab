/*
 * Binds the shared measurement function base to the UT_Mass_Density unit setting and the label
 * "Mass Density"; the Display and Value subclasses only choose ConvertToDisplay.
 */
using System;

namespace alleBex.Core.Revit.Reporting
{
    public abstract class ReportMeasurementMassDensityFunctionBase : ReportMeasurementFunctionBase
    {
        protected ReportMeasurementMassDensityFunctionBase() : base() { }

        protected override UnitSettings Unit { get { return UnitSettings.UT_Mass_Density; } }

        protected override String MeasurementName { get { return "Mass Density"; } }
    }
}
