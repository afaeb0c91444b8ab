
/*
 * Pipe size measurement variant whose only change is answering false to the inherited
 * ConvertToDisplay hook.
 */
namespace alleBex.Core.Revit.Reporting
{
    public class ReportMeasurementPipeSizeFunctionValue : ReportMeasurementPipeSizeFunctionBase
    {
        public ReportMeasurementPipeSizeFunctionValue() : base() { }

        protected override bool ConvertToDisplay { get { return false; } }
    }
}
