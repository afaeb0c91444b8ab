/*
 * Holds one sleeve placement setup: the host and run selection filters, the sleeve family name,
 * type and file path, the width and length increments, and the insulation and box-out rule
 * settings. The filters and the resolved family symbol are marked NonSerialized and are stored
 * through string data properties that serialize and deserialize the filters. A ChangeTracker built
 * in the constructor gets SleevePlacementDetail as a delegate, so completeness is judged from
 * current values. GetSleeveParameters and ToBoxOutDefinition convert the settings into other
 * definitions, and GetSleeveFamilySymbol resolves the family symbol once and caches it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.SelectionFilter;
using alleBex.Core.Revit.Sleeves.Forms;
using alleBex.Core.Revit.UI;

namespace alleBex.Core.Revit.Sleeves
{
    [Serializable]
    public class SleevePlacementDefinition : PlacementDefinitionBase, ISleeveParameters, IStatusProvider
    {
        /// <summary>
        /// The family symbol is a document object, so it is kept out of serialization and filled on
        /// first use by GetSleeveFamilySymbol.
        /// </summary>
        [NonSerialized]
        private FamilySymbol sleeveFamilySymbol;
        [NonSerialized]
        private SelectionFilter.SelectionFilter hostSelectionFilter;
        [NonSerialized]
        private SelectionFilter.SelectionFilter runSelectionFilter;
        [NonSerialized]
        private readonly ChangeTracker statusInfo;

        public SleevePlacementDefinition() : base()
        {
            // SleevePlacementDetail is passed as a method group, not as a result, so the tracker
            // can ask for the missing-field message each time it needs it.
            statusInfo = new ChangeTracker(ConstantProvider.GetInt32(6536) != 0, SleevePlacementDetail);
        }

        public string HostSelectionFilterData
        {
            // A null filter gives null data, which SleevePlacementDetail reports as a missing host
            // filter; the setter replaces the whole filter object.
            get => HostSelectionFilter?.SerializeFilter();
            set => HostSelectionFilter = SelectionFilter.SelectionFilter.DeserializeFilter(value);
        }

        public string RunSelectionFilterData
        {
            get => RunSelectionFilter?.SerializeFilter();
            set => RunSelectionFilter = SelectionFilter.SelectionFilter.DeserializeFilter(value);
        }

        public string SleeveFamilyName { get; set; }

        public string SleeveFamilyType { get; set; }

        public string SleeveFamilyFilePath { get; set; }

        /// <summary>
        /// Only the collapsed path in SleeveFamilyFilePath is written to XML, and this expanded
        /// form is rebuilt on every read.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string SleeveFamilyFilePathExpanded
        {
            get => SleeveFamilyFilePath.ExpandEnvironmentalVariablePath();
            set => SleeveFamilyFilePath = value.CollapseEnvironmentalVariablePath();
        }

        /// <summary>
        /// With this default, a new definition treats IncrementWidthValue as a key of
        /// IncrementByIndexOptions rather than as a length.
        /// </summary>
        public IncrementByOption IncrementWidthBy { get; set; } = IncrementByOption.IndexPosition;

        /// <summary>
        /// Options to display within the UI.
        /// </summary>
        internal static Dictionary<double, string> IncrementByIndexOptions { get; } = Enumerable
            .Range(ConstantProvider.GetInt32(6540), ConstantProvider.GetInt32(6544))
            .ToDictionary(index => (double)index, index => $"{index}");

        /// <summary>
        /// Holds a length when IncrementWidthBy is Value and an index key otherwise, so the same
        /// number means different things depending on the option.
        /// </summary>
        public double IncrementWidthValue { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public string IncrementWidthValueDisplayValue
        {
            // Value entries show as inch-formatted lengths of the active document; other options
            // show the matching index label, or null when the value is not an index.
            get => IncrementWidthBy switch
            {
                IncrementByOption.Value => RevitExtensions.FormatValue(IncrementWidthValue, ActiveUiDocument.Document, UnitSettings.UT_Length, ConstantProvider.GetInt32(6440) != 0),
                _ => IncrementByIndexOptions.GetValueOrDefault(IncrementWidthValue),
            };
            set
            {
                var displayValue = value;
                // For index options, a label that matches no entry yields 0.0, the default of
                // double, and that value is stored.
                var result = IncrementWidthBy switch
                {
                    IncrementByOption.Value => RevitExtensions.ParseDisplayValue(displayValue, ActiveUiDocument.Document, UnitSettings.UT_Length),
                    _ => IncrementByIndexOptions.Where(kvp => kvp.Value == displayValue).Select(kvp => kvp.Key).FirstOrDefault(),
                };
                // The parsed value is stored without checking the option again, so changing
                // IncrementWidthBy later reinterprets the stored number.
                IncrementWidthValue = result;
            }
        }

        public double IncrementLengthValue { get; set; }

        public bool EvaluateInsulation { get; set; }

        public string BoxOutRuleName { get; set; }

        /// <summary>
        /// Returns the single tracker created in the constructor; it is never replaced.
        /// </summary>
        public ChangeTracker StatusInfo => statusInfo;

        internal FamilySymbol SleeveFamilySymbol
        {
            get => sleeveFamilySymbol;
            set => sleeveFamilySymbol = value;
        }

        public SelectionFilter.SelectionFilter HostSelectionFilter
        {
            get => hostSelectionFilter;
            set => hostSelectionFilter = value;
        }

        public SelectionFilter.SelectionFilter RunSelectionFilter
        {
            get => runSelectionFilter;
            set => runSelectionFilter = value;
        }

        public ManualSleeveParameters GetSleeveParameters()
        {
            var parameters = new ManualSleeveParameters();
            // The run filter's parameter is used, or Constants.SIZEPARAMETER when there is no run
            // filter or it has no parameter. Resource string 35612 then joins the family type and
            // the family name, so parameter P, type T and name N give P, separator, T, separator,
            // N.
            var parameterNames = (RunSelectionFilter?.Parameter ?? Constants.SIZEPARAMETER)
                + ResourceStrings.GetString(35612) + SleeveFamilyType
                + ResourceStrings.GetString(35612) + SleeveFamilyName;
            parameters.ParameterNames = parameterNames;
            parameters.FamilyName = SleeveFamilyName;
            parameters.FamilyType = SleeveFamilyType;
            parameters.EvaluateInsulation = EvaluateInsulation;
            // Only the Value option carries a real factor; for index-based options the width and
            // length factors take fixed constants instead of the stored index.
            parameters.IncrementWidthFactor = IncrementWidthBy == IncrementByOption.Value ? IncrementWidthValue : ConstantProvider.GetDouble(6480);
            parameters.IncrementLengthFactor = IncrementWidthBy == IncrementByOption.Value ? IncrementLengthValue : ConstantProvider.GetDouble(6492);
            return parameters;
        }

        public BoxOutPlacementDefinition ToBoxOutDefinition()
        {
            // Only the family, insulation, rule name and width settings are copied, and the width
            // value fills both the width and the height increments.
            var boxDefinition = new BoxOutPlacementDefinition();
            boxDefinition.FamilyName = SleeveFamilyName;
            boxDefinition.FamilyType = SleeveFamilyType;
            boxDefinition.EvaluateInsulation = EvaluateInsulation;
            boxDefinition.IncrementWidthValue = IncrementWidthValue;
            boxDefinition.IncrementHeightValue = IncrementWidthValue;
            boxDefinition.RuleName = BoxOutRuleName;
            return boxDefinition;
        }

        /// <summary>
        /// The checks run in a fixed order and return the message for the first empty field, so
        /// null means every required field is set. For example, with both filters set and an empty
        /// family name, the message names SleeveFamilyName and the family type is not checked.
        /// </summary>
        private string SleevePlacementDetail()
        {
            if (StringExtensions.IsNullOrEmpty(HostSelectionFilterData))
            {
                return string.Format(Properties.Resources.RequiredValueFormat, GridBinder.GetDisplayName(this, definition => definition.HostSelectionFilterData));
            }
            if (StringExtensions.IsNullOrEmpty(RunSelectionFilterData))
            {
                return string.Format(Properties.Resources.RequiredValueFormat, GridBinder.GetDisplayName(this, definition => definition.RunSelectionFilterData));
            }
            if (StringExtensions.IsNullOrEmpty(SleeveFamilyName))
            {
                return string.Format(Properties.Resources.RequiredValueFormat, GridBinder.GetDisplayName(this, definition => definition.SleeveFamilyName));
            }
            if (StringExtensions.IsNullOrEmpty(SleeveFamilyType))
            {
                return string.Format(Properties.Resources.RequiredValueFormat, GridBinder.GetDisplayName(this, definition => definition.SleeveFamilyType));
            }
            return null;
        }

        /// <summary>
        /// The ??= assignment looks up or loads the symbol only while the cache is null. After
        /// that, the doc argument and any later change to the name, type or path are ignored.
        /// </summary>
        internal FamilySymbol GetSleeveFamilySymbol(Document doc) => SleeveFamilySymbol ??= doc.GetOrLoadFamilySymbol(SleeveFamilyType, SleeveFamilyName, SleeveFamilyFilePathExpanded);
    }
}
