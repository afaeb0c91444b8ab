// Stand-in of the Revit API (exceptions) for building and running alleBex without Revit.

namespace Autodesk.Revit.Exceptions
{
    public class ApplicationException : System.ApplicationException
    {
        public ApplicationException()
        {
        }

        public ApplicationException(string message)
            : base(message)
        {
        }
    }

    /// <summary>Thrown when the user cancels a pick or a prompt.</summary>
    public class OperationCanceledException : ApplicationException
    {
        public OperationCanceledException()
        {
        }

        public OperationCanceledException(string message)
            : base(message)
        {
        }
    }

    public class InvalidOperationException : ApplicationException
    {
        public InvalidOperationException(string message)
            : base(message)
        {
        }
    }

    public class InvalidObjectException : InvalidOperationException
    {
        public InvalidObjectException(string message)
            : base(message)
        {
        }
    }

    public class ArgumentException : ApplicationException
    {
        public ArgumentException(string message)
            : base(message)
        {
        }
    }

    public class ArgumentNullException : ArgumentException
    {
        public ArgumentNullException(string parameterName)
            : base("The argument " + parameterName + " is null.")
        {
        }
    }

    public class ArgumentsInconsistentException : ArgumentException
    {
        public ArgumentsInconsistentException(string message)
            : base(message)
        {
        }
    }
}
