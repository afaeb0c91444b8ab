using System;
using System.Linq;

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

        /// <summary>
        /// True when the grid page is shown, false for the card page.
        /// </summary>
        public bool View { get; set; }

        /// <summary>
        /// The checked filter button: all, favourites or recent.
        /// </summary>
        public int Filter { get; set; }

        public object FilterByLibrary { get; set; }

        public object FilterByCategory { get; set; }

        public object FilterBySubCategory { get; set; }

        public object FilterByManufacturer { get; set; }

        /// <summary>
        /// The checked group button; -1 when the cards are not grouped.
        /// </summary>
        public int GroupOn { get; set; } = -1;

        public FamilyBrowserRecentData Recent { get; set; } = new FamilyBrowserRecentData();

        /// <summary>
        /// Puts the family first among the recent ones.
        /// </summary>
        internal void AddToRecent(FamilyEntry entry)
        {
            Recent.Families = new[] { entry.Id }.Concat(Recent.Families.Where(id => id != entry.Id)).ToArray();
        }
    }

    /// <summary>
    /// The ids of the families opened last, the latest first.
    /// </summary>
    [Serializable]
    public class FamilyBrowserRecentData
    {
        public string[] Families { get; set; } = Array.Empty<string>();
    }
}
