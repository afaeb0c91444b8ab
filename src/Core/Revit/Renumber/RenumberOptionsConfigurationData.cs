using System;
using alleBex.Core.Revit.Framework;

namespace alleBex.Core.Revit.Renumber
{
    /// <summary>
    /// Renumber order and collection options, kept per user in the model.
    /// </summary>
    [Serializable]
    public class RenumberOptionsConfigurationData : ConfigurationDataBase
    {
        public RenumberOptionsConfigurationData()
        {
        }

        public RenumberOrderMode OrderMode { get; set; }
        public RenumberCollectionMode CollectionMode { get; set; }

        #region ConfigurationData properties

        internal override Guid RevitStorageSchemaGuid => new Guid("{D9D14D0C-4D33-43C1-A89F-10AF608F6511}");
        internal override string RevitFieldName => "RenumberOptionsConfigurationData";

        internal override bool IsUserSpecific => true;

        internal override ICommandItem GetSchemaBuilder() => SingletonHolder0911.Create();

        /// <summary>
        /// Used when nothing is stored: no order, elements taken as they are. Trim drops the
        /// surrounding line breaks so the XML starts at its root element.
        /// </summary>
        internal override string DefaultConfigurationData => @"
<RenumberOptionsConfigurationData>
    <OrderMode>None</OrderMode>
    <CollectionMode>Normal</CollectionMode>
</RenumberOptionsConfigurationData>
".Trim(' ', '\r', '\n');
        #endregion
    }
}
