
/*
 * Pipe dimension measurement variant whose only change is answering true to the inherited
 * ConvertToDisplay hook.
 */
namespace alleBex.Core.Revit.Reporting
{
    public class ReportMeasurementPipeDimensionFunctionDisplay : ReportMeasurementPipeDimensionFunctionBase
    {
        public ReportMeasurementPipeDimensionFunctionDisplay() : base() { }

        protected override bool ConvertToDisplay { get { return true; } }
    }
}
