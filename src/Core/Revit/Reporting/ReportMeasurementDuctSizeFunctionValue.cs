
/*
 * Duct size measurement variant whose only change is answering false to the inherited
 * ConvertToDisplay hook.
 */
namespace alleBex.Core.Revit.Reporting
{
    public class ReportMeasurementDuctSizeFunctionValue : ReportMeasurementDuctSizeFunctionBase
    {
        public ReportMeasurementDuctSizeFunctionValue() : base() { }

        protected override bool ConvertToDisplay { get { return false; } }
    }
}
