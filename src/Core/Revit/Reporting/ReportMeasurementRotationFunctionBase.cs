/*
 * Binds the shared measurement function base to the UT_Rotation unit setting and the label
 * "Rotation"; the Display and Value subclasses only choose ConvertToDisplay.
 */
using System;

namespace alleBex.Core.Revit.Reporting
{
    public abstract class ReportMeasurementRotationFunctionBase : ReportMeasurementFunctionBase
    {
        protected ReportMeasurementRotationFunctionBase() : base() { }

        protected override UnitSettings Unit { get { return UnitSettings.UT_Rotation; } }

        protected override String MeasurementName { get { return "Rotation"; } }
    }
}
