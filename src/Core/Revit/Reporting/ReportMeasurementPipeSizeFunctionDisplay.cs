
/*
 * Pipe size measurement variant whose only change is answering true to the inherited
 * ConvertToDisplay hook.
 */
namespace alleBex.Core.Revit.Reporting
{
    public class ReportMeasurementPipeSizeFunctionDisplay : ReportMeasurementPipeSizeFunctionBase
    {
        public ReportMeasurementPipeSizeFunctionDisplay() : base() { }

        protected override bool ConvertToDisplay { get { return true; } }
    }
}
