using System;

namespace alleBex
{
    /// <summary>
    /// Thrown when the user or a missing value stops the creation of a location's sheet.
    /// </summary>
    internal sealed class AbortedException : Exception
    {
    }
}
