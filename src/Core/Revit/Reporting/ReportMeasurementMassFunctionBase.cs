/*
 * Binds the shared measurement function base to the UT_Mass unit setting and the label "Mass"; the
 * Display and Value subclasses only choose ConvertToDisplay.
 */
using System;

namespace alleBex.Core.Revit.Reporting
{
    public abstract class ReportMeasurementMassFunctionBase : ReportMeasurementFunctionBase
    {
        protected ReportMeasurementMassFunctionBase() : base() { }

        protected override UnitSettings Unit { get { return UnitSettings.UT_Mass; } }

        protected override String MeasurementName { get { return "Mass"; } }
    }
}
