/*
 * Duct insulation thickness report function that formats a number as unit-aware display text.
 */
namespace alleBex.Core.Revit.Reporting
{
    public class ReportMeasurementDuctInsulationThicknessFunctionDisplay : ReportMeasurementDuctInsulationThicknessFunctionBase
    {
        protected override bool ConvertToDisplay
        {
            get { return true; }
        }
    }
}
