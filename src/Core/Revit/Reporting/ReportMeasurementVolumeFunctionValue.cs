
/*
 * Volume measurement variant whose only change is answering false to the inherited
 * ConvertToDisplay hook.
 */
namespace alleBex.Core.Revit.Reporting
{
    public class ReportMeasurementVolumeFunctionValue : ReportMeasurementVolumeFunctionBase
    {
        public ReportMeasurementVolumeFunctionValue() : base() { }

        protected override bool ConvertToDisplay { get { return false; } }
    }
}
