using alleBex.Core.Revit.Framework;

namespace alleBex
{
    /// <summary>
    /// The user's settings as the equipment tools read them.
    /// </summary>
    internal class alleBexSettings
    {
        public static alleBexSettings Setting => new alleBexSettings();

        /// <summary>
        /// What the Family Browser keeps in the user settings.
        /// </summary>
        public FamilyBrowserRememberedData FamilyBrowser => ApplicationBase.UserSettingsDataCore.FamilyBrowserRememberedData;
    }
}
