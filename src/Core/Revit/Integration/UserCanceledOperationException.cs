using System;

namespace alleBex.Core.Revit.Integration
{
    /// <summary>
    /// Thrown when the element callback of a data run asks to stop.
    /// </summary>
    public class UserCanceledOperationException : OperationCanceledException
    {
    }
}
