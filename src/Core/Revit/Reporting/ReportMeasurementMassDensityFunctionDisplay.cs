
/*
 * Mass density measurement variant whose only change is answering true to the inherited
 * ConvertToDisplay hook.
 */
namespace alleBex.Core.Revit.Reporting
{
    public class ReportMeasurementMassDensityFunctionDisplay : ReportMeasurementMassDensityFunctionBase
    {
        public ReportMeasurementMassDensityFunctionDisplay() : base() { }

        protected override bool ConvertToDisplay { get { return true; } }
    }
}
