using System;

namespace alleBex.Core.Revit.SelectionFilter
{
    /// <summary>
    /// Serializable so saved filters can be persisted; Order defaults to 999 so unordered entries
    /// sort last.
    /// </summary>
    [Serializable]
    public class SelectionFilterUserData
    {
        // user defined values, can be changed by user
        public int Order { get; set; } = 999;

        public DateTime LastUsedTime { get; set; } = DateTime.Now;

        public string Id { get; set; } = "";

        public string HotKey { get; set; } = null;
    }
}
