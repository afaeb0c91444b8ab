/*
 * Area report function that formats a number as unit-aware display text.
 */
namespace alleBex.Core.Revit.Reporting
{
    public class ReportMeasurementAreaFunctionDisplay : ReportMeasurementAreaFunctionBase
    {
        protected override bool ConvertToDisplay
        {
            get { return true; }
        }
    }
}
