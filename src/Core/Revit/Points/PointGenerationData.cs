namespace alleBex.Core.Revit.Points
{
    using System;

    using alleBex.Core.Revit.Framework;

    /// <summary>
    /// What the place-point dialog last used: the next point number, the family type, the layer
    /// and the description of new points.
    /// </summary>
    [Serializable]
    public class PointGenerationData : ConfigurationDataBase
    {
        /// <inheritdoc />
        internal override Guid RevitStorageSchemaGuid => new Guid("4E0E4716-A649-4F85-A33A-85D849FA41FE");

        /// <inheritdoc />
        internal override string RevitFieldName => nameof(PointGenerationData);

        /// <inheritdoc />
        internal override string DefaultConfigurationData => "{}";

        /// <inheritdoc />
        internal override ICommandItem GetSchemaBuilder() => null;

        /// <summary>
        /// The number of the next point; placing points moves it on.
        /// </summary>
        public string StartingPointNumber { get; set; }

        /// <summary>
        /// The type of the point family that new points get.
        /// </summary>
        public string DefaultPumpType { get; set; }

        public string Layer { get; set; }

        public string Description { get; set; }
    }
}
