/*
 * Holds the user-specific renumbering settings: a separator and an array of rules, stored through
 * ConfigurationDataBase under a fixed schema GUID and field name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using alleBex.Core.Revit.Framework;

namespace alleBex.Core.Revit.Renumber
{
    [Serializable]
    public sealed class RenumberConfigurationData : ConfigurationDataBase
    {
        public string Separator { get; set; } = "-";

        public RenumberConfigurationRulesData[] RenumberRules { get; set; } = Array.Empty<RenumberConfigurationRulesData>();

        public RenumberConfigurationData()
        {
        }

        /// <summary>
        /// Rules with equal Order are sorted by Description, with null sorting as an empty string.
        /// For example, (0,"Z"), (1,"B") and (1,null) come out as "Z", then null, then "B".
        /// </summary>
        public IEnumerable<RenumberConfigurationRulesData> ProcessingRules => RenumberRules.OrderBy(ruleData => ruleData.Order).ThenBy(ruleData => ruleData.Description ?? "");

        #region ConfigurationData properties

        internal override Guid RevitStorageSchemaGuid => new Guid("{187AA27F-84CD-4750-A41A-7893828DFC53}");
        internal override string RevitFieldName => "RenumberConfigurationData";

        internal override bool IsUserSpecific => true;

        internal override ICommandItem GetSchemaBuilder() => SingletonHolder0773.Create();

        /// <summary>
        /// Nothing here assigns this, so DefaultConfigurationData stays null until other code sets
        /// it.
        /// </summary>
        internal static string DefaultConfigurationDataValue { get; set; }
        internal override string DefaultConfigurationData => DefaultConfigurationDataValue;

        #endregion
    }
}
