/*
 * Holds point coordinate settings as a serializable configuration record: an origin choice and
 * three boolean flags. The base-class overrides give a fixed storage schema GUID, a field name
 * taken from the class name, a default JSON object and a default file name. The default JSON sets
 * the origin to the internal origin and all three flags to false. GetSchemaBuilder returns null.
 */
namespace alleBex.Core.Revit.Points
{
    using System;
    using System.Runtime.CompilerServices;

    using alleBex.Core.Revit.Framework;

    /// <inheritdoc />
    [Serializable]
    public class PointCoordinateSystemData : ConfigurationDataBase
    {
        #region //// Constants ...Constants

        /// <inheritdoc />
        internal override Guid RevitStorageSchemaGuid => new Guid("7C90849F-438C-4E16-8191-BA501E57C0B3");

        /// <inheritdoc />
        internal override string RevitFieldName => nameof(PointCoordinateSystemData);

        #endregion ...Constants


        /// <inheritdoc />
        internal override string DefaultConfigurationData =>
            "{" +
                $"\"{nameof(OriginPoint)}\":\"{OriginPoint.InternalOrigin}\"," +
                $"\"{nameof(UseTrueNorth)}\":false," +
                $"\"{nameof(IncludeDwgBackground)}\":false," +
                $"\"{nameof(IncludeLinkedDocuments)}\":false" +
            "}";

        /// <inheritdoc />
        internal override string DefaultConfigurationFileName =>
            "PointCoordinateSystemData.json";

        /// <inheritdoc />
        internal override ICommandItem GetSchemaBuilder() => null;

        /// <summary>
        /// The default JSON sets this to OriginPoint.InternalOrigin.
        /// </summary>
        public OriginPoint OriginPoint { get; set; }

        /// <summary>
        /// The default JSON builds its keys with nameof, so renaming this property or the next two
        /// also renames their keys in that JSON.
        /// </summary>
        public bool UseTrueNorth { get; set; }

        public bool IncludeDwgBackground { get; set; }

        public bool IncludeLinkedDocuments { get; set; }
    }
}
