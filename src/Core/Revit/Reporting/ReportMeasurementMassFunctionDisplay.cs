
/*
 * Mass measurement variant whose only change is answering true to the inherited ConvertToDisplay
 * hook.
 */
namespace alleBex.Core.Revit.Reporting
{
    public class ReportMeasurementMassFunctionDisplay : ReportMeasurementMassFunctionBase
    {
        public ReportMeasurementMassFunctionDisplay() : base() { }

        protected override bool ConvertToDisplay { get { return true; } }
    }
}
