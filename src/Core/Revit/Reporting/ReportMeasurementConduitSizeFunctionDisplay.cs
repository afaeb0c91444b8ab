/*
 * Conduit size report function that formats a number as unit-aware display text.
 */
namespace alleBex.Core.Revit.Reporting
{
    public class ReportMeasurementConduitSizeFunctionDisplay : ReportMeasurementConduitSizeFunctionBase
    {
        protected override bool ConvertToDisplay
        {
            get { return true; }
        }
    }
}
