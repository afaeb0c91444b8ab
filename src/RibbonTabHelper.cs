using Autodesk.Windows;
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    /// <summary>
    /// Works on the AdWindows ribbon directly, finding tabs and panels by title.
    /// </summary>
    static class RibbonTabHelper
    {
        /// <summary>
        /// Tab titles are matched with ordinal comparison, so this must match the displayed title
        /// exactly, including case.
        /// </summary>
        public const string ModifyTabName = "Modify";

        /// <summary>
        /// Determines <see cref="RibbonTab"/>.
        /// </summary>
        /// <param name="tabTitle"><see cref="RibbonTab"/> title.</param>
        public static RibbonTab FindRibbonTab(string tabTitle) => ComponentManager.Ribbon.Tabs.FirstOrDefault(tab => string.Equals(tab.Title, tabTitle, StringComparison.Ordinal));

        /// <summary>
        /// Moves a <see cref="RibbonPanel"/> from one <see cref="RibbonTab"/> to another.
        /// </summary>
        /// <param name="targetTabName">To tab name.</param>
        /// <param name="sourceTabName">From tab name.</param>
        /// <param name="panelTitle"><see cref="RibbonPanel"/> to exist in <paramref name="sourceTabName"/>.</param>
        public static bool MovePanelBetweenTabs(string targetTabName, string sourceTabName, string panelTitle)
        {
            try
            {
                // Returns the first tab with a matching title, so duplicate titles resolve to
                // whichever comes first.
                RibbonTab targetTab = FindRibbonTab(targetTabName);
                RibbonTab sourceTab = FindRibbonTab(sourceTabName);
                // Panels are matched by the title of their source, case-sensitive. A missing
                // source tab leaves the panel null.
                RibbonPanel panel = sourceTab?.Panels.FirstOrDefault(candidate => string.Equals(candidate.Source.Title, panelTitle, StringComparison.Ordinal));
                // Nothing is moved unless both tabs and the panel all exist.
                if (targetTab is null || sourceTab is null || panel is null) return false;

                // add panel to target tab
                targetTab.Panels.Add(panel);

                // remove panel from source tab
                sourceTab.Panels.Remove(panel);
                // The panel is added to the target before it is removed from the source. If either
                // step throws, false is returned, even though the panel may already be in both
                // tabs.
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
