
/*
 * Slope measurement variant whose only change is answering false to the inherited ConvertToDisplay
 * hook.
 */
namespace alleBex.Core.Revit.Reporting
{
    public class ReportMeasurementSlopeFunctionValue : ReportMeasurementSlopeFunctionBase
    {
        public ReportMeasurementSlopeFunctionValue() : base() { }

        protected override bool ConvertToDisplay { get { return false; } }
    }
}
