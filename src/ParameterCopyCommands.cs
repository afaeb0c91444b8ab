using Autodesk.Revit.Attributes;

namespace alleBex
{
    /// <summary>
    /// Turns the picked elements about the X axis.
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class ParameterCopyXCommand : ParameterCopyCommandBase
    {
        protected override Axis TargetAxis => Axis.X;
    }

    /// <summary>
    /// Turns the picked elements about the Y axis.
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class ParameterCopyYCommand : ParameterCopyCommandBase
    {
        protected override Axis TargetAxis => Axis.Y;
    }

    /// <summary>
    /// Turns the picked elements about the Z axis.
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class ParameterCopyZCommand : ParameterCopyCommandBase
    {
        protected override Axis TargetAxis => Axis.Z;
    }
}
