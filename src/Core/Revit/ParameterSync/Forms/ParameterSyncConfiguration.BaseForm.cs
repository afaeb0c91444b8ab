using Autodesk.Revit.DB;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Windows.Forms;

namespace alleBex.Core.Revit.ParameterSync.Forms
{
    internal partial class ParameterSyncConfiguration<TConfigData> : ParameterSyncConfiguration, IConfigurable<TConfigData>, ConfigurationFormModel<TConfigData>, ICommandItem where TConfigData : ParameterSyncData, new()
    {
        /// <summary>
        /// Each rules form passes the rule type it edits; it stays fixed for the form's lifetime.
        /// </summary>
        protected ParameterSyncConfiguration(ParameterSyncDataRule.RuleTypes ruleType)
        {
            RuleType = ruleType;
            InitializeComponent();
            RefreshViewButton.ItemClick += OnShowHelpItemClick;
            RefreshProjectButton.ItemClick += OnShowPrimaryHelpItemClick;
            ExportBarButtonItem.ItemClick += ExportBarButtonItem_ItemClick;
            ImportBarButtonItem.ItemClick += ImportBarButtonItem_ItemClick;
            PowerShellScriptRepositoryItemButtonEdit.ButtonPressed += OnEditRuleButtonPressed;
        }

        /// <summary>
        /// Picks the application's rules that this form edits.
        /// </summary>
        private bool IsRuleType(ParameterSyncDataRule rule) => rule.RuleType == RuleType;
    }

    /// <summary>
    /// Non-generic base of the generic configuration form, so code can refer to the form without
    /// naming a data type.
    /// </summary>
    internal class ParameterSyncConfiguration : ValidatedForm
    {
        public ParameterSyncConfiguration()
        {
        }
    }
}
