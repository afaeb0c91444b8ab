
/*
 * Length measurement variant whose only change is answering true to the inherited ConvertToDisplay
 * hook.
 */
namespace alleBex.Core.Revit.Reporting
{
    public class ReportMeasurementLengthFunctionDisplay : ReportMeasurementLengthFunctionBase
    {
        public ReportMeasurementLengthFunctionDisplay() : base() { }

        protected override bool ConvertToDisplay { get { return true; } }
    }
}
