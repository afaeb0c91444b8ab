using System;

namespace alleBex
{
    /// <summary>
    /// What the Family Browser keeps for the user: the ids of the favourite families and the hot
    /// keys.
    /// </summary>
    [Serializable]
    public class FamilyBrowserRememberedData
    {
        public string[] Favorites { get; set; } = Array.Empty<string>();

        public HotKeyBinding[] HotKeys { get; set; } = Array.Empty<HotKeyBinding>();
    }
}
