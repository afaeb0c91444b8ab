/*
 * Supplies the duct size unit settings and measurement name, so the display and value subclasses
 * need only choose the conversion direction.
 */
using alleBex.Core.Revit.Localization;
using alleBex.Core.Revit.Localization.Properties;

namespace alleBex.Core.Revit.Reporting
{
    public abstract class ReportMeasurementDuctSizeFunctionBase : ReportMeasurementFunctionBase
    {
        protected override UnitSettings Unit => UnitSettings.ForgeDuctSize;
        protected override string MeasurementName => ParameterIds.GetString(119349);
    }
}
