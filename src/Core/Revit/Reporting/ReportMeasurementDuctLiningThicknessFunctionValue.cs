/*
 * Duct lining thickness report function that parses display text back into a double.
 */
namespace alleBex.Core.Revit.Reporting
{
    public class ReportMeasurementDuctLiningThicknessFunctionValue : ReportMeasurementDuctLiningThicknessFunctionBase
    {
        protected override bool ConvertToDisplay
        {
            get { return false; }
        }
    }
}
