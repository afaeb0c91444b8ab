/*
 * Describes one cut as a data contract for Newtonsoft.Json. Nearly every setting is nullable and
 * marked DefaultValueHandling.Ignore, so a setting left null is not written, and a setting missing
 * from a document stays null after reading. Enum settings are written by name through
 * StringEnumConverter. Most settings also carry a DbName value, and measurements add a
 * MeasureUnitType tag, UnitsConvertRequired and a DataAnnotations Range. Static helpers turn a
 * property name or a CutType into display text for the current culture, and IsAnEndCut and
 * ToString derive answers from CutType and CutEnd.
 */
using alleBex;
using alleBexMechanical;
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Windows.Interop;
using System.Windows.Media.Animation;
using Autodesk.Revit.DB;
using System.Linq.Expressions;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.Exceptions;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraReports.UI;
using System.Runtime.ConstrainedExecution;
using System.Runtime.Hosting;


using Autodesk.Revit.UI;
using System.Net.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;



namespace PSJSONContract
{
    /// <summary>
    /// Instances are plain property bags: no setter validates, converts or links one setting to
    /// another, so any combination of values can be stored, and checks against the Range attributes
    /// happen only when DataAnnotations validation is run on the object.
    /// </summary>
    public class PS_JSON_Cut
    {
        
        /// <summary>
        /// Prefix joined onto the DbName values of CutType, ExternalSource and KerfOffsetClockwise;
        /// the other settings use bare names.
        /// </summary>
        public const string CUTTPrefix = "CUTT_";
        /// <summary>
        /// Evaluates to "CUTT_CutType", the same string given to DbName on CutType, so code can
        /// name that value without reading the attribute. As a const it is copied into callers when
        /// they compile, so a change here needs them rebuilt.
        /// </summary>
        public const string CutType_DBName = CUTTPrefix + "CutType";

        /// <summary>
        /// Sets nothing, so a new instance has every nullable setting null, CutType at its zero
        /// value and YStart at 0; Json.NET uses this constructor before filling in properties.
        /// </summary>
        public PS_JSON_Cut()
        {
        }


        /// <summary>
        /// Has no DbName attribute, unlike most settings here, so it exists only under its JSON
        /// name.
        /// </summary>
        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string CutTemplateName { get; set; }


        /// <summary>
        /// The JsonIgnore members are scratch state used while importing and are kept out of the
        /// property mapping.
        /// </summary>
        [JsonIgnore]
        public object Metadata { get; set; }


        [JsonIgnore]
        public string ImportingNotes { get; set; }

        [JsonIgnore]
        public decimal? ImportingDecimalTemp1 { get; set; }

        [JsonIgnore]
        public decimal? ImportingDecimalTemp2 { get; set; }


        /// <summary>
        /// CutType is not nullable, so Ignore compares it with the enum's zero value: a cut whose
        /// type is the member with value 0 is left out of the JSON and comes back as that same
        /// member when read.
        /// </summary>
        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [JsonConverter(typeof(StringEnumConverter))]
        [DbName(CUTTPrefix + "CutType")]
        public enum_CutType  CutType
        {
            get { return _cutType; }
            set
            {
                // Stored as given, with no check that the value is a defined member; an undefined
                // number is kept and written as a number.
                _cutType = value; 
            }
        }

        /// <summary>
        /// Backing field for CutType; nothing else in the class writes it.
        /// </summary>
        private enum_CutType _cutType;


        /// <summary>
        /// Range runs only under DataAnnotations validation and lets a null through, so an unset
        /// diameter is valid; 0 passes and any negative value fails.
        /// </summary>
        [MeasureUnitType(enum_MeasureUnitType.Distance)]
        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [UnitsConvertRequired(true)]
        [DbName("BaseDiameter")]
        [System.ComponentModel.DataAnnotations.Range(0, Double.MaxValue)]
        public decimal? BaseDiameter { get; set; }



        /// <summary>
        /// Tagged as an angle but, unlike the two bevel rotations, has neither UnitsConvertRequired
        /// nor a Range, so negative bevel angles pass validation.
        /// </summary>
        [MeasureUnitType(enum_MeasureUnitType.Angle)]
        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DbName("BevelAngle")]
        public decimal? BevelAngle { get; set; }

        /// <summary>
        /// Range starts at 0, so a rotation of -10 fails validation, while the attribute sets no
        /// upper limit: 720 passes.
        /// </summary>
        [MeasureUnitType(enum_MeasureUnitType.Angle)]
        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [UnitsConvertRequired(true)]
        [DbName("BevelEndRotation")]
        [System.ComponentModel.DataAnnotations.Range(0, Double.MaxValue)]
        public decimal? BevelEndRotation { get; set; }

        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DbName("BevelIsFixed")]
        public bool? BevelIsFixed { get; set; }

        [MeasureUnitType(enum_MeasureUnitType.Angle)]
        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [UnitsConvertRequired(true)]
        [DbName("BevelStartRotation")]
        [System.ComponentModel.DataAnnotations.Range(0, Double.MaxValue)]
        public decimal? BevelStartRotation { get; set; }

        /// <summary>
        /// Has UnitsConvertRequired but no MeasureUnitType tag.
        /// </summary>
        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [UnitsConvertRequired(true)]
        [DbName("C_BlendThroughZero")]
        [System.ComponentModel.DataAnnotations.Range(0, Double.MaxValue)]
        public decimal? C_BlendThroughZero { get; set; }



        [MeasureUnitType(enum_MeasureUnitType.Distance)]
        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [UnitsConvertRequired(true)]
        [DbName("ConeHeight")]
        [System.ComponentModel.DataAnnotations.Range(0, Double.MaxValue)]
        public decimal? ConeHeight { get; set; }




        /// <summary>
        /// The Range has no upper limit of 100, so a value of 150 passes validation; the same holds
        /// for CutStartPercent.
        /// </summary>
        [MeasureUnitType(enum_MeasureUnitType.Percentage)]
        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [UnitsConvertRequired(true)]
        [DbName("CutCompletionPercent")]
        [System.ComponentModel.DataAnnotations.Range(0, Double.MaxValue)]
        public decimal? CutCompletionPercent { get; set; }


        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DbName("CutName")]
        public string CutName { get; set; }

        /// <summary>
        /// Whole-number order with a lower bound of 0; null leaves the order unset.
        /// </summary>
        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DbName("CutOrder")]
        [System.ComponentModel.DataAnnotations.Range(0, int.MaxValue)]
        public int? CutOrder { get; set; }

        [MeasureUnitType(enum_MeasureUnitType.Percentage)]
        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [UnitsConvertRequired(true)]
        [DbName("CutStartPercent")]
        [System.ComponentModel.DataAnnotations.Range(0, double.MaxValue)]
        public decimal? CutStartPercent { get; set; }

        /// <summary>
        /// Nullable enums such as this one are compared with null under Ignore, so even their
        /// zero-valued member is written.
        /// </summary>
        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DbName("CutSurface")]
        [JsonConverter(typeof(StringEnumConverter))]
        public enum_CutSurface? CutSurface { get; set; }

        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DbName("CutterComp")]
        [JsonConverter(typeof(StringEnumConverter))]
        public enum_CutComp? CutterComp { get; set; }


        /// <summary>
        /// The JSON key is "CutEnd" while the DbName value is "Salvage"; IsAnEndCut reads this
        /// setting.
        /// </summary>
        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DbName("Salvage")]
        [JsonConverter(typeof(StringEnumConverter))]
        public enum_RightLeft? CutEnd { get; set; }

        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DbName("DihedralOptimize")]
        public bool? DihedralOptimize { get; set; }

        /// <summary>
        /// The JSON key is ElbowSupportCenterLineOffset but the DbName value is
        /// "DummyLegCenterLineOffset". With no Range attribute, negative offsets pass validation.
        /// </summary>
        [MeasureUnitType(enum_MeasureUnitType.Distance)]
        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [UnitsConvertRequired(true)]
        [DbName("DummyLegCenterLineOffset")]
        public decimal? ElbowSupportCenterLineOffset { get; set; }

        /// <summary>
        /// Shares the CUTT_ prefix, giving the DbName value "CUTT_ExternalSource".
        /// </summary>
        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DbName(CUTTPrefix + "ExternalSource")]
        public string ExternalSource { get; set; }

        /// <summary>
        /// A lower bound of 0.0001 rather than 0 means a feed rate of exactly 0 fails validation
        /// while 0.0001 passes; null still passes.
        /// </summary>
        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [UnitsConvertRequired(true)]
        [DbName("FeedRate")]
        [System.ComponentModel.DataAnnotations.Range(0.0001, Double.MaxValue)]
        public decimal? FeedRate { get; set; }

        /// <summary>
        /// A public field rather than a property; its JsonProperty attribute is what makes Json.NET
        /// read and write it.
        /// </summary>
        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [UnitsConvertRequired(true)]
        [DbName("FeedRate")]
        public bool? IsEndCut;

        /// <summary>
        /// DbName value is "CUTT_KerfOffsetClockwise"; null, true and false are three distinct
        /// states and only null is omitted.
        /// </summary>
        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DbName(CUTTPrefix + "KerfOffsetClockwise")]
        public bool? KerfOffsetClockwise { get; set; }

        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DbName("LeadIn")]
        [JsonConverter(typeof(StringEnumConverter))]
        public enum_OnOff? LeadIn { get; set; }

        /// <summary>
        /// Like the other override distances below, a value must be at least 0.0001, so 0 cannot be
        /// set here and null is the way to leave it unused.
        /// </summary>
        [MeasureUnitType(enum_MeasureUnitType.Distance)]
        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [UnitsConvertRequired(true)]
        [DbName("LeadInDistOverride")]
        [System.ComponentModel.DataAnnotations.Range(0.0001, Double.MaxValue)]
        public decimal? LeadInDistOverride { get; set; }

        [MeasureUnitType(enum_MeasureUnitType.Distance)]
        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [UnitsConvertRequired(true)]
        [DbName("LeadOutStartDistOverride")]
        [System.ComponentModel.DataAnnotations.Range(0.0001, Double.MaxValue)]
        public decimal? LeadOutStartDistOverride { get; set; }

        [MeasureUnitType(enum_MeasureUnitType.Distance)]
        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [UnitsConvertRequired(true)]
        [DbName("LineWidth")]
        [System.ComponentModel.DataAnnotations.Range(0.0001, Double.MaxValue)]
        public decimal? LineWidth { get; set; }

        /// <summary>
        /// Range is -179 to 179 inclusive, so 179 passes and 180 or -180 fails. It carries no
        /// UnitsConvertRequired, unlike Tilt, which has the same bounds.
        /// </summary>
        [MeasureUnitType(enum_MeasureUnitType.Angle)]
        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DbName("Mate1Angle")]
        [System.ComponentModel.DataAnnotations.Range(-179d, 179d)]
        public decimal? Mate1Angle { get; set; }




        /// <summary>
        /// Zero is allowed for the corner and sweep radii, while Mate1Diameter below needs at least
        /// 0.0001.
        /// </summary>
        [MeasureUnitType(enum_MeasureUnitType.Distance)]
        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [UnitsConvertRequired(true)]
        [DbName("Mate1CornerRadius")]
        [System.ComponentModel.DataAnnotations.Range(0, Double.MaxValue)]
        public decimal? Mate1CornerRadius { get; set; }

        [MeasureUnitType(enum_MeasureUnitType.Distance)]
        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [UnitsConvertRequired(true)]
        [DbName("Mate1Diameter")]
        [System.ComponentModel.DataAnnotations.Range(0.0001, Double.MaxValue)]
        public decimal? Mate1Diameter { get; set; }

        /// <summary>
        /// Mate1Offset, Mate1XWidth and Mate1YLength have no Range, so negative values pass
        /// validation.
        /// </summary>
        [MeasureUnitType(enum_MeasureUnitType.Distance)]
        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [UnitsConvertRequired(true)]
        [DbName("Mate1Offset")]
        public decimal? Mate1Offset { get; set; }

        [MeasureUnitType(enum_MeasureUnitType.Distance)]
        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [UnitsConvertRequired(true)]
        [DbName("Mate1SweepRadius")]
        [System.ComponentModel.DataAnnotations.Range(0, Double.MaxValue)]
        public decimal? Mate1SweepRadius { get; set; }

        [MeasureUnitType(enum_MeasureUnitType.Distance)]
        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [UnitsConvertRequired(true)]
        [DbName("Mate1XWidth")]
        public decimal? Mate1XWidth { get; set; }

        [MeasureUnitType(enum_MeasureUnitType.Distance)]
        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [UnitsConvertRequired(true)]
        [DbName("Mate1YLength")]
        public decimal? Mate1YLength { get; set; }


        /// <summary>
        /// Like CutTemplateName, carries no DbName attribute.
        /// </summary>
        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string MateHoleTemplateName { get; set; }

        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [UnitsConvertRequired(true)]
        [DbName("MaxStepsOverride")]
        public int? MaxStepsOverride { get; set; }


        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [UnitsConvertRequired(true)]
        [DbName("MinFeedRate")]
        public decimal? MinFeedRate { get; set; }

        /// <summary>
        /// No Range attribute, so any sign is accepted.
        /// </summary>
        [MeasureUnitType(enum_MeasureUnitType.Angle)]
        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DbName("NegBevelLimit")]
        public decimal? NegBevelLimit { get; set; }

        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DbName("Note")]
        public string Note { get; set; }

        /// <summary>
        /// NumTabs and the two step-count overrides accept 0 and up; null is distinct from 0 and is
        /// left out of the JSON.
        /// </summary>
        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DbName("NumTabs")]
        [System.ComponentModel.DataAnnotations.Range(0, int.MaxValue)]
        public int? NumTabs { get; set; }

        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DbName("NumLeadInOutStepsOverride")]
        [System.ComponentModel.DataAnnotations.Range(0, int.MaxValue)]
        public int? NumLeadInOutStepsOverride { get; set; }

        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DbName("NumStepsOverride")]
        [System.ComponentModel.DataAnnotations.Range(0, int.MaxValue)]
        public int? NumStepsOverride { get; set; }

        /// <summary>
        /// The Range uses the int overload, so its bounds are 0 to int.MaxValue.
        /// </summary>
        [MeasureUnitType(enum_MeasureUnitType.Angle)]
        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DbName("PierceAngleOverride")]
        [System.ComponentModel.DataAnnotations.Range(0, int.MaxValue)]
        public decimal? PierceAngleOverride { get; set; }


        [MeasureUnitType(enum_MeasureUnitType.Distance)]
        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [UnitsConvertRequired(true)]
        [DbName("RootGap")]
        public decimal? RootGap { get; set; }

        /// <summary>
        /// Range is -45 to 45 inclusive: 45 passes, 46 fails.
        /// </summary>
        [MeasureUnitType(enum_MeasureUnitType.Angle)]
        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DbName("RotAboutYStart")]
        [System.ComponentModel.DataAnnotations.Range(-45d, 45d)]
        public decimal? RotAboutYStart { get; set; }

        /// <summary>
        /// Uses the same enum type as CutSurface.
        /// </summary>
        [MeasureUnitType(enum_MeasureUnitType.Angle)]
        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DbName("RotateAround")]
        [JsonConverter(typeof(StringEnumConverter))]
        public enum_CutSurface? RotateAround { get; set; }


        /// <summary>
        /// Each bool? switch below is written only when true or false; null is omitted and reads
        /// back as null.
        /// </summary>
        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DbName("SizeOnSize")]
        public bool? SizeOnSize { get; set; }

        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DbName("SkipCut")]
        public bool? SkipCut { get; set; }

        /// <summary>
        /// No Range, so negative pass counts are not rejected by validation.
        /// </summary>
        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DbName("SmoothingPasses")]
        public int? SmoothingPasses { get; set; }



        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DbName("SmoothingSteps")]
        public int? SmoothingSteps { get; set; }

        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [UnitsConvertRequired(true)]
        [DbName("SwitchPathSides")]
        [System.ComponentModel.DataAnnotations.Range(0, Double.MaxValue)]
        public bool? SwitchPathSides { get; set; }

        [MeasureUnitType(enum_MeasureUnitType.Distance)]
        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [UnitsConvertRequired(true)]
        [DbName("TabLength")]
        [System.ComponentModel.DataAnnotations.Range(0, Double.MaxValue)]
        public decimal? TabLength { get; set; }

        /// <summary>
        /// The JSON key is "Through" while the DbName value is "ThroughHole".
        /// </summary>
        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DbName("ThroughHole")]
        public bool? Through { get; set; }

        /// <summary>
        /// Same -179 to 179 bounds as Mate1Angle, but this angle also carries UnitsConvertRequired.
        /// </summary>
        [MeasureUnitType(enum_MeasureUnitType.Angle)]
        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [UnitsConvertRequired(true)]
        [DbName("Tilt")]
        [System.ComponentModel.DataAnnotations.Range(-179d, 179d)]
        public decimal? Tilt { get; set; }

        /// <summary>
        /// Zero passes validation here, as it does for BaseDiameter.
        /// </summary>
        [MeasureUnitType(enum_MeasureUnitType.Distance)]
        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [UnitsConvertRequired(true)]
        [DbName("TopDiameter")]
        [System.ComponentModel.DataAnnotations.Range(0, Double.MaxValue)]
        public decimal? TopDiameter { get; set; }

        /// <summary>
        /// Written by name, like the other enum settings.
        /// </summary>
        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DbName("TorchType")]
        [JsonConverter(typeof(StringEnumConverter))]
        public enum_TorchType? TorchType { get; set; }

        [MeasureUnitType(enum_MeasureUnitType.Angle)]
        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DbName("TransitionBevel")]
        public bool? TransitionBevel { get; set; }

        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DbName("UsePierceOverride")]
        public bool? UsePierceOverride { get; set; }


        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DbName("Verify")]
        public bool? Verify { get; set; }



        /// <summary>
        /// Neither this angle nor YBranchAngle has a Range or UnitsConvertRequired.
        /// </summary>
        [MeasureUnitType(enum_MeasureUnitType.Angle)]
        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DbName("XAngleStart")]
        public decimal? XAngleStart { get; set; }



        [MeasureUnitType(enum_MeasureUnitType.Angle)]
        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DbName("YBranchAngle")]
        public decimal? YBranchAngle { get; set; }

        /// <summary>
        /// YStart is the only non-nullable measurement here and uses DefaultValueHandling Include,
        /// unlike the Ignore used elsewhere. It is always present, with 0 on a new instance, and
        /// cannot be left unset.
        /// </summary>
        [MeasureUnitType(enum_MeasureUnitType.Distance)]
        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Include)]
        [UnitsConvertRequired(true)]
        [DbName("YStart")]
        public decimal YStart { set; get; }


        /// <summary>
        /// The column name comes from nameof, so renaming the property also renames the stored
        /// column. This is the only setting marked IgnoreAndPopulate. A null array and an empty array are
        /// different values.
        /// </summary>
        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate)]
        [DbName(nameof(GCodes))]
        public PS_JSON_GCodeStep[] GCodes { get; set; }

        /// <summary>
        /// Where the cut's coordinates start on the pipe.
        /// </summary>
        public enum SpoolOriginOptions
        {
            /// <summary>
            /// The only member, with value 0.
            /// </summary>
            pipe_2d_uv
        }

        /// <summary>
        /// Because the property is nullable, Ignore compares it with null, so pipe_2d_uv is written
        /// as "pipe_2d_uv" even though its value is 0; only null is omitted.
        /// </summary>
        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [JsonConverter(typeof(StringEnumConverter))]
        public SpoolOriginOptions? PipeSpoolOrigin { get; set; }

        /// <summary>
        /// Settings of the older cut format, converted with the part's units.
        /// </summary>
        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public decimal? Start2 { get; set; }

        /// <summary>
        /// Like Start2, these settings carry no DbName, unit or Range attributes; they appear only
        /// under their JSON names and are left out when null.
        /// </summary>
        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public decimal? Duct_Diameter { get; set; }

        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public decimal? Face_Elevation { get; set; }

        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public decimal? Mull_Off { get; set; }

        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public decimal? Neck_Orientation { get; set; }

        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public decimal? Neck_Size { get; set; }

        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public decimal? Run_Diameter { get; set; }

        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public decimal? Vane_Count { get; set; }

        /// <summary>
        /// Created once, when the class is first used, and shared by every call to
        /// GetLocalizedCutType.
        /// </summary>
        private static readonly CutFilterLanguage _cutFilterLanguage = new CutFilterLanguage();



        /// <summary>
        /// Returns display text for a property name, falling back to the name itself.
        /// </summary>
        public static string GetLocalizedPropertyName(string propertyName)
        {
            // Asks the localization table for the cell whose column is the property name sanitized
            // for the current culture and whose row is that same culture, so the culture is read
            // twice.
            string localized = Globals.CutTypeLocalizationXLS.GetValueOfFieldAkaCellContents(GetAppObject.CurrentUsSlashAdShotTimeCulture(),
                SanitizeRes.AlterStringForSSResourceColumnFieldName(propertyName, GetAppObject.CurrentUsSlashAdShotTimeCulture()));

            // If the lookup gives no usable text, the unchanged property name is returned; for
            // example, "FeedRate" with no entry comes back as "FeedRate", so the result is never
            // blank for a non-blank input.
            if (CausesAction.StringIsNullEmptyOrWhitespace(localized)) localized = propertyName;

            return localized;
        }

        /// <summary>
        /// Maps each listed cut type to a label from the shared filter-language object, reading the
        /// label at the time of the call.
        /// </summary>
        public static string GetLocalizedCutType(enum_CutType cutType)
        {
            // Each case returns at once, so there is no fall-through; adding a member to
            // enum_CutType without a case here makes this method return null for it.
            switch (cutType)
            {
                   case enum_CutType.NewWay_CornerOffsetFromTopLeftPoint:
                    return _cutFilterLanguage.CornerOffsetFromTopLeftPoint_LocalizedLabel;
                case enum_CutType.NewWay_SquareCutAtNormalToYAXis:
                    return _cutFilterLanguage.SquareCutAtNormalToYAXis_LocalizedLabel;
                case enum_CutType.NewWay_LouverEndParallelEdge:
                    return _cutFilterLanguage.LouverEndParallelEdge_LocalizedLabel;
                case enum_CutType.NewWay_RightNotchInsideStrakes:
                    return _cutFilterLanguage.RightNotchInsideStrakes_LocalizedLabel;
                case enum_CutType.NewWay_LouverEndParallelCennterCorner:
                    return _cutFilterLanguage.LouverEndParallelCenterCorner_LocalizedLabel;
                case enum_CutType.NewWay_LouverEndAntiParallelCornerAtNotch:
                    return _cutFilterLanguage.LouverEndAntiParallelCornerAtNotch_LocalizedLabel;
                case enum_CutType.NewWay_HeaderEntryHole:
                    return _cutFilterLanguage.HeaderEntryHole_LocalizedLabel;
                case enum_CutType.NewWay_LouverEndParallelCornerAtNotch:
                    return _cutFilterLanguage.LouverEndParallelCornerAtNotch_LocalizedLabel;
                case enum_CutType.NewWay_ParallelCornerEnd:
                    return _cutFilterLanguage.ParallelCornerEnd_LocalizedLabel;
                case enum_CutType.NewWay_ParallelCornerStart:
                    return _cutFilterLanguage.ParallelCornerStart_LocalizedLabel;
                case enum_CutType.NewWay_CornerOffsetFromTopRightPoint:
                    return _cutFilterLanguage.CornerOffsetFromTopRightPoint_LocalizedLabel;
                case enum_CutType.NewWay_LouverEndAntiParallelCenterCorner:
                    return _cutFilterLanguage.LouverEndAntiParallelCenterCorner_LocalizedLabel;
                case enum_CutType.NewWay_LouverEndAntiParallelEdge:
                    return _cutFilterLanguage.LouverEndAntiParallelEdge_LocalizedLabel;
                case enum_CutType.NewWay_CopedAgainstFlatRectangularTube:
                    return _cutFilterLanguage.CopedAgainstFlatRectangularTube_LocalizedLabel;
                case enum_CutType.NewWay_MitredCustom:
                    return _cutFilterLanguage.MitredCustom_LocalizedLabel;
                case enum_CutType.NewWay_UseAllowance:
                    return _cutFilterLanguage.UseAllowance_LocalizedLabel;
                case enum_CutType.NewWay_RightNotch:
                    return _cutFilterLanguage.RightNotch_LocalizedLabel;
                case enum_CutType.NewWay_MitredLouverEndCustomNotTapered:
                    return _cutFilterLanguage.MitredLouverEndCustomNotTapered_LocalizedLabel;
                case enum_CutType.NewWay_LouverEndOffsetFromTopRightCorner:
                    return _cutFilterLanguage.LouverEndOffsetFromTopRightCorner_LocalizedLabel;
                case enum_CutType.NewWay_ShaftFormingCanvees:
                    return _cutFilterLanguage.ShaftFormingCanvees_LocalizedLabel;
                case enum_CutType.NewWay_LeftNotch:
                    return _cutFilterLanguage.LeftNotch_LocalizedLabel;
                case enum_CutType.NewWay_LouverEndOffsetFromTopLeftCorner:
                    return _cutFilterLanguage.LouverEndOffsetFromTopLeftCorner_LocalizedLabel;
                case enum_CutType.NewWay_HeaderExpansionBox:
                    return _cutFilterLanguage.HeaderExpansionBox_LocalizedLabel;
                case enum_CutType.NewWay_LouverEndOffsetFromBottomRightCorner:
                    return _cutFilterLanguage.LouverEndOffsetFromBottomRightCorner_LocalizedLabel;
                case enum_CutType.NewWay_CornerOffsetFromBottomRightPoint:
                    return _cutFilterLanguage.CornerOffsetFromBottomRightPoint_LocalizedLabel;
                case enum_CutType.NewWay_SmallRoundIntoRuleeRectangularT:
                    return _cutFilterLanguage.SmallRoundIntoRuleeRectangularT_LocalizedLabel;
                case enum_CutType.NewWay_LouverEndOffsetFromBottomLeftCorner:
                    return _cutFilterLanguage.LouverEndOffsetFromBottomLeftCorner_LocalizedLabel;
                case enum_CutType.NewWay_MitredCustomNotTapered:
                    return _cutFilterLanguage.MitredCustomNotTapered_LocalizedLabel;
                case enum_CutType.NewWay_StraightCutAtNormalToYAXis:
                    return _cutFilterLanguage.StraightCutAtNormalToYAXis_LocalizedLabel;
                case enum_CutType.NewWay_Through90CutAtEndWithRiseFromEnd:
                    return _cutFilterLanguage.Through90CutAtEndWithRiseFromEnd_LocalizedLabel;
                case enum_CutType.NewWay_Through90CutAtStartWithRiseFromStart:
                    return _cutFilterLanguage.Through90CutAtStartWithRiseFromStart_LocalizedLabel;
                case enum_CutType.NewWay_LouverEndSquareCut:
                    return _cutFilterLanguage.LouverEndSquareCut_LocalizedLabel;
                case enum_CutType.NewWay_AntiParallelCenterCorner:
                    return _cutFilterLanguage.AntiParallelCenterCorner_LocalizedLabel;
                case enum_CutType.NewWay_AntiParallelCornerStart:
                    return _cutFilterLanguage.AntiParallelCornerStart_LocalizedLabel;
                case enum_CutType.NewWay_ParallelCenterCorner:
                    return _cutFilterLanguage.ParallelCenterCorner_LocalizedLabel;
                case enum_CutType.NewWay_RectangularCutAtNormal:
                    return _cutFilterLanguage.RectangularCutAtNormal_LocalizedLabel;
                case enum_CutType.NewWay_MitredLouverEndCustom:
                    return _cutFilterLanguage.MitredLouverEndCustom_LocalizedLabel;
                case enum_CutType.NewWay_UseMate:
                    return _cutFilterLanguage.UseMate_LocalizedLabel;
                case enum_CutType.NewWay_PointToPoint:
                    return _cutFilterLanguage.PointToPoint_LocalizedLabel;
                case enum_CutType.NewWay_Through90CutAtEndWithRiseFromStart:
                    return _cutFilterLanguage.Through90CutAtEndWithRiseFromStart_LocalizedLabel;
                case enum_CutType.NewWay_Through90CutAtStartWithRiseFromEnd:
                    return _cutFilterLanguage.Through90CutAtStartWithRiseFromEnd_LocalizedLabel;
                case enum_CutType.NewWay_ByAngle:
                    return _cutFilterLanguage.ByAngle_LocalizedLabel;
                case enum_CutType.NewWay_ThroughStraightCutAtNormalToYAXis:
                    return _cutFilterLanguage.ThroughStraightCutAtNormalToYAXis_LocalizedLabel;
                case enum_CutType.NewWay_Custom:
                    return _cutFilterLanguage.Custom_LocalizedLabel;
                case enum_CutType.NewWay_Notch:
                    return _cutFilterLanguage.Notch_LocalizedLabel;
                // PointToPoint2 shares the PointToPoint label, as does PointToPoint3 below, so
                // these three types show the same text.
                case enum_CutType.NewWay_PointToPoint2:
                    return _cutFilterLanguage.PointToPoint_LocalizedLabel;
                case enum_CutType.NewWay_FromClosestCornerStart:
                    return _cutFilterLanguage.FromClosestCornerStart_LocalizedLabel;
                case enum_CutType.NewWay_Slot:
                    return _cutFilterLanguage.Slot_LocalizedLabel;
                // ByAngle2 shares the ByAngle label.
                case enum_CutType.NewWay_ByAngle2:
                    return _cutFilterLanguage.ByAngle_LocalizedLabel;
                case enum_CutType.NewWay_RectangularDepressorCut:
                    return _cutFilterLanguage.RectangularDepressorCut_LocalizedLabel;
                case enum_CutType.NewWay_BasePlateCutout:
                    return _cutFilterLanguage.BasePlateCutout_LocalizedLabel;
                case enum_CutType.NewWay_FromClosestCornerEnd:
                    return _cutFilterLanguage.FromClosestCornerEnd_LocalizedLabel;
                case enum_CutType.NewWay_FlatRectangularTubeOnFlat:
                    return _cutFilterLanguage.FlatRectangularTubeOnFlat_LocalizedLabel;
                case enum_CutType.NewWay_RigidAttach:
                    return _cutFilterLanguage.RigidAttach_LocalizedLabel;
                case enum_CutType.NewWay_StretchOut:
                    return _cutFilterLanguage.StretchOut_LocalizedLabel;
                case enum_CutType.NewWay_RigidAttachOnFlat:
                    return _cutFilterLanguage.RigidAttachOnFlat_LocalizedLabel;
                case enum_CutType.NewWay_PointToPoint3:
                    return _cutFilterLanguage.PointToPoint_LocalizedLabel;
                case enum_CutType.NewWay_FlatRectangularTube:
                    return _cutFilterLanguage.FlatRectangularTube_LocalizedLabel;
                // Any type without a case, including the zero-valued default if it is not listed,
                // yields null rather than text, so callers must handle a null label.
                default:
                    return null;
            }
        }

        /// <summary>
        /// True when the cut is set to the right or left end, or when its type is a louver end
        /// offset from any corner. An unset CutEnd does not count as an end by itself. The IsEndCut
        /// field is not read here.
        /// </summary>
        public bool IsAnEndCut()
        {
            // CutEnd is nullable, so when it is null both CutEnd tests are false and only the type
            // decides. For example, CutEnd null with CutType NewWay_Slot returns false, while
            // CutEnd Left returns true whatever the type.
            if (CutEnd == enum_RightLeft.Right || CutEnd == enum_RightLeft.Left || CutType == enum_CutType.NewWay_LouverEndOffsetFromTopLeftCorner
                || CutType == enum_CutType.NewWay_LouverEndOffsetFromTopRightCorner || CutType == enum_CutType.NewWay_LouverEndOffsetFromBottomRightCorner
                || CutType == enum_CutType.NewWay_LouverEndOffsetFromBottomLeftCorner
                || CutType == enum_CutType.NewWay_LouverEndOffsetFromTopLeftCorner) return true;
            return false;
        }

        /// <summary>
        /// Gives a short label built only from the class name and CutType.
        /// </summary>
        public override string ToString()
        {
            // The enum is formatted by member name, so a slot cut prints as
            // "PS_JSON_Cut:NewWay_Slot"; a value with no named member prints as its number.
            return string.Concat(this.GetType().Name, ":", CutType);
        }
    }
}
