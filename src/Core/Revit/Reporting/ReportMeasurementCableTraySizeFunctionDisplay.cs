/*
 * Cable tray size report function that formats a number as unit-aware display text.
 */
namespace alleBex.Core.Revit.Reporting
{
    public class ReportMeasurementCableTraySizeFunctionDisplay : ReportMeasurementCableTraySizeFunctionBase
    {
        protected override bool ConvertToDisplay
        {
            get { return true; }
        }
    }
}
