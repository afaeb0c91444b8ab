// Stands in for the missing settings file: each setting that is read, with a plain default.
using System.Configuration;
using alleBex.Core.Revit.Framework;

namespace alleBex.Core.Properties
{
    /// <summary>
    /// User-scoped settings. Each property reads and writes through the indexer under its own name,
    /// so renaming a property looks up a different key and drops the value saved under the old
    /// name.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so property access is serialized across threads. Every
        /// caller shares this one instance through Default.
        /// </summary>
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default => defaultInstance;

        [UserScopedSetting]
        [DefaultSettingValue("AutoDetect")]
        public ApplicationBase.Languages Language
        {
            // The default text "AutoDetect" is converted to ApplicationBase.Languages by member
            // name. It must stay the exact name of an enum member, or reading the default fails.
            get { return (ApplicationBase.Languages)this[nameof(Language)]; }
            set { this[nameof(Language)] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool SetupCompleted
        {
            // The default "False" is converted to a bool, so the unboxing cast never sees null
            // before a value is saved.
            get { return (bool)this[nameof(SetupCompleted)]; }
            set { this[nameof(SetupCompleted)] = value; }
        }

        /// <summary>
        /// Empty: no session is restored, so sign-in stays required.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string Session
        {
            get { return (string)this[nameof(Session)]; }
            set { this[nameof(Session)] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string ProductId
        {
            // ProductId and LogFileName default to an empty string, not null, so callers test for
            // empty rather than null.
            get { return (string)this[nameof(ProductId)]; }
            set { this[nameof(ProductId)] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string LogFileName
        {
            get { return (string)this[nameof(LogFileName)]; }
            set { this[nameof(LogFileName)] = value; }
        }

        /// <summary>
        /// Empty: no entitlement is cached.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string EntitlementCache
        {
            get { return (string)this[nameof(EntitlementCache)]; }
            set { this[nameof(EntitlementCache)] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool CheckUpdatesEnabled
        {
            get { return (bool)this[nameof(CheckUpdatesEnabled)]; }
            set { this[nameof(CheckUpdatesEnabled)] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool AutoSaveEnabled
        {
            get { return (bool)this[nameof(AutoSaveEnabled)]; }
            set { this[nameof(AutoSaveEnabled)] = value; }
        }
    }
}
