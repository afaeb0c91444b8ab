using System;

namespace alleBex.Core.Revit.UI.Forms
{
    /// <summary>
    /// Thrown by a progress dialog's run when the user canceled it.
    /// </summary>
    internal class CanceledByUserException : OperationCanceledException
    {
    }

    /// <summary>
    /// Thrown into the running action at its next progress call once a cancel is pending.
    /// </summary>
    internal class InterruptedException : Exception
    {
        public InterruptedException(string message)
            : base(message)
        {
        }
    }
}
