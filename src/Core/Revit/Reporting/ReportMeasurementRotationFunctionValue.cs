
/*
 * Rotation measurement variant whose only change is answering false to the inherited
 * ConvertToDisplay hook.
 */
namespace alleBex.Core.Revit.Reporting
{
    public class ReportMeasurementRotationFunctionValue : ReportMeasurementRotationFunctionBase
    {
        public ReportMeasurementRotationFunctionValue() : base() { }

        protected override bool ConvertToDisplay { get { return false; } }
    }
}
