// Stands in for the missing settings file: each setting that is read, with a plain default.
using System.Configuration;

namespace alleBex.Core.Revit.Properties
{
    /// <summary>
    /// User-scoped settings keyed by property name. All three default to an empty string, never
    /// null, until a value is saved. Renaming a property drops the value saved under the old name.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default => defaultInstance;

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string ViewSheetSetPath
        {
            get { return (string)this[nameof(ViewSheetSetPath)]; }
            set { this[nameof(ViewSheetSetPath)] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string LocationStatusProperty
        {
            get { return (string)this[nameof(LocationStatusProperty)]; }
            set { this[nameof(LocationStatusProperty)] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string LocationStatusPropertyName
        {
            get { return (string)this[nameof(LocationStatusPropertyName)]; }
            set { this[nameof(LocationStatusPropertyName)] = value; }
        }
    }
}
