/*
 * Describes what a configuration type supplies to be stored in a Revit document: a schema GUID, a
 * field name, a schema builder, default data and a default file name, plus a JSON form of itself.
 */
using System;

namespace alleBex.Core.Revit.Framework
{
    public abstract class ConfigurationDataBase
    {
        protected ConfigurationDataBase() { }

        internal abstract Guid RevitStorageSchemaGuid { get; }

        internal abstract string RevitFieldName { get; }

        internal string Instance => JsonHelper.Serialize<ConfigurationDataBase>(this);

        internal virtual bool IsUserSpecific => false;

        /// <summary>
        /// Whether the data belongs to the active view rather than to the document.
        /// </summary>
        internal virtual bool IsActiveView => false;

        internal abstract ICommandItem GetSchemaBuilder();

        internal abstract string DefaultConfigurationData { get; }

        /// <summary>
        /// For a subclass named Foo this yields Foo_Default.xml, since GetType gives the runtime
        /// type rather than this base class.
        /// </summary>
        internal virtual string DefaultConfigurationFileName => $"{this.GetType().Name}_Default.xml";
    }
}
