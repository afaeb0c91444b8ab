/*
 * Currency report function that parses display text back into a double.
 */
namespace alleBex.Core.Revit.Reporting
{
    public class ReportMeasurementCurrencyFunctionValue : ReportMeasurementCurrencyFunctionBase
    {
        protected override bool ConvertToDisplay
        {
            get { return false; }
        }
    }
}
