using System.Collections.Generic;

namespace alleBex.TreeData
{
    /// <summary>
    /// Values the browser shares by name, e.g. the system name filter under "SystemNameFilter".
    /// </summary>
    internal static class BrowserUtilities
    {
        public static Dictionary<string, object> globalVariables = new Dictionary<string, object>();
    }
}
