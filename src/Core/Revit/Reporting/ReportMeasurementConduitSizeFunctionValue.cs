/*
 * Conduit size report function that parses display text back into a double value.
 */
namespace alleBex.Core.Revit.Reporting
{
    public class ReportMeasurementConduitSizeFunctionValue : ReportMeasurementConduitSizeFunctionBase
    {
        protected override bool ConvertToDisplay
        {
            get { return false; }
        }
    }
}
