/*
 * Describes one renumbering rule. It holds an optional selection filter that limits which elements
 * it touches, a prefix, starting number and suffix, the parameters to write, and comparison
 * options for fabrication parts. The filter and the parameter list are kept as strings for
 * serialization. The XmlIgnore properties parse or format those strings on each access. A
 * non-serialized ChangeTracker is built in the constructor and uses BuildDescriptionLabel to
 * produce its label.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Fabrication;
using alleBex.Core.Revit.Renumber.Forms;
using alleBex.Core.Revit.UI;
using alleBex.Core.Revit.SelectionFilter;
using alleBex.Core.Revit.Framework;
using Document = Autodesk.Revit.DB.Document;

namespace alleBex.Core.Revit.Renumber
{
    [Serializable]
    public class RenumberConfigurationRulesData : IStatusProvider
    {
        #region Helpers

        [NonSerialized] private readonly ChangeTracker _statusInfo;
        
        public RenumberConfigurationRulesData()
        {
            _statusInfo = new ChangeTracker(true, BuildDescriptionLabel);
        }
        
        /// <summary>
        /// When no filter is stored, the rule applies to every element.
        /// </summary>
        internal bool MatchesElement(Element element)
        {
            var selectionFilter = SelectionFilter;
            if (selectionFilter == null)
            {
                return true;
            }

            return selectionFilter.Matches(element);
        }

        #endregion

        #region RenumberRuleData properties

        public int Order { get; set; }
        public string Description { get; set; }
        public string SelectionFilterData { get; set; }

        [XmlIgnore] public SelectionFilter.SelectionFilter SelectionFilter
        {
            // This parses SelectionFilterData again on every read, so changing the returned object
            // does not update the stored string unless it is assigned back.
            get => string.IsNullOrEmpty(SelectionFilterData) ? null : (SelectionFilter.SelectionFilter)alleBex.Core.Revit.SelectionFilter.SelectionFilter.FromString(SelectionFilterData);
            // Assigning null stores StringHolder.Text instead of a serialized filter.
            set => SelectionFilterData = value == null ? StringHolder.Text : value.SerializeFilter();
        }
        
        public string Prefix { get; set; }
        public string StartingNum { get; set; }
        public string Suffix { get; set; }

        public string[] WriteToParameters { get; set; } = Array.Empty<string>();
        [XmlIgnore] public string WriteToParametersDisplay
        {
            // Each stored name has the category/version separator shown as ": " before the tokens
            // are joined for display.
            get => RenumberConfiguration.JoinTokens(WriteToParameters.Select(p => p.Replace(RenumberConfiguration.ParameterCategoryVersionSeparator, ": ")));
            set => WriteToParameters = RenumberConfiguration.SplitTokens(value);
        }
        public bool TagItems { get; set; }

        public bool SameForIdenticalParts { get; set; }
        public FabricationPartCompareType[] IgnoreFields { get; set; } = Array.Empty<FabricationPartCompareType>();
        public bool IgnoreDynamicHoles { get; set; }

        public bool ProcessNestedElements { get; set; } = true;
        
        public ChangeTracker StatusInfo => _statusInfo;

        /// <summary>
        /// Returns the first value that is set, in this order: Description, SelectionFilterData,
        /// StartingNum (only when GetFromToMarkStatus reports a marker), then WriteToParameters
        /// with one name per line. Returns null when none of them applies.
        /// </summary>
        internal string BuildDescriptionLabel()
        {
            if (!string.IsNullOrEmpty(Description))
            {
                return $"{nameof(Description)}: {Description}";
            }
            if (!string.IsNullOrEmpty(SelectionFilterData))
            {
                return $"{nameof(SelectionFilterData)}: {SelectionFilterData}";
            }
            if (GetFromToMarkStatus(out bool fromIsSet, out bool toIsSet))
            {
                return $"{nameof(StartingNum)}: {StartingNum}";
            }
            if (WriteToParameters.Any())
            {
                return $"{nameof(WriteToParameters)}:{Environment.NewLine}{ string.Join(Environment.NewLine, WriteToParameters)}";
            }
            return null;
        }

        /// <summary>
        /// Both flags compare StartingNum against fixed marker strings. The result is true if
        /// either one matches.
        /// </summary>
        private bool GetFromToMarkStatus(out bool fromIsSet, out bool toIsSet)
        {
            fromIsSet = StringExtensions.EqualsIgnoreNulls(StartingNum, "UNREADABLE_1");
            toIsSet = StringExtensions.EqualsIgnoreNulls(StartingNum, "UNREADABLE_2");
            return fromIsSet || toIsSet;
        }

        /// <summary>
        /// Returns StartingNum as it was before the update. Throws InvalidOperationException unless
        /// one of the marker flags is set. The from-marker case is checked first and returns early.
        /// </summary>
        internal string ApplyPendingChange()
        {
            if (!GetFromToMarkStatus(out bool fromIsSet, out bool toIsSet))
            {
                throw new InvalidOperationException($"{nameof(StartingNum)} is not defined");
            }
            var syncText = StartingNum;
            if (fromIsSet)
            {
                StartingNum = StringExtensions.PadRightDigits(StartingNum);
                return syncText;
            }
            if (toIsSet)
            {
                StartingNum = StringExtensions.Pad(StartingNum, StateFlag.Trailing, StringExtensions.GetCharPredicate(ToggleState.Letter), IncrementStartingNumber, 'A');
            }
            return syncText;
        }

        /// <summary>
        /// Any last character other than 'Z' moves to the next character code. For example, "A1B"
        /// becomes "A1C" and "B" becomes "C".
        /// </summary>
        private static string IncrementStartingNumber(string value)
        {
            var lastChar = value[value.Length - 1];
            var incremented = lastChar != 'Z' ? ((char)(lastChar + 1)).ToString() : "UNREADABLE_3";
            // A one-character value is replaced whole. Longer values keep everything except the
            // last character.
            if (value.Length != 1)
            {
                return value.Substring(0, value.Length - 1) + incremented;
            }
            return incremented;
        }

        /// <summary>
        /// Concat keeps duplicates, so a Mark entry in IgnoreFields appears twice in the result.
        /// </summary>
        internal FabricationPartCompareType[] GetAllIgnoredFields()
        {
            return IgnoreFields.Concat(AlwaysIgnoreFields).ToArray();
        }

        /// <summary>
        /// Mark, Length and Quantity are added to every rule's ignored fields through
        /// GetAllIgnoredFields.
        /// </summary>
        internal static HashSet<FabricationPartCompareType> AlwaysIgnoreFields { get; } =
        new HashSet<FabricationPartCompareType>
        {
            FabricationPartCompareType.Mark,
            FabricationPartCompareType.Length,
            FabricationPartCompareType.Quantity,
        };
        #endregion
    }
}
