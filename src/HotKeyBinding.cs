using System;

namespace alleBex
{
    /// <summary>
    /// A hot key that the user gave to a family of the Family Browser.
    /// </summary>
    [Serializable]
    public class HotKeyBinding
    {
        public string FamilyId { get; set; }

        public string Key { get; set; }
    }
}
