/*
 * Models the end of a part as a JSON contract built on PS_JSON_Cut; Newtonsoft attributes decide
 * which members are required and which are left out when at their default.
 */
using alleBex;
using System;
using System.Windows.Media.Media3D;
using Newtonsoft.Json;

namespace PSJSONContract
{
    public class PS_JSON_PartEnd : PS_JSON_Cut
    {
        public const String schemaFileGCode = "Validation Files\\PartEndSchema.jschema";

        #region Private Members
        private Nullable<bool> _createMateHole;
        private Point3D _endPoint;
        private Nullable<double> _teeSetInDistFromOD;
        #endregion

        #region Constructors
        public PS_JSON_PartEnd() : base() { }
        #endregion

        #region Public Members
        /// <summary>
        /// A JSON null here fails deserialization; when the point equals the default (0,0,0) it is
        /// not written, and when absent it is filled with that default.
        /// </summary>
        [JsonProperty(Required = Required.DisallowNull, DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate)]
        public Point3D EndPoint { get => _endPoint; set => _endPoint = value; }

        /// <summary>
        /// Left out of the output while null.
        /// </summary>
        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public PS_JSON_Cut HoleCut_Info;

        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public Nullable<bool> CreateMateHole { get => _createMateHole; set => _createMateHole = value; }

        /// <summary>
        /// Omitted when null, like CreateMateHole.
        /// </summary>
        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public Nullable<double> TeeSetInDistFromOD { get => _teeSetInDistFromOD; set => _teeSetInDistFromOD = value; }
        #endregion

    }
}
