// Stands in for the missing settings file: each setting that is read, with a plain default.
using System.Configuration;
using System.Drawing;

namespace alleBex.Properties
{
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default => defaultInstance;

        /// <summary>
        /// No default is declared. The nullable cast lets an unset value come back as null instead
        /// of failing.
        /// </summary>
        [UserScopedSetting]
        public bool? SettingFlag
        {
            get { return (bool?)this[nameof(SettingFlag)]; }
            set { this[nameof(SettingFlag)] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int SettingIndex
        {
            // Starts at 0 until a value is saved. The cast unboxes straight to int.
            get { return (int)this[nameof(SettingIndex)]; }
            set { this[nameof(SettingIndex)] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool showRibbonButtons
        {
            get { return (bool)this[nameof(showRibbonButtons)]; }
            set { this[nameof(showRibbonButtons)] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public Color EnterpriseThemeColor
        {
            get { return (Color)this[nameof(EnterpriseThemeColor)]; }
            set { this[nameof(EnterpriseThemeColor)] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool AutoValidateAllFormsOnClose
        {
            get { return (bool)this[nameof(AutoValidateAllFormsOnClose)]; }
            set { this[nameof(AutoValidateAllFormsOnClose)] = value; }
        }
    }
}
