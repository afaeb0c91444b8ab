/*
 * Defines one output column of a data profile: column name, source parameter, display option,
 * order, and an optional PowerShell script with its flags and data table names. It is saved to XML
 * as ExternalIntegrationFieldDefinition. A ChangeTracker tied to CheckValid reports whether the
 * column and parameter names are filled in.
 */
using alleBex.Core.Revit.UI;
using alleBex.ExternalConnectorApp.Localized;
using System.Xml.Serialization;
using Localized=alleBex.ExternalConnectorApp.Localized.Strings;

namespace alleBex.Core.Revit.Integration
{
    [System.Serializable]
    [XmlType(TypeName = "ExternalIntegrationFieldDefinition")]
    public class DataProfileFieldDefinition : ProfileFieldBase, IStatusProvider, IPowerShellOptions
    {
        [System.NonSerialized] private readonly ChangeTracker _statusInfo;

        public DataProfileFieldDefinition()
        {
            _statusInfo = new ChangeTracker(true, CheckValid);
        }

        public ChangeTracker StatusInfo { get { return _statusInfo; } }

        public int Order { get; set; }

        public string ColumnName { get; set; }
        public string Description { get; set; }
        public string ParameterName { get; set; }
        public bool UseDisplayValue { get; set; }

        /// <summary>
        /// Mirrors ParameterName; every assignment, including one made while XML is read, is
        /// discarded.
        /// </summary>
        public string SourceParameterTemplate
        {
            get { return ParameterName; }
            set { }
        }

        public string PowerShellScript { get; set; }
        [ XmlIgnore]
        public string PowerShellScriptDisplay { get { return PowerShellScript.Decrypt(); } set { PowerShellScript = value?.FromBase64(); } }
        public bool PowerShellConnectedElements { get; set; }
        public bool PowerShellContainedElements { get; set; }
        public bool PowerShellLinkedModels { get; set; }
        public bool PowerShellNestedElements { get; set; }
        public bool PowerShellRunElements { get; set; }
        public string PowerShellRunElementsSelectionFilterData { get; set; }
        public bool PowerShellRunElementsProcessBranches { get; set; }
        public string[] PowerShellDataTableNames { get; set; } = System.Array.Empty<string>();

        /// <summary>
        /// ColumnName is checked before ParameterName; the first empty one is reported with a
        /// placeholder for that column, and null means valid.
        /// </summary>
        private string CheckValid()
        {
            if (this.ColumnName.IsNullOrEmpty())
                return Localized.ManagesHeating1() + GridBinder.PlaceHolder(this, d => d.ColumnName);
            if (this.ParameterName.IsNullOrEmpty())
                return Localized.ManagesHeating1() + GridBinder.PlaceHolder(this, d => d.ParameterName);
            return null;
        }
    }
}
