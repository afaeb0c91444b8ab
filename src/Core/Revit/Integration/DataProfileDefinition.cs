/*
 * Defines one data profile: its name, grouping, direction, scope and expansion options, a
 * selection filter stored as a string, and its field definitions. It is saved to XML as
 * ExternalIntegrationDefinition. A ChangeTracker tied to CheckValid judges the profile and also
 * counts each field's own state.
 */
using alleBex.Core.Revit.SelectionFilter;
using alleBex.Core.Revit.UI;
using alleBex.ExternalConnectorApp.Localized;
using System;
using System.Linq;
using Localized=alleBex.ExternalConnectorApp.Localized.Strings;

using Talnelia.Autodesk.Revit.PublicDefinitions;
using System.Xml.Serialization;

namespace alleBex.Core.Revit.Integration
{
    [Serializable]
    [XmlType(TypeName = "ExternalIntegrationDefinition")]
    public class DataProfileDefinition : IStatusProvider
    {
        [NonSerialized] private readonly ChangeTracker _statusInfo;

        public DataProfileDefinition()
        {
            // Created here rather than deserialized, so every instance, including one the XML
            // serializer builds through this constructor, gets its own tracker bound to
            // CheckValid.
            _statusInfo = new ChangeTracker(true, CheckValid);
        }

        public ChangeTracker StatusInfo { get { return _statusInfo;} }

        /// <summary>
        /// A definition that passes its checks is active; one that fails them is left out of use.
        /// </summary>
        [XmlIgnore]
        public DataProfileStatus Status => StatusInfo.HasChanges() ? DataProfileStatus.Active : DataProfileStatus.Invalid;

        public ProfileDirection Direction { get; set; }
        public SelectionScope SelectionScope { get; set; }
        public ExpansionOption ExpansionOption { get; set; }

        public string Name { get; set; }
        public string Description { get; set; }
        public string Group { get; set; }
        public string SubGroup { get; set; }

        [XmlIgnore]
        public alleBex.Core.Revit.SelectionFilter.SelectionFilter SelectionFilter
        {
            // A new filter object is parsed on every read, so edits to a returned object are lost
            // unless it is assigned back; null or empty data yields null.
            get { return SelectionFilterData.IsNullOrEmpty() ? null : alleBex.Core.Revit.SelectionFilter.SelectionFilter.Create(SelectionFilterData); }
            // Assigning null stores an empty string, which the getter then reads back as null.
            set { SelectionFilterData = value?.SerializeFilter() ?? ""; }
        }

        public string SelectionFilterData { get; set; }
        public string ColumnNameSelectionList { get; set; }

        public DataProfileFieldDefinition[] Fields { get; set; } = Array.Empty<DataProfileFieldDefinition>();

        /// <summary>
        /// Checks run in order and the first failure wins, giving a localized message plus a
        /// placeholder for the offending column; null means valid. A profile lacking both Name and
        /// filter reports only Name.
        /// </summary>
        private string CheckValid()
        {
            if (Name.IsNullOrEmpty())
                return Localized.ManagesHeating1() + GridBinder.PlaceHolder(this, d => d.Name);
            if (SelectionFilterData.IsNullOrEmpty())
                return Localized.ManagesHeating1() + GridBinder.PlaceHolder(this, d => d.SelectionFilter);
            if (CollectionHelper.GetDuplicates(Fields, t => t.ColumnName, true).Any())
                return Localized.DuplicateColumnNamesAreNotAllowed() + GridBinder.PlaceHolder(new DataProfileFieldDefinition(), d => d.ColumnName);
            if (Fields.Any(t => !t.HasChanges()))
                return Localized.OneOrMoreFieldsAreInvalid();
            return null;
        }

        /// <summary>
        /// With NoExpansion the Nested bits are cleared from All; with any other option the bits of
        /// None are cleared instead.
        /// </summary>
        internal ParameterScope ParameterScope { get { return (ParameterScope)((byte)ParameterScope.All & ~(byte)(ExpansionOption != ExpansionOption.NoExpansion ? ParameterScope.None : ParameterScope.Nested)); } }

        private alleBex.Core.Revit.SelectionFilter.SelectionFilter _executeSelectionFilter;

        internal alleBex.Core.Revit.SelectionFilter.SelectionFilter ExecuteSelectionFilter
        {
            // Parsed once on first read and then kept, so later edits to SelectionFilterData are
            // not reflected here.
            get { return _executeSelectionFilter ??= alleBex.Core.Revit.SelectionFilter.SelectionFilter.Create(SelectionFilterData); }
        }
    }
}
