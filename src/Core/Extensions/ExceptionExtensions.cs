using System;
using System.Collections.Generic;

namespace alleBex.Core.Extensions
{
    internal static class ExceptionExtensions
    {
        /// <summary>
        /// The messages of the exception and of each inner exception, one per line.
        /// </summary>
        public static string GetFullMessage(this Exception exception)
        {
            List<string> messages = new List<string>();
            for (Exception current = exception; current != null; current = current.InnerException)
            {
                messages.Add(current.Message);
            }
            return string.Join(Environment.NewLine, messages);
        }

        public static string GetDetails(this Exception exception) => GetFullMessage(exception);
    }
}
