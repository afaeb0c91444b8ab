/*
 * Configures the rules grid of the parameter sync form according to the current RuleType whenever
 * the rule type changes. It first binds the common columns to ParameterSyncDataRule properties and
 * hooks the shared grid events. It then routes a rule-type-specific set of columns through one of
 * the column handlers and installs editors filled from the active Revit document, such as workset
 * names, macro names or fill patterns. Finally it hooks row creation and removal, validates the
 * rule data and ties saving back to refreshing the rules.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using alleBex.Core.Revit.SelectionFilter;
using Autodesk.Revit.DB;
using Color = System.Drawing.Color;
using DevExpress.Utils.Menu;
using System.Data;
using DevExpress.XtraBars;
using DevExpress.XtraTab;
using alleBex.Core.Extensions;

namespace alleBex.Core.Revit.ParameterSync.Forms
{
    internal partial class ParameterSyncConfiguration<TConfigData> : ParameterSyncConfiguration, IConfigurable<TConfigData>, ICommandItem where TConfigData : ParameterSyncData, new()
    {
        private void OnRuleTypeChanged(object sender, EventArgs e)
        {
            // The data source is assigned before the binder runs, so the columns are mapped onto
            // an already bound view.
            RulesGridControl.DataSource = RulesData;
            // Each column is mapped to one rule property, and the item predicate makes every row
            // whose IsSystem is true read-only, whatever the rule type.
            GridBinder.Create<ParameterSyncDataRule>(RulesGridView)
                .WithColumn(RankGridColumn, field => field.Rank)
                .WithColumn(RunLastGridColumn, field => field.RunWithLowestPriority)
                .WithColumn(NameGridColumn, field => field.Name)
                .WithColumn(DescriptionGridColumn, field => field.DescriptionDisplay)
                .WithColumn(SelectionFilterGridColumn, field => field.SelectionFilter)
                .WithColumn(CopyFromGridColumn, field => field.SourceParameterTemplate)
                .WithColumn(PowerShellScriptGridColumn, field => field.PowerShellScriptDisplay)
                .WithColumn(CopyToGridColumn, field => field.DestinationParameter)
                .WithColumn(ExecuteOnGridColumn, field => field.ExecuteOnEvent)
                .WithColumn(AllowMultipleProcessingGridColumn, field => field.AllowMultipleProcessing)
                .WithColumn(ProcessNestedGridColumn, field => field.ProcessNestedElements)
                .WithColumn(IsEnabledGridColumn, field => field.IsEnabled)
                .WithColumn(IsSystemGridColumn, field => field.IsSystem)
                .WithColumn(GroupColumn, field => field.Group)
                .WithColumn(SubGroupColumn, field => field.SubGroup)
                .WithColumn(ForegroundColorGridColumn, field => field.ForegroundColor)
                .WithColumn(ForegroundPatternGridColumn, field => field.ForegroundPatternName)
                .WithColumn(BackgroundColorGridColumn, field => field.BackgroundColor)
                .WithColumn(BackgroundPatternGridColumn, field => field.BackgroundPatternName)
                .WithColumn(ClearColorizerGridColumn, field => field.ClearColorizerRule)
                .WithColumn(ViewSelectionGridColumn, field => field.ViewSelectionFilter)
                .ConfigureView()
                .WithItemReadOnlyPredicate(field => field.IsSystem);

            RulesGridView.RowCellStyle += RulesGridView_CustomDrawCell;
            RulesGridView.ShowingEditor += RulesGridView_ShowingEditor;
            // Columns for the script, the destination parameter and the system flag, passed to the
            // column handlers as a group by the Workset, Macro and Colorizer cases.
            var restGridColumn = new[]
            {
                PowerShellScriptGridColumn,
                CopyToGridColumn,
                IsSystemGridColumn
            };

            // Columns used by colour overrides; every case except Colorizer passes them to a
            // column handler.
            var colorGridColumn = new[]
            {
                ViewSelectionGridColumn,
                ForegroundColorGridColumn,
                ForegroundPatternGridColumn,
                BackgroundColorGridColumn,
                BackgroundPatternGridColumn,
                ClearColorizerGridColumn
            };

            // There is no default branch, so a rule type not listed here gets only the shared
            // setup above and below the switch.
            switch (RuleType)
            {
                case ParameterSyncDataRule.RuleTypes.ParameterSync:
                    // Each colour column is passed to OnCopyFromColumnChanged; the script column
                    // also gets its editor configured here.
                    colorGridColumn.ForEach(OnCopyFromColumnChanged);
                    RulesGridView.ShownEditor += RepositoryView_FocusedViewChanged;
                    AlleBexUtilities.ConfigureColumnEditor(PowerShellScriptGridColumn);
                    break;
                case ParameterSyncDataRule.RuleTypes.Workset:
                    // All script, destination, system and colour columns plus the nested-elements
                    // column are passed to OnCopyToColumnChanged.
                    restGridColumn.Concat(colorGridColumn)
                                  .Append(ProcessNestedGridColumn)
                                  .ForEach(OnCopyToColumnChanged);

                    // Workset names from the active document, sorted, with each name used as both
                    // key and value; two worksets with the same name would make ToDictionary
                    // throw.
                    var worksetLookup = WorksetManagerCommand.GetWorksets(ResourceSource.ActiveDocument)
                                                       .OrderBy(field => field.Name)
                                                       .ToDictionary(field => field.Name, field => field.Name);

                    CopyFromGridColumn.ColumnEdit = new RepositoryItemLookUpEdit
                    {
                        DataSource = worksetLookup,
                        DisplayMember = "Key",
                        ValueMember = "Value",
                        ShowHeader = false
                    };

                    // Any rule whose source is not a known workset name is reset to an empty
                    // string, with null treated as empty; for example a source "Old Workset" that
                    // no longer exists becomes "".
                    RulesData.Where(field => !worksetLookup.ContainsKey(field.SourceParameterTemplate ?? string.Empty)).ForEach(field => field.SourceParameterTemplate = string.Empty);
                    PowerShellNoticeLabelControl.Visible = false;
                    break;
                case ParameterSyncDataRule.RuleTypes.Macro:
                    // All rest and colour columns plus the multiple-processing and nested-elements
                    // columns are passed to OnIsSystemColumnChanged.
                    restGridColumn.Concat(colorGridColumn).Append(AllowMultipleProcessingGridColumn).Append(ProcessNestedGridColumn).ForEach(OnIsSystemColumnChanged);

                    var macroEdit = new RepositoryItemComboBox();
                    var allowedValues = MacroExecutionCommand.GetMacroNames(ResourceSource.ActiveDocument).OrderBy(field => field).ToArray();
                    macroEdit.Items.AddRange(allowedValues);
                    // Standard style lets the user type a value as well as pick one of the sorted
                    // macro names.
                    macroEdit.TextEditStyle = TextEditStyles.Standard;
                    CopyFromGridColumn.ColumnEdit = macroEdit;

                    PowerShellNoticeLabelControl.Visible = false;
                    break;
                case ParameterSyncDataRule.RuleTypes.Colorizer:
                    // Only the rest columns and the source column are passed to
                    // OnRuleColumnChanged, which leaves the colour columns in play for this type.
                    restGridColumn.Append(CopyFromGridColumn).ForEach(OnRuleColumnChanged);

                    ViewSelectionGridColumn.ColumnEdit = new SelectionFilterEditRepositoryItem
                    {
                        CategoryAllowedInFilter = category => UI.Extensions.CategoryTypes.Select(field => field as object).Contains(category.CategoryType)
                    };
                    ForegroundColorGridColumn.ColumnEdit = new RepositoryItemColorEdit();
                    var pattern = RevitExtensions.GetFillPatternNames(ResourceSource.ActiveDocument).ToArray();
                    // The foreground list is deduplicated ignoring case, so "Solid" and "solid"
                    // become one entry, while the background list below receives the full pattern
                    // array.
                    ForegroundPatternGridColumn.ColumnEdit = new RepositoryItemLookUpEdit { DataSource = pattern.Distinct(StringComparer.OrdinalIgnoreCase).ToArray() };
                    BackgroundColorGridColumn.ColumnEdit = new RepositoryItemColorEdit();
                    BackgroundPatternGridColumn.ColumnEdit = new RepositoryItemLookUpEdit { DataSource = pattern };

                    var dynamicReadOnlyColumns = new[] { ForegroundColorGridColumn, ForegroundPatternGridColumn, BackgroundColorGridColumn, BackgroundPatternGridColumn }.ToList();
                    // Read-only state is decided per cell: only the four colour and pattern
                    // columns can become read-only, depending on the rule in that row.
                    IsReadOnlyColumn = (gridColumn, rowHandle) =>
                    {
                        if (!dynamicReadOnlyColumns.Contains(gridColumn))
                            return false;

                        var rule = RulesGridView.GetRow(rowHandle) as ParameterSyncDataRule;
                        // A colour or pattern cell is read-only when the rule has a non-empty view
                        // selection filter, or when the rule clears the colours. A row that is not
                        // a ParameterSyncDataRule is never read-only.
                        return rule != null && (rule.ViewSelectionFilter != null && !rule.ViewSelectionFilter.IsEmpty ? true : rule.ClearColorizerRule);
                    };

                    PowerShellNoticeLabelControl.Visible = false;
                    break;
            }

            // These handlers are hooked for every rule type, after the type-specific editors are
            // in place.
            RulesGridView.InitNewRow += OnInitNewRow;
            RulesGridControl.EmbeddedNavigator.ButtonClick += OnNavigatorRemoveClick;
            ChangeTrackerGridExtensions.ValidateAll(RulesData, StringHolder.Text);
            // Each save raises OnRulesDataRefreshed with this form as sender and empty arguments.
            SaveToRevit += () => OnRulesDataRefreshed(this, EventArgs.Empty);
        }
    }
}
