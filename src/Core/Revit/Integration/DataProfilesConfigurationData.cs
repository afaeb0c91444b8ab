/*
 * Holds the document's list of data profiles and tells the base class how to keep it in Revit
 * storage: schema GUID and field name from resources, a default XML resource, and the form that
 * edits it. GetValidationMessage vets the whole list.
 */
using Talnelia.Autodesk.Revit.PublicDefinitions;
using alleBex.Core.Revit.Framework;
using System;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using Localized=alleBex.ExternalConnectorApp.Localized.Strings;


namespace alleBex.Core.Revit.Integration
{
    [Serializable]
    [XmlType(TypeName = "ExternalIntegrationConfigurationData")]
    public class DataProfilesConfigurationData : ConfigurationDataBase
    {
        public DataProfileDefinition[] Definitions { get; set; } = Array.Empty<DataProfileDefinition>();

        internal override Guid RevitStorageSchemaGuid
        {
            // Parsed from a resource string on each read; a string that is not a GUID makes the
            // Guid constructor throw FormatException.
            get { return new Guid(alleBex.Resources.Strings.Ext01DataProfilesConfigurationGuid()); }
        }

        internal override string RevitFieldName
        {
            get { return alleBex.Resources.Strings.Ext01DataProfilesConfigurationFieldName(); }
        }

        internal override ICommandItem GetSchemaBuilder()
        {
            return new Forms.DataProfilesConfiguration(ResourceSource.Document);
        }

        internal override string DefaultConfigurationData
        {
            get { return ResourceStrings.Current.GetString("PipesConfigurationData"); }
        }

        internal string GetValidationMessage()
        {
            // Duplicate names are checked before any per-definition check; the blank definition
            // only points the placeholder at the Name column. Null means valid.
            if (CollectionHelper.GetDuplicates(Definitions, t => t.Name, true).Any())
            {
                var duplicates = Localized.Duplicatenamesarenotallowed();
                var managesName = new DataProfileDefinition();
                return duplicates + GridBinder.PlaceHolder(managesName, d => d.Name);
            }
            if (!ChangeTrackerGridExtensions.ValidateAll(Definitions, StringHolder.Text))
                return Localized.ManagesPipeFabrication1();
            return null;
        }
    }
}
