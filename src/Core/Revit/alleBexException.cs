using System;

namespace alleBex.Core.Revit
{
    /// <summary>
    /// A failure that the add-in reports to the user with its own message.
    /// </summary>
    [Serializable]
    internal class alleBexException : Exception
    {
        public alleBexException(string message)
            : base(message)
        {
        }
    }
}
