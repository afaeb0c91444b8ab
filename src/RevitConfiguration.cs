namespace alleBex
{
    using System;

    /// <summary>
    /// Revit storage configuration.
    /// </summary>
    internal class RevitConfiguration : alleBex.Core.Revit.Framework.ConfigurationDataBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RevitConfiguration"/> class.
        /// </summary>
        public RevitConfiguration()
        {
        }

        /// <summary>
        /// Gets Revit Storage schema guid saved in Revit Document.
        /// </summary>
        /// <value>The base revit schema unique identifier.</value>
        internal override Guid RevitStorageSchemaGuid => throw SingletonHolder1033.Create();

        /// <summary>
        /// Gets Revit Schema Field Name saved in Revit Document.
        /// </summary>
        /// <value>The base revit schema field name.</value>
        internal override string RevitFieldName => throw SingletonHolder1033.Create();

        /// <summary>
        /// Gets the schema builder.
        /// </summary>
        /// <returns>The schema builder.</returns>
        internal override ICommandItem GetSchemaBuilder()
        {
            // Every member of this configuration throws the same created exception, so callers
            // must not read storage settings from this type.
            throw SingletonHolder1033.Create();
        }

        /// <summary>
        /// Gets Default Configuration Data when Revit Storage is empty.
        /// </summary>
        internal override string DefaultConfigurationData => throw SingletonHolder1033.Create();
    }
}
