/*
 * Angle report function that parses display text back into a double.
 */
namespace alleBex.Core.Revit.Reporting
{
    public class ReportMeasurementAngleFunctionValue : ReportMeasurementAngleFunctionBase
    {
        protected override bool ConvertToDisplay
        {
            get { return false; }
        }
    }
}
