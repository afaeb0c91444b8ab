
/*
 * Electrical power measurement variant whose only change is answering false to the inherited
 * ConvertToDisplay hook.
 */
namespace alleBex.Core.Revit.Reporting
{
    public class ReportMeasurementElectricalPowerFunctionValue : ReportMeasurementElectricalPowerFunctionBase
    {
        public ReportMeasurementElectricalPowerFunctionValue() : base() { }

        protected override bool ConvertToDisplay { get { return false; } }
    }
}
