/*
 * Base configuration for parameter-sync rules, identified for storage by the schema GUID and field
 * name read from resources. Its Rules array starts empty, so the default XML serialized from a new
 * instance contains no rules. Subclasses override the schema, form, default XML and
 * ContainedRuleType while keeping this array.
 */
using System;

using Autodesk.Revit.DB;
using alleBex.Core.Revit.Framework;
using Res = alleBex.Properties.Resources;

namespace alleBex.Core.Revit.ParameterSync
{
    [Serializable]
    public class ParameterSyncData : ConfigurationDataBase
    {
        // properties
        public virtual ParameterSyncDataRule[] Rules { get; set; } = Array.Empty<ParameterSyncDataRule>();
        internal override Guid RevitStorageSchemaGuid => new(Res.MACRO_PARAMETER_SYNC_SCHEMA_GUID);
        internal override String RevitFieldName => Res.MACRO_PARAMETER_SYNC_SCHEMA_FIELDNAME;

        internal override ICommandItem GetSchemaBuilder() => new ParameterSyncDataForm();
        // Literals
        internal override String DefaultConfigurationData => ConfigUIHelper.SerializedObject<ParameterSyncData>().XmlContent;

        // Virtuals
        internal virtual ParameterSyncDataRule.RuleTypes ContainedRuleType => ParameterSyncDataRule.RuleTypes.ParameterSync;
    }
}
