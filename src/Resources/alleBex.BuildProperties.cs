// Stands in for the missing settings file: each setting that is read, with a plain default.
using System.Configuration;

namespace alleBex
{
    internal sealed class BuildProperties : ApplicationSettingsBase
    {
        private static readonly BuildProperties defaultInstance = (BuildProperties)Synchronized(new BuildProperties());

        public static BuildProperties Default => defaultInstance;

        [ApplicationScopedSetting]
        [DefaultSettingValue("False")]
        public bool BuildConstantSupportObjects
        {
            get { return (bool)this[nameof(BuildConstantSupportObjects)]; }
        }
    }
}
