using System;
using alleBex.Core.Revit.Framework;

namespace alleBex.Core.Revit.ProductInfo
{
    /// <summary>
    /// The Lorbenix project that the model belongs to, kept in the model.
    /// </summary>
    [Serializable]
    public class ProjectConfigurationData : ConfigurationDataBase
    {
        internal override Guid RevitStorageSchemaGuid => new Guid("A682462C-E2F9-4CFF-A194-58C3083F509F");

        internal override string RevitFieldName => nameof(ProjectConfigurationData);

        internal override ICommandItem GetSchemaBuilder() => null;

        internal override string DefaultConfigurationData => "{}";

        public string ProjectId { get; set; }

        /// <summary>
        /// Forgets the project, e.g. for a model saved as a new one.
        /// </summary>
        internal void Clear()
        {
            ProjectId = null;
        }
    }
}
