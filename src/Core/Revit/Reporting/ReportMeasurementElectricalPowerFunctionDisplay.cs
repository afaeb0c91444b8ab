
/*
 * Electrical power measurement variant whose only change is answering true to the inherited
 * ConvertToDisplay hook.
 */
namespace alleBex.Core.Revit.Reporting
{
    public class ReportMeasurementElectricalPowerFunctionDisplay : ReportMeasurementElectricalPowerFunctionBase
    {
        public ReportMeasurementElectricalPowerFunctionDisplay() : base() { }

        protected override bool ConvertToDisplay { get { return true; } }
    }
}
