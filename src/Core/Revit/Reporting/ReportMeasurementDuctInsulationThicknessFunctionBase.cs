/*
 * Supplies the duct insulation thickness unit settings and measurement name, so the display and
 * value subclasses need only choose the direction.
 */
using alleBex.Core.Revit.Localization;
using alleBex.Core.Revit.Localization.Properties;

namespace alleBex.Core.Revit.Reporting
{
    public abstract class ReportMeasurementDuctInsulationThicknessFunctionBase : ReportMeasurementFunctionBase
    {
        protected override UnitSettings Unit => UnitSettings.ForgeDuctInsulationThickness;
        protected override string MeasurementName => ParameterIds.GetString(119263);
    }
}
