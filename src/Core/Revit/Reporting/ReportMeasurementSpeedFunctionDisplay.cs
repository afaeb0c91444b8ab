
/*
 * Speed measurement variant whose only change is answering true to the inherited ConvertToDisplay
 * hook.
 */
namespace alleBex.Core.Revit.Reporting
{
    public class ReportMeasurementSpeedFunctionDisplay : ReportMeasurementSpeedFunctionBase
    {
        public ReportMeasurementSpeedFunctionDisplay() : base() { }

        protected override bool ConvertToDisplay { get { return true; } }
    }
}
