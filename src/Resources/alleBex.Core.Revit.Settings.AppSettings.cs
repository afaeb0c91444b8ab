// Stands in for the missing system settings: plain defaults; an entry that nothing fills reads without data.
using System.Collections.Generic;

namespace alleBex.Core.Revit.Settings
{
    internal static class AppSettings
    {
        internal static SystemDataSet SystemData { get; } = new SystemDataSet();

        internal sealed class SystemDataSet
        {
            internal ResourceTable Resources { get; } = new ResourceTable();
        }

        internal sealed class ResourceTable
        {
            /// <summary>
            /// The default location configuration is the one its properties start with.
            /// </summary>
            private readonly Dictionary<string, ResourceEntry> entries = new Dictionary<string, ResourceEntry>
            {
                [Keys.DefaultSheetLocationViewXmlValue] = new ResourceEntry { DataObject = "{}" },
            };

            internal ResourceEntry this[string key] => entries.TryGetValue(key, out ResourceEntry entry) ? entry : new ResourceEntry();
        }

        internal sealed class ResourceEntry
        {
            internal object DataObject { get; set; }
        }
    }

    internal static class Keys
    {
        internal static string DefaultSheetLocationViewXmlValue => nameof(DefaultSheetLocationViewXmlValue);
    }
}
