/*
 * Exception type that the trim command's loop catches to attempt recovery.
 */
using System;

namespace alleBex
{
    internal class CommandException : Exception
    {
        public CommandException(string message)
            : base(message)
        {
        }
    }
}
