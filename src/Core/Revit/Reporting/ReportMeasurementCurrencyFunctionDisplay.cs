/*
 * Currency report function that formats a number as unit-aware display text here.
 */
namespace alleBex.Core.Revit.Reporting
{
    public class ReportMeasurementCurrencyFunctionDisplay : ReportMeasurementCurrencyFunctionBase
    {
        protected override bool ConvertToDisplay
        {
            get { return true; }
        }
    }
}
