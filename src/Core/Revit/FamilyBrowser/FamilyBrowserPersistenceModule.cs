using System.Collections.Generic;
using alleBex.Core.Library;
using alleBex.Core.Revit.Framework;

namespace alleBex.Core.Revit.FamilyBrowser
{
    /// <summary>
    /// Reads what the Family Browser shows and what it keeps for the user.
    /// </summary>
    internal static class FamilyBrowserPersistenceModule
    {
        /// <summary>
        /// The catalog entries the browser read last.
        /// </summary>
        public static IEnumerable<FamilyEntry> alleBexFamilyContentsDataHelper() => FamilyCatalogsLibrary.EquipmentData;

        public static FamilyBrowserRememberedData LoadSettings() => ApplicationBase.UserSettingsDataCore.FamilyBrowserRememberedData;
    }
}
