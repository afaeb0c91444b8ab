/*
 * Area report function that parses display text back into a double.
 */
namespace alleBex.Core.Revit.Reporting
{
    public class ReportMeasurementAreaFunctionValue : ReportMeasurementAreaFunctionBase
    {
        protected override bool ConvertToDisplay
        {
            get { return false; }
        }
    }
}
