
/*
 * Mass measurement variant whose only change is answering false to the inherited ConvertToDisplay
 * hook.
 */
namespace alleBex.Core.Revit.Reporting
{
    public class ReportMeasurementMassFunctionValue : ReportMeasurementMassFunctionBase
    {
        public ReportMeasurementMassFunctionValue() : base() { }

        protected override bool ConvertToDisplay { get { return false; } }
    }
}
