/*
 * Airflow report function that parses display text back into a double.
 */
namespace alleBex.Core.Revit.Reporting
{
    public class ReportMeasurementAirFlowFunctionValue : ReportMeasurementAirFlowFunctionBase
    {
        protected override bool ConvertToDisplay
        {
            get { return false; }
        }
    }
}
