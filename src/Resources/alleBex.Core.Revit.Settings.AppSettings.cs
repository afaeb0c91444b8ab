// Stands in for the missing system settings: nothing fills them, so every entry is empty.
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
            /// Nothing fills the system data, so every key reads as an entry without data.
            /// </summary>
            internal ResourceEntry this[string key] => new ResourceEntry();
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
