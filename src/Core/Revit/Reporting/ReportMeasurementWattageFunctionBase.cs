/*
 * Binds the shared measurement function base to the general UT_General unit setting while
 * labelling it "Wattage"; subclasses only choose ConvertToDisplay.
 */
using System;

namespace alleBex.Core.Revit.Reporting
{
    public abstract class ReportMeasurementWattageFunctionBase : ReportMeasurementFunctionBase
    {
        protected ReportMeasurementWattageFunctionBase() : base() { }

        protected override UnitSettings Unit { get { return UnitSettings.UT_General; } }

        protected override String MeasurementName { get { return "Wattage"; } }
    }
}
