
/*
 * Slope measurement variant whose only change is answering true to the inherited ConvertToDisplay
 * hook.
 */
namespace alleBex.Core.Revit.Reporting
{
    public class ReportMeasurementSlopeFunctionDisplay : ReportMeasurementSlopeFunctionBase
    {
        public ReportMeasurementSlopeFunctionDisplay() : base() { }

        protected override bool ConvertToDisplay { get { return true; } }
    }
}
