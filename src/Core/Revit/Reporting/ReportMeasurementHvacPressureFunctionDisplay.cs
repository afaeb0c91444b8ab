
/*
 * HVAC pressure measurement variant whose only change is answering true to the inherited
 * ConvertToDisplay hook.
 */
namespace alleBex.Core.Revit.Reporting
{
    public class ReportMeasurementHvacPressureFunctionDisplay : ReportMeasurementHvacPressureFunctionBase
    {
        public ReportMeasurementHvacPressureFunctionDisplay() : base() { }

        protected override bool ConvertToDisplay { get { return true; } }
    }
}
