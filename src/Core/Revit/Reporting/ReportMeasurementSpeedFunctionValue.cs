
/*
 * Speed measurement variant whose only change is answering false to the inherited ConvertToDisplay
 * hook.
 */
namespace alleBex.Core.Revit.Reporting
{
    public class ReportMeasurementSpeedFunctionValue : ReportMeasurementSpeedFunctionBase
    {
        public ReportMeasurementSpeedFunctionValue() : base() { }

        protected override bool ConvertToDisplay { get { return false; } }
    }
}
