/*
 * Supplies the duct lining thickness unit settings and measurement name, so the display and value
 * subclasses need only choose the direction.
 */
using alleBex.Core.Revit.Localization;
using alleBex.Core.Revit.Localization.Properties;

namespace alleBex.Core.Revit.Reporting
{
    public abstract class ReportMeasurementDuctLiningThicknessFunctionBase : ReportMeasurementFunctionBase
    {
        protected override UnitSettings Unit => UnitSettings.ForgeDuctLiningThickness;
        protected override string MeasurementName => ParameterIds.GetString(119310);
    }
}
