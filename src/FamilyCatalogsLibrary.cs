using System.Collections.Generic;

namespace alleBex.Core.Library
{
    /// <summary>
    /// The family catalog the Family Browser shows, and the settings of its libraries.
    /// </summary>
    internal class FamilyCatalogsLibrary
    {
        /// <summary>
        /// The catalog entries the browser read last.
        /// </summary>
        public static IReadOnlyList<FamilyEntry> EquipmentData { get; set; } = new FamilyEntry[0];

        public static FamilyCatalogsLibrary Current { get; } = new FamilyCatalogsLibrary();

        public FamilyCatalogSettings Settings { get; } = new FamilyCatalogSettings();
    }

    /// <summary>
    /// What the five custom columns of the catalog hold.
    /// </summary>
    internal class FamilyCatalogSettings
    {
        public string CustomProperty1 { get; set; }

        public string CustomProperty2 { get; set; }

        public string CustomProperty3 { get; set; }

        public string CustomProperty4 { get; set; }

        public string CustomProperty5 { get; set; }
    }
}
