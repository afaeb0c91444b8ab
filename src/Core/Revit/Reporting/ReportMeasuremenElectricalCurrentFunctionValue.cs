
/*
 * Electrical current measurement variant whose only change is answering false to the inherited
 * ConvertToDisplay hook.
 */
namespace alleBex.Core.Revit.Reporting
{
    public class ReportMeasuremenElectricalCurrentFunctionValue : ReportMeasurementElectricalCurrentFunctionBase
    {
        public ReportMeasuremenElectricalCurrentFunctionValue() : base() { }

        protected override bool ConvertToDisplay { get { return false; } }
    }
}
