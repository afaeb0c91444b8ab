
/*
 * Pipe insulation thickness measurement variant whose only change is answering true to the
 * inherited ConvertToDisplay hook.
 */
namespace alleBex.Core.Revit.Reporting
{
    public class ReportMeasurementPipeInsulationThicknessFunctionDisplay : ReportMeasurementPipeInsulationThicknessFunctionBase
    {
        public ReportMeasurementPipeInsulationThicknessFunctionDisplay() : base() { }

        protected override bool ConvertToDisplay { get { return true; } }
    }
}
