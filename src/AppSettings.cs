using System.Globalization;
using System.Reflection;

namespace alleBex
{
    internal static partial class StringExtensions
    {
        /// <summary>
        /// The whole-number app setting named by the prefix and key in the configuration file of
        /// the executing assembly; null when it is missing or not a number.
        /// </summary>
        public static int? ToContainingExecutingAssemblyAppSetting(this string prefix, string key)
        {
            string value = ConfigurationManager.OpenConfiguration().AppSettings.Settings[prefix + key]?.Value;
            return int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out int number) ? number : (int?)null;
        }
    }

    /// <summary>
    /// Writes the app settings of the executing assembly's configuration file.
    /// </summary>
    internal static class ConfigurationManager
    {
        internal static System.Configuration.Configuration OpenConfiguration()
        {
            return System.Configuration.ConfigurationManager.OpenExeConfiguration(Assembly.GetExecutingAssembly().Location);
        }

        internal static void SetAppSetting(string key, int value)
        {
            System.Configuration.Configuration configuration = OpenConfiguration();
            configuration.AppSettings.Settings.Remove(key);
            configuration.AppSettings.Settings.Add(key, value.ToString(CultureInfo.InvariantCulture));
            configuration.Save();
        }
    }
}
