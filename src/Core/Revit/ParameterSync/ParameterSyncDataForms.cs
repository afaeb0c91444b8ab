using alleBex.Core.Revit.ParameterSync.Forms;

namespace alleBex.Core.Revit.ParameterSync
{
    /// <summary>
    /// The rules form for parameter-sync rules.
    /// </summary>
    internal class ParameterSyncDataForm : ParameterSyncConfiguration<ParameterSyncData>
    {
        public ParameterSyncDataForm() : base(ParameterSyncDataRule.RuleTypes.ParameterSync)
        {
        }
    }

    /// <summary>
    /// The rules form for colorizer rules.
    /// </summary>
    internal class ColorizerDataForm : ParameterSyncConfiguration<ColorizerData>
    {
        public ColorizerDataForm() : base(ParameterSyncDataRule.RuleTypes.Colorizer)
        {
        }
    }

    /// <summary>
    /// The rules form for macro rules.
    /// </summary>
    internal class MacroExecutionDataForm : ParameterSyncConfiguration<MacroExecutionData>
    {
        public MacroExecutionDataForm() : base(ParameterSyncDataRule.RuleTypes.Macro)
        {
        }
    }

    /// <summary>
    /// The rules form for workset rules.
    /// </summary>
    internal class WorksetManagerDataForm : ParameterSyncConfiguration<WorksetManagerData>
    {
        public WorksetManagerDataForm() : base(ParameterSyncDataRule.RuleTypes.Workset)
        {
        }
    }
}
