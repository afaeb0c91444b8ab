/*
 * Duct insulation thickness report function that parses display text back into a double value.
 */
namespace alleBex.Core.Revit.Reporting
{
    public class ReportMeasurementDuctInsulationThicknessFunctionValue : ReportMeasurementDuctInsulationThicknessFunctionBase
    {
        protected override bool ConvertToDisplay
        {
            get { return false; }
        }
    }
}
