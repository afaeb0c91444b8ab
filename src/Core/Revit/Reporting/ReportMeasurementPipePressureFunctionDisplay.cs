
/*
 * Pipe pressure measurement variant whose only change is answering true to the inherited
 * ConvertToDisplay hook.
 */
namespace alleBex.Core.Revit.Reporting
{
    public class ReportMeasurementPipePressureFunctionDisplay : ReportMeasurementPipePressureFunctionBase
    {
        public ReportMeasurementPipePressureFunctionDisplay() : base() { }

        protected override bool ConvertToDisplay { get { return true; } }
    }
}
