/*
 * Holds one configurable updater rule of type macro, parameter sync, workset or colorizer, along
 * with its PowerShell options, and checks itself for missing required values. Colors and the view
 * filter are stored in forms that serialize: ARGB integers and a filter string. The typed
 * properties built on them are marked XmlIgnore. Before an updater run, Prepare refreshes the
 * execution scope, caches the script text, and then lets ApplyExecutionSettings adjust the events
 * for PowerShell rules. The change tracker calls GetChangeTracker to get the rule's status
 * message.
 */
using System;
using System.Drawing;
using System.Linq;

using alleBex.Core.Properties;
using alleBex.Core.Revit.SelectionFilter;
using alleBex.Core.Revit.UI;

using XmlIgnoreAttribute = System.Xml.Serialization.XmlIgnoreAttribute;

namespace alleBex.Core.Revit.ParameterSync
{
   [Serializable]
   public class ParameterSyncDataRule : SelectionFilterUpdaterRule, IPowerShellOptions, IStatusProvider
   {
      [NonSerialized]
      readonly ChangeTracker m_sStatusInfo;

      public ParameterSyncDataRule()
      {
         // Passes GetChangeTracker as the callback the tracker uses to produce this rule's status
         // text.
         m_sStatusInfo = new ChangeTracker(false, GetChangeTracker);
      }

      public bool IsAutomatic { get; set; }

      /// <summary>
      /// For PowerShell rules this overwrites the stored event settings with add and modify,
      /// limited to matched elements. Other rules keep what they had. Prepare calls it after
      /// RefreshExecutionScope.
      /// </summary>
      internal void ApplyExecutionSettings()
      {
         if (this.IsPowerShell())
         {
            ExecuteOnEvent = ExecuteOn.Add | ExecuteOn.Modify;
            ExecuteOnAll = false;
         }
      }
      /// <summary>
      /// A newly constructed rule starts as a macro rule.
      /// </summary>
      public RuleTypes RuleType { get; set; } = RuleTypes.Macro;

      /// <summary>
      /// Maps each type to a rank, from 1 for ParameterSync to 4 for Macro. Any other value,
      /// including System, gets 5. SetDefaults uses this only when Rank is still 0.
      /// </summary>
      internal override int GetDefaultRank()
      {
         switch (RuleType)
         {
            case RuleTypes.ParameterSync:
               return 1;
            case RuleTypes.Workset:
               return 2;
            case RuleTypes.Colorizer:
               return 3;
            case RuleTypes.Macro:
               return 4;
            default:
               return 5;
         }
      }

      public string Group { get; set; }

      public string SubGroup { get; set; }

      /// <summary>
      /// Not persisted, because SetDefaults recomputes it each time.
      /// </summary>
      [XmlIgnore]
      public bool IsSystem { get; set; }

      public string SourceParameterTemplate { get; set; }

      public string DestinationParameter { get; set; }

      [XmlIgnore]
      public Color ForegroundColor { get; set; }

      /// <summary>
      /// Round-trips the color through a signed ARGB integer. For example, opaque red 0xFFFF0000 is
      /// stored as -65536.
      /// </summary>
      public int ForegroundColorArgb
      {
         get => ForegroundColor.ToArgb();
         set => ForegroundColor = Color.FromArgb(value);
      }

      public string ForegroundPatternName { get; set; }

      [XmlIgnore]
      public Color BackgroundColor { get; set; }

      public int BackgroundColorArgb
      {
         get => BackgroundColor.ToArgb();
         set => BackgroundColor = Color.FromArgb(value);
      }

      public string BackgroundPatternName { get; set; }

      /// <summary>
      /// The getter parses ViewSelectionFilterData on every read, so each read returns a new
      /// object. Edits to that object are kept only when it is assigned back. Empty data reads as
      /// null, and assigning null stores an empty string.
      /// </summary>
      [XmlIgnore]
      public SelectionFilter.SelectionFilter ViewSelectionFilter
      {
         get =>
            ViewSelectionFilterData.IsNullOrEmpty()
            ? null
            : global::alleBex.Core.Revit.SelectionFilter.SelectionFilter.Load(ViewSelectionFilterData);

         set => ViewSelectionFilterData = value == null ? string.Empty : value.SerializeFilter();
      }

      public string ViewSelectionFilterData { get; set; }

      public bool ClearColorizerRule { get; set; }
      public bool RunWithLowestPriority { get; set; }
      public bool AllowMultipleProcessing { get; set; }
      public bool ProcessNestedElements { get; set; }

      public string PowerShellScript { get; set; }

      [XmlIgnore]
      public string PowerShellScriptDisplay
      {
         // Reading resolves the stored value through StringFromTextOrFileName, while writing
         // decodes the input with FromBase64 before storing it.
         get => PowerShellScript.StringFromTextOrFileName(false);
         set => PowerShellScript = value.FromBase64();
      }

      public bool PowerShellConnectedElements { get; set; }
      public bool PowerShellContainedElements { get; set; }
      public bool PowerShellLinkedModels { get; set; }
      public bool PowerShellNestedElements { get; set; }
      /// <summary>
      /// Starts as an empty array rather than null.
      /// </summary>
      public string[] PowerShellDataTableNames { get; set; } = Array.Empty<string>();

      public bool PowerShellRunElements { get; set; }
      public string PowerShellRunElementsSelectionFilterData { get; set; }
      public bool PowerShellRunElementsProcessBranches { get; set; }

      public ChangeTracker StatusInfo => m_sStatusInfo;

      /// <summary>
      /// Rules are equal when type, source template, destination and selection filter data match
      /// exactly and this rule's Name contains the other's under ContainsInvariant. So a rule named
      /// "Sync Walls" equals an otherwise identical rule named "Walls", but not the other way
      /// round.
      /// </summary>
      public override bool Equals(object obj)
      {
         if (obj is ParameterSyncDataRule rule)
         {
            if (
               RuleType == rule.RuleType &&
               Name.ContainsInvariant(rule.Name) &&
               SourceParameterTemplate == rule.SourceParameterTemplate &&
               DestinationParameter == rule.DestinationParameter)
            {
               return SelectionFilterData == rule.SelectionFilterData;
            }
         }
         return false;
      }

      /// <summary>
      /// Combines the same five values through a value tuple's hash.
      /// </summary>
      public override int GetHashCode() =>
      (
         RuleType,
         Name,
         SourceParameterTemplate,
         DestinationParameter,
         SelectionFilterData
      ).GetHashCode();

      /// <summary>
      /// Runs the checks in a fixed order and returns the first failure: the name, then the source
      /// template (except for ParameterSync rules), the view filter for Colorizer rules, the
      /// destination for Workset rules, and finally the selection filter. A Colorizer rule with
      /// neither a name nor a view filter reports only the name. A null result means the rule
      /// passed every check.
      /// </summary>
      private string GetChangeTracker()
      {
         if (Name.IsNullOrEmpty())
         {
            return string.Format(
               Resources.RequiredValueFormat,
               GridBinder.GetDisplayName(this, r => r.Name));
         }

         if (SourceParameterTemplate.IsNullOrEmpty() && RuleType != RuleTypes.ParameterSync)
         {
            return string.Format(
               Resources.RequiredValueFormat,
               GridBinder.GetDisplayName(this, r => r.SourceParameterTemplate));
         }

         if (ViewSelectionFilterData.IsNullOrEmpty() && RuleType == RuleTypes.Colorizer)
         {
            return string.Format(
               Resources.RequiredValueFormat,
               GridBinder.GetDisplayName(this, r => r.ViewSelectionFilter));
         }

         if (RuleType == RuleTypes.Workset && DestinationParameter.IsNullOrEmpty())
         {
            return string.Format(
               Resources.RequiredValueFormat,
               GridBinder.GetDisplayName(this, r => r.DestinationParameter));
         }

         if (SelectionFilterData.IsNullOrEmpty())
         {
            return string.Format(
               Resources.RequiredValueFormat,
               GridBinder.GetDisplayName(this, r => r.SelectionFilter));
         }

         return null;
      }

      internal string ExecutePowerShellScript
      {
         get;
         private set;
      }

      /// <summary>
      /// Caches the script text once per refresh, so later runs read ExecutePowerShellScript
      /// instead of resolving the source again. A null script becomes an empty string.
      /// </summary>
      internal override void RefreshExecutionScope()
      {
         base.RefreshExecutionScope();
         ExecutePowerShellScript = PowerShellScript == null
            ? string.Empty
            : PowerShellScript.StringFromTextOrFileName(false);
      }

      /// <summary>
      /// Rules that run with the lowest priority go to the secondary updater, the others to the
      /// primary one.
      /// </summary>
      internal bool HighPriority => !RunWithLowestPriority;

      /// <summary>
      /// When set, the rule runs on every changed element, not only on those its updater matched.
      /// </summary>
      internal bool ExecuteOnAll { get; set; }

      internal bool IsUnitType { get; set; }

      internal bool ApplyToGroupMembers { get; set; }

      /// <summary>
      /// Reads true only in the Modified state. Setting false forces NoChange, whatever the
      /// previous state was.
      /// </summary>
      internal bool IsModified
      {
         get => StatusInfo.ChangeTrackerState == ChangeTrackerState.Modified;
         set => StatusInfo.ChangeTrackerState = value ? ChangeTrackerState.Modified : ChangeTrackerState.NoChange;
      }

      /// <summary>
      /// Readies the rule for an updater run: its execution scope, then its execution settings.
      /// </summary>
      internal void Prepare()
      {
         RefreshExecutionScope();
         ApplyExecutionSettings();
      }

      /// <summary>
      /// Gives the rule its defaults for the rules form: the default rank when it has none, and
      /// the system flag when it is one of the application's rules, which the form never writes
      /// back.
      /// </summary>
      internal ParameterSyncDataRule SetDefaults()
      {
         if (Rank == 0)
         {
            Rank = GetDefaultRank();
         }
         // Contains relies on the overridden Equals, so a matching rule that is not the same
         // instance also counts as a system rule.
         IsSystem = ParameterSyncApplication.Rules.Contains(this);
         return this;
      }

      /// <summary>
      /// The rule's value: a macro name, a workset id, or the source template.
      /// </summary>
      internal string GetParameterValue() => SourceParameterTemplate;

      /// <summary>
      /// Writes the same property that GetParameterValue reads.
      /// </summary>
      internal void SetParameterValue(string value) => SourceParameterTemplate = value;

      /// <summary>
      /// The parameter that a parameter-sync rule writes.
      /// </summary>
      internal string GetParameterName() => DestinationParameter;

      /// <summary>
      /// System has no case in GetDefaultRank, so it falls to the default rank of 5.
      /// </summary>
      public enum RuleTypes
      {
         Macro = 0,
         ParameterSync = 1,
         Workset = 2,
         Colorizer = 3,
         System = 4,
      }
   }
}
