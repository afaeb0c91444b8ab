using System;

namespace alleBex
{
    /// <summary>
    /// How a connectivity analyzer places items along a run.
    /// </summary>
    [Flags]
    internal enum OptionFlags
    {
        FromStart = 1
    }
}
