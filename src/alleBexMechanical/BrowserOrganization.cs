using System.Collections.Generic;

namespace alleBexMechanical.BrowserOrganization
{
    /// <summary>
    /// The system name filter of the browser: the system types whose elements are collected.
    /// </summary>
    internal sealed class MechSystemNameValues
    {
        public List<int> systemTypesToCollect = new List<int>();
    }
}
