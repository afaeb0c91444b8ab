
/*
 * Pipe insulation thickness measurement variant whose only change is answering false to the
 * inherited ConvertToDisplay hook.
 */
namespace alleBex.Core.Revit.Reporting
{
    public class ReportMeasurementPipeInsulationThicknessFunctionValue : ReportMeasurementPipeInsulationThicknessFunctionBase
    {
        public ReportMeasurementPipeInsulationThicknessFunctionValue() : base() { }

        protected override bool ConvertToDisplay { get { return false; } }
    }
}
