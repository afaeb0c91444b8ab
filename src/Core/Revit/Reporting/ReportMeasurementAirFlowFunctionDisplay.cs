/*
 * Airflow report function that formats a number as unit-aware display text.
 */
namespace alleBex.Core.Revit.Reporting
{
    public class ReportMeasurementAirFlowFunctionDisplay : ReportMeasurementAirFlowFunctionBase
    {
        protected override bool ConvertToDisplay
        {
            get { return true; }
        }
    }
}
