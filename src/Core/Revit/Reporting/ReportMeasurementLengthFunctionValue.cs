
/*
 * Length measurement variant whose only change is answering false to the inherited
 * ConvertToDisplay hook.
 */
namespace alleBex.Core.Revit.Reporting
{
    public class ReportMeasurementLengthFunctionValue : ReportMeasurementLengthFunctionBase
    {
        public ReportMeasurementLengthFunctionValue() : base() { }

        protected override bool ConvertToDisplay { get { return false; } }
    }
}
