
/*
 * Electrical current measurement variant whose only change is answering true to the inherited
 * ConvertToDisplay hook.
 */
namespace alleBex.Core.Revit.Reporting
{
    public class ReportMeasurementElectricalCurrentFunctionDisplay : ReportMeasurementElectricalCurrentFunctionBase
    {
        public ReportMeasurementElectricalCurrentFunctionDisplay() : base() { }

        protected override bool ConvertToDisplay { get { return true; } }
    }
}
