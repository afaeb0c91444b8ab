/*
 * Serializable configuration record for the properties panel. It holds the profile entries plus
 * what the shared configuration storage needs: a schema Guid, a field name, a schema builder and
 * default data.
 */
using System;
using alleBex.Core.Revit.Framework;

namespace alleBex.Core.Revit.Utilities
{
    [Serializable]
    public class PropertiesPanelConfigurationData : ConfigurationDataBase
    {
        /// <summary>
        /// Starts as an empty array, so a new instance never has a null ProfileData.
        /// </summary>
        public PropertiesPanelProfileData[] ProfileData { get; set; } = Array.Empty<PropertiesPanelProfileData>();

        private static Guid revitStorageSchemaGuidValue;

        internal static Guid RevitStorageSchemaGuidValue
        {
            get => revitStorageSchemaGuidValue;
            set => revitStorageSchemaGuidValue = value;
        }

        internal override Guid RevitStorageSchemaGuid
        {
            get
            {
                return CloverHub.Invoke();
            }
        }

        internal override string RevitFieldName
        {
            get
            {
                return ParameterIds.GetString(17116);
            }
        }

        internal override ICommandItem GetSchemaBuilder()
        {
            return DefaultConfigurationProvider.Invoke();
        }

        internal override string DefaultConfigurationData
        {
            // The default data is the Instance value of the object that ReefHolder returns.
            get => ReefHolder.Invoke().Instance;
        }
    }
}
