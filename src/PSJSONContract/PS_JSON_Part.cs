/*
 * Holds one part as a JSON contract whose attributes drive Newtonsoft.Json reading and writing,
 * database column names and validation limits. LoadPS_JSON and WritePS_JSON move whole lists of
 * parts between JSON text and a file, and report failure through an out string instead of
 * throwing. The cut list feeds Length and GetDistBetweenExtremeYstarts. ConvertToUnits rescales
 * diameters, wall thickness and cut distances through the private UnitConversion overloads. Length
 * caches a derived value in the same field its setter writes, so what the getter returns depends
 * on whether Length was set or read before.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Linq;
using System.Windows.Media.Media3D;
using alleBex;
using alleBexMechanical;
using Application = alleBex.ZenbeRia.Revit.Application;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PSJSONContract
{
    public class PS_JSON_Part
    {
        /// <summary>
        /// Relative path to a schema file, kept as a verbatim string so the backslash stays
        /// literal.
        /// </summary>
        const string DEF_PARTS_SCHEMA = @"Validation Files\PartsSchema.jschema";

        /// <summary>
        /// Backing field shared by the Length getter and setter; zero means "not yet known", which
        /// makes the getter derive and store a value.
        /// </summary>
        decimal _Length = 0;
        string _BarCode;
        string _CADImportID;
        string _ParentCADImportID;
        string _Customer;
        decimal? _CutTimeMinutes;
        DateTime? _CutDate;
        DateTime _DateCreated;
        string _DesignGroup;
        DateTime _DueDate;
        string _Filename;
        string _ImportedFrom;
        string _Job;
        string _LabelTemplateName;
        DateTime? _LastModified;
        bool _LockPartSeamOnPipeSeam;
        bool _ManualCutOrder;
        string _Manufacturer;
        string _Markings;
        string _MaterialType;
        object _Metadata;
        string _Name;
        string _Notes;
        string _ImportingNotes;
        int? _NumScheduledParts;
        decimal _OuterDiameter;
        string _PartClass;
        long _PartID;
        string _PartSpoolID;
        string _PartType;
        decimal? _Priority;
        string _Schedule;
        decimal? _SeamAng;
        string _SpoolSheet;
        string _SpoolSheetUrl;
        string _Supplier;
        string _ProjectUrl;
        enum_Units _Units;
        decimal _WallThickness;
        string _CustomField1;
        string _CustomField2;
        string _CustomField3;
        string _CustomField4;
        string _CustomField5;
        bool? _IsSetIn;
        /// <summary>
        /// Starts as an empty array so a part built in code can be looped over or added to before
        /// any cut exists.
        /// </summary>
        PS_JSON_Cut[] _Cuts = new PS_JSON_Cut[0];
        /// <summary>
        /// Both ends start as fresh instances so Length can read their EndPoint on a part built in
        /// code without null checks.
        /// </summary>
        PS_JSON_PartEnd _PartEnd1 = new PS_JSON_PartEnd();
        PS_JSON_PartEnd _PartEnd2 = new PS_JSON_PartEnd();
        bool? _CreateAsPart;
        string _VendorId;
        string _VendorData;
        string _pipesys;
        string _project_number;
        double _cl_length;

        /// <summary>
        /// Json.NET also builds parts through this constructor, so these defaults stay on
        /// deserialized parts wherever the JSON leaves the value out. Schedule is JsonIgnore, so
        /// every loaded part gets the application default schedule.
        /// </summary>
        public PS_JSON_Part() {
            Schedule = Application.DefaultPipeScheduleName;
            Units = enum_Units.Feet0_Inches1;
        }

        /// <summary>
        /// DefaultValueHandling.Ignore, used on most properties here, drops a value equal to its
        /// type default (null, 0, false) when writing and skips such a value when reading.
        /// </summary>
        [DbName("BarCode"), JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [MaxLength(255)]
        public string BarCode {
            get { return _BarCode; }
            set { _BarCode = value; }
        }

        [DbName("CADImportID"), JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [MaxLength(255)]
        public string CADImportID {
            get { return _CADImportID; }
            set { _CADImportID = value; }
        }
        
        /// <summary>
        /// JsonIgnore keeps this out of both JSON reading and writing, so it only carries a value
        /// set in code.
        /// </summary>
        [JsonIgnore]
        public string ParentCADImportID {
            get { return _ParentCADImportID; }
            set { _ParentCADImportID = value; }
        }

        [MaxLength(255)]
        [DbName("Customer"), JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string Customer {
            get { return _Customer; }
            set { _Customer = value; }
        }

        [DbName("CutTimeMinutes"), JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public decimal? CutTimeMinutes {
            get { return _CutTimeMinutes; }
            set { _CutTimeMinutes = value; }
        }

        [DbName("CutDate"), JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public DateTime? CutDate {
            get { return _CutDate; }
            set { _CutDate = value; }
        }

        /// <summary>
        /// Being a non-nullable DateTime under Ignore, an unset value of DateTime.MinValue is left
        /// out of the written JSON.
        /// </summary>
        [DbName("DateCreated"), JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public DateTime DateCreated {
            get { return _DateCreated; }
            set { _DateCreated = value; }
        }

        [MaxLength(255)]
        [DbName("DesignGroup"), JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string DesignGroup {
            get { return _DesignGroup; }
            set { _DesignGroup = value; }
        }

        [DbName("DueDate"), JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public DateTime DueDate {
            get { return _DueDate; }
            set { _DueDate = value; }
        }

        [JsonIgnore]
        public string Filename {
            get { return _Filename; }
            set { _Filename = value; }
        }

        [MaxLength(255)]
        [DbName("ImportedFrom"), JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string ImportedFrom {
            get { return _ImportedFrom; }
            set { _ImportedFrom = value; }
        }

        [DbName("Job"), JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [MaxLength(255)]
        public string Job {
            get { return _Job; }
            set { _Job = value; }
        }

        [DbName("LabelTemplateName"), JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string LabelTemplateName {
            get { return _LabelTemplateName; }
            set { _LabelTemplateName = value; }
        }

        [DbName("LastModified"), JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public DateTime? LastModified {
            get { return _LastModified; }
            set { _LastModified = value; }
        }

        [JsonIgnore]
        [MeasureUnitType(enum_MeasureUnitType.Distance)]
        public decimal Length {
            // The result depends on state. If _Length is still zero, the getter computes a value
            // and stores it, so later reads return the stored value until the setter changes it.
            // Setting Length to 0 makes the next read compute it again.
            get {
                if (_Length == 0) {
                    PS_JSON_Part rpart = this;
                    // The distance between the two end points is the first source. Point
                    // subtraction yields the vector whose Length is that distance.
                    Vector3D vec = PartEnd1.EndPoint - PartEnd2.EndPoint;
                    rpart._Length = Convert.ToDecimal(vec.Length);
                    // The factor is 1 for Feet0_Inches1 and 12/(5/2) = 4.8 for any other units.
                    // For example, ends 10 apart read 10 in Feet0_Inches1 and 48 otherwise.
                    _Length = _Length * (Units == enum_Units.Feet0_Inches1 ? 1.0M : (12.0M / (5.0M / 2.0M)));
                    // Coincident ends give zero, so the spread of cut YStart values is used as a
                    // fallback. Null cuts are filtered out, and at least two remaining cuts are
                    // needed, or the value stays 0. For example, YStarts 2, 9 and 5 give 7.
                    if (_Length == 0) {
                        IEnumerable<PS_JSON_Cut> cuts = Cuts.Where(c => c != null);
                        if (cuts.Count() > 1) {
                            decimal limin = cuts.Min(c => c.YStart);
                            decimal limax = cuts.Max(c => c.YStart);
                            _Length = limax - limin;
                        }
                    }
                }
                return _Length;
            }
            set { _Length = value; }
        }

        [DbName("LockPartSeamOnPipeSeam"), JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool LockPartSeamOnPipeSeam {
            get { return _LockPartSeamOnPipeSeam; }
            set { _LockPartSeamOnPipeSeam = value; }
        }

        [DbName("ManualCutOrder"), JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool ManualCutOrder {
            get { return _ManualCutOrder; }
            set { _ManualCutOrder = value; }
        }

        [DbName("Manufacturer"), JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [MaxLength(255)]
        public string Manufacturer {
            get { return _Manufacturer; }
            set { _Manufacturer = value; }
        }

        [MaxLength(255)]
        [DbName("Markings"), JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string Markings {
            get { return _Markings; }
            set { _Markings = value; }
        }

        [DbName("MaterialType"), JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [MaxLength(255)]
        public string MaterialType {
            get { return _MaterialType; }
            set { _MaterialType = value; }
        }

        [JsonIgnore]
        public object Metadata {
            get { return _Metadata; }
            set { _Metadata = value; }
        }

        [DbName("Name"), JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string Name {
            get { return _Name; }
            set { _Name = value; }
        }

        [DbName("Notes"), JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [MaxLength(255)]
        public string Notes {
            get { return _Notes; }
            set { _Notes = value; }
        }
        [JsonIgnore]
        public string ImportingNotes {
            get { return _ImportingNotes; }
            set { _ImportingNotes = value; }
        }

        /// <summary>
        /// Range and MaxLength only take effect where a DataAnnotations validator is run against
        /// the object. Assigning a value here checks nothing.
        /// </summary>
        [Range(0, Int32.MaxValue)]
        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public int? NumScheduledParts {
            get { return _NumScheduledParts; }
            set { _NumScheduledParts = value; }
        }

        [Range(0.0, Double.MaxValue)]
        [DbName("OuterDiameter"), JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [MeasureUnitType(enum_MeasureUnitType.Distance)]
        public decimal OuterDiameter {
            get { return _OuterDiameter; }
            set { _OuterDiameter = value; }
        }

        [MaxLength(255)]
        [DbName("PartClass"), JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string PartClass {
            get { return _PartClass; }
            set { _PartClass = value; }
        }

        /// <summary>
        /// Excluded from JSON, so a loaded part keeps PartID 0 until it is set in code. The Range
        /// allows -1 as the lowest value.
        /// </summary>
        [JsonIgnore]
        [Range(-1, Int64.MaxValue)]
        [DbName("PartID")]
        public long PartID {
            get { return _PartID; }
            set { _PartID = value; }
        }

        [DbName("PartSpoolID"), JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string PartSpoolID {
            get { return _PartSpoolID; }
            set { _PartSpoolID = value; }
        }

        [DbName("PartType"), JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [MaxLength(255)]
        public string PartType {
            get { return _PartType; }
            set { _PartType = value; }
        }

        [DbName("Priority"), JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public decimal? Priority {
            get { return _Priority; }
            set { _Priority = value; }
        }

        [JsonIgnore]
        public virtual string Schedule {
            get { return _Schedule; }
            set { _Schedule = value; }
        }

        [DbName("SeamAng"), JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [MeasureUnitType(enum_MeasureUnitType.Angle)]
        public decimal? SeamAng {
            get { return _SeamAng; }
            set { _SeamAng = value; }
        }

        [MaxLength(255)]
        [DbName("SpoolSheet"), JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string SpoolSheet {
            get { return _SpoolSheet; }
            set { _SpoolSheet = value; }
        }

        [DbName("SpoolSheetUrl"), JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [MaxLength(2048)]
        public string SpoolSheetUrl {
            get { return _SpoolSheetUrl; }
            set { _SpoolSheetUrl = value; }
        }

        [MaxLength(255)]
        [DbName("Supplier"), JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string Supplier {
            get { return _Supplier; }
            set { _Supplier = value; }
        }

        [DbName("ProjectUrl"), JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [MaxLength(2048)]
        public string ProjectUrl {
            get { return _ProjectUrl; }
            set { _ProjectUrl = value; }
        }

        /// <summary>
        /// StringEnumConverter writes the enum member's name instead of its number. With no Ignore
        /// handling, Units is always written, even at its default.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        [DbName("Units")]
        public enum_Units Units {
            get { return _Units; }
            set { _Units = value; }
        }

        /// <summary>
        /// IgnoreAndPopulate omits a null array when writing. When "Cuts" is missing from the JSON
        /// being read, the property is set to its type default, null, which replaces the empty
        /// array from the field initializer. This is why AddCut and AddCuts check for null.
        /// </summary>
        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate)]
        public PS_JSON_Cut[] Cuts {
            get { return _Cuts; }
            set { _Cuts = value; }
        }

        [Range(0.0, Double.MaxValue)]
        [DbName("WallThickness"), JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [MeasureUnitType(enum_MeasureUnitType.Distance)]
        public decimal WallThickness {
            get { return _WallThickness; }
            set { _WallThickness = value; }
        }

        [MaxLength(2048)]
        [DbName("CustomField1"), JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string CustomField1 {
            get { return _CustomField1; }
            set { _CustomField1 = value; }
        }

        [MaxLength(2048)]
        [DbName("CustomField2"), JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string CustomField2 {
            get { return _CustomField2; }
            set { _CustomField2 = value; }
        }

        [MaxLength(2048)]
        [DbName("CustomField3"), JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string CustomField3 {
            get { return _CustomField3; }
            set { _CustomField3 = value; }
        }

        [MaxLength(2048)]
        [DbName("CustomField4"), JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string CustomField4 {
            get { return _CustomField4; }
            set { _CustomField4 = value; }
        }

        [MaxLength(2048)]
        [DbName("CustomField5"), JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string CustomField5 {
            get { return _CustomField5; }
            set { _CustomField5 = value; }
        }

        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool? IsSetIn {
            get { return _IsSetIn; }
            set { _IsSetIn = value; }
        }

        /// <summary>
        /// A null end is left out of the written JSON. An end that is present is written as a
        /// nested object.
        /// </summary>
        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public PS_JSON_PartEnd PartEnd1 {
            get { return _PartEnd1; }
            set { _PartEnd1 = value; }
        }

        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public PS_JSON_PartEnd PartEnd2 {
            get { return _PartEnd2; }
            set { _PartEnd2 = value; }
        }

        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool? CreateAsPart {
            get { return _CreateAsPart; }
            set { _CreateAsPart = value; }
        }

        [DbName("VendorId"), JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string VendorId {
            get { return _VendorId; }
            set { _VendorId = value; }
        }

        [DbName("VendorData"), JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string VendorData {
            get { return _VendorData; }
            set { _VendorData = value; }
        }

        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string pipesys {
            get { return _pipesys; }
            set { _pipesys = value; }
        }

        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string project_number {
            get { return _project_number; }
            set { _project_number = value; }
        }

        /// <summary>
        /// The distance between the part's two ends, in the part's units.
        /// </summary>
        [JsonProperty(Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [MeasureUnitType(enum_MeasureUnitType.Distance)]
        public double cl_length {
            get { return _cl_length; }
            set { _cl_length = value; }
        }


        /// <summary>
        /// Turns a JSON array of parts into a list. On success errors stays String.Empty. On any
        /// exception it returns null and errors gets a new line built from sourceName and the
        /// exception, so callers should test the result for null rather than test errors alone.
        /// </summary>
        public static List<PS_JSON_Part> LoadPS_JSON(string sourceName, string jPartsStr, out string errors) {
            errors = String.Empty;
            try {
                return JsonConvert.DeserializeObject<List<PS_JSON_Part>>(jPartsStr);
            } catch (Exception ex) {
                errors = errors + Environment.NewLine + string.Format(Path.GetFileName(""), sourceName, ex);
            }
            return null;
        }

        /// <summary>
        /// Writes the list as indented JSON and replaces the whole file at filePath. It returns
        /// true on success. Any failure, in serializing or in file access, returns false, with
        /// errors ending in the exception's full text.
        /// </summary>
        public static bool WritePS_JSON(string filePath, List<PS_JSON_Part> jParts, out string errors) {
            errors = String.Empty;
            try {
                var joutput = JsonConvert.SerializeObject(jParts, Formatting.Indented);
                File.WriteAllText(filePath, joutput);
                return true;
            } catch (Exception ex) {
                errors = Path.GetFileName("") + Environment.NewLine + ex.ToString();
            }
            return false;
        }


        /// <summary>
        /// Convenience overload for callers that only need the distance and not the extreme values.
        /// </summary>
        public decimal GetDistBetweenExtremeYstarts() {
            decimal least, most;
            return GetDistBetweenExtremeYstarts(out least, out most);
        }

        /// <summary>
        /// Scans YStart on every cut for the smallest and largest value and returns their
        /// difference. For example, YStarts 3, 10 and 7 give least 3, most 10 and a result of 7.
        /// </summary>
        public decimal GetDistBetweenExtremeYstarts(out decimal least, out decimal most) {
            // The sentinels start inverted so that the first cut replaces both. With no cuts or
            // one cut, the early return leaves them at MinValue and MaxValue, so callers must not
            // use least and most after a result of 0 without checking the count.
            most = decimal.MinValue;
            least = decimal.MaxValue;

            if (Cuts == null || Cuts.Count() < 2) {
                return 0.0M;
            }
            foreach (PS_JSON_Cut cut in Cuts) {
                if (cut.YStart < least) {
                    least = cut.YStart;
                }
                if (cut.YStart > most) {
                    most = cut.YStart;
                }
            }
            return most - least;
        }

        /// <summary>
        /// Builds a new array with the cut appended and a null Cuts treated as empty. Anyone
        /// holding the old array does not see the addition.
        /// </summary>
        public void AddCut(PS_JSON_Cut jcut) {
            var cuts = (Cuts != null) ? Cuts.ToList() : new List<PS_JSON_Cut>();
            cuts.Add(jcut);
            Cuts = cuts.ToArray();
        }

        /// <summary>
        /// Same as AddCut for a whole list, which keeps the existing cuts first and the new ones in
        /// list order.
        /// </summary>
        public void AddCuts(List<PS_JSON_Cut> jcuts) {
            var cuts = (Cuts != null) ? Cuts.ToList() : new List<PS_JSON_Cut>();
            cuts.AddRange(jcuts);
            Cuts = cuts.ToArray();
        }
        /// <summary>
        /// Only CADImportID and PartID identify the part in the text.
        /// </summary>
        public override string ToString() {
            return string.Format("CADImportID: {0} PartID: {1}", CADImportID, PartID);
        }

        /// <summary>
        /// Rescales stored distances to the requested units. When the part already uses them,
        /// nothing changes, so calling this twice with the same units is harmless.
        /// </summary>
        public void ConvertToUnits(enum_Units units) {
            if (units == Units)
                return;

            // Units outside the enum are refused with an exception before any field changes,
            // so the part is left untouched.
            if (!Enum.IsDefined(typeof(enum_Units), units)) {
                throw new Exception("Unkown Part Units: " + units.ToString() +
                    " - only Feet_Inches, decimal_Feet and  are supported.");
            }

            // Units is changed before any value is converted, so UnitConversion picks its divisor
            // from the target units, not the old ones.
            Units = units;
            // For example, a target of Feet_decimal2 turns an OuterDiameter of 24 into 2, and a
            // target of Feet0_Inches1 turns it into 24 / 4.8 = 5.
            OuterDiameter = UnitConversion(OuterDiameter);
            WallThickness = UnitConversion(WallThickness);
            
            // Every cut distance goes through the same divisor. Counts and orientations such as
            // Vane_Count and Neck_Orientation are left as they are.
            foreach (var cut in Cuts) {
                cut.Duct_Diameter = UnitConversion(cut.Duct_Diameter);
                cut.Face_Elevation = UnitConversion(cut.Face_Elevation);
                cut.Mull_Off = UnitConversion(cut.Mull_Off);
                cut.Neck_Size = UnitConversion(cut.Neck_Size);
                cut.Run_Diameter = UnitConversion(cut.Run_Diameter);
                cut.YStart = UnitConversion(cut.YStart);
                cut.Start2 = UnitConversion(cut.Start2);
            }
        }

        /// <summary>
        /// Wraps the nullable overload. A non-null input always gives a non-null result, so reading
        /// Value here cannot meet null.
        /// </summary>
        private decimal UnitConversion(decimal ipVal) {
            return UnitConversion((decimal?)ipVal).Value;
        }

        /// <summary>
        /// A null value passes through unchanged, which leaves optional cut fields null after
        /// conversion.
        /// </summary>
        private decimal? UnitConversion(decimal? ipVal) {
            if (!(ipVal is decimal iVal))
                return ipVal;

            // Units matched by neither case keep a divisor of 1, so their values stay as they are.
            decimal multiplier = (Decimal)1;

            switch (Units) {
                case enum_Units.Feet0_Inches1:
                    // Evaluated in double left to right as 12.0 / 5.0 = 2.4, then 2.4 * 2.0 = 4.8,
                    // before the cast to decimal.
                    multiplier *= (Decimal)(12.0 / 5.0 * 2.0);
                    break;
                case enum_Units.Feet_decimal2:
                    multiplier *= (Decimal)12;
                    break;
            }

            // Division only, so each conversion shrinks the value by the divisor. For example, 9.6
            // becomes 2 under Feet0_Inches1 and 0.8 under Feet_decimal2.
            return iVal / multiplier;
        }
    }
}
