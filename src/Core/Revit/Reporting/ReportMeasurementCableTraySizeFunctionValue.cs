/*
 * Cable tray size report function that parses display text back into a double value.
 */
namespace alleBex.Core.Revit.Reporting
{
    public class ReportMeasurementCableTraySizeFunctionValue : ReportMeasurementCableTraySizeFunctionBase
    {
        protected override bool ConvertToDisplay
        {
            get { return false; }
        }
    }
}
