namespace alleBex.Core.Revit.Settings
{
    using System;

    using alleBex.Core.Revit.Framework;

    /// <summary>
    /// The project parameters that the Spool Manager and the Location Breakdown Manager show as
    /// extra columns; none until the user picks some.
    /// </summary>
    [Serializable]
    public class ProjectParametersConfigurationData : ProjectParametersConfigurationDataBase<ProjectParameterData>
    {
        /// <inheritdoc />
        internal override Guid RevitStorageSchemaGuid => new Guid("9B3C52E1-7D4A-4F0B-A6E2-3C81D5F0A947");

        /// <inheritdoc />
        internal override string RevitFieldName => nameof(ProjectParametersConfigurationData);

        /// <inheritdoc />
        internal override string DefaultConfigurationData => "{}";

        /// <inheritdoc />
        internal override ICommandItem GetSchemaBuilder() => null;

        internal override (string, string)[] GetParameterNames() => Array.Empty<(string, string)>();
    }
}
