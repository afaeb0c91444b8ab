// Stands in for the missing settings file: each setting that is read, with a plain default.
using System.Configuration;

namespace alleBex.ZenbeRia.Revit
{
    internal sealed class AppSettings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized gives a wrapper whose reads and writes of values take a lock, so all
        /// threads share this one instance.
        /// </summary>
        private static readonly AppSettings defaultInstance = (AppSettings)Synchronized(new AppSettings());

        public static AppSettings Default => defaultInstance;

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string UserName
        {
            get { return (string)this[nameof(UserName)]; }
            set { this[nameof(UserName)] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string Password
        {
            get { return (string)this[nameof(Password)]; }
            set { this[nameof(Password)] = value; }
        }

        /// <summary>
        /// The default text "False" is converted to the bool false on first read.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool RememberThisPassword
        {
            get { return (bool)this[nameof(RememberThisPassword)]; }
            set { this[nameof(RememberThisPassword)] = value; }
        }
    }
}
