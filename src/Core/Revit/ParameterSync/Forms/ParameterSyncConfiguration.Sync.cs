/*
 * These are the event handlers for the rule grid of the parameter-sync configuration form. Editing
 * a focused rule opens a script-input editor and marks the rule modified when the editor reports a
 * change. Two menu items pass different element sets to the same sync command handler. Some
 * columns are hidden, new grid rows are registered with the rule data, and removing
 * system-generated rules is blocked. After a data refresh, system rules are forced back to enabled
 * and unchanged, and the application's rules of this form's type are dropped.
 */
using System.Linq;
using alleBex.Core.Revit.UI;

namespace alleBex.Core.Revit.ParameterSync.Forms
{
    internal partial class ParameterSyncConfiguration<TConfigData>
        : ParameterSyncConfiguration, IConfigurable<TConfigData>, ICommandItem
        where TConfigData : ParameterSyncData, new()
    {
        /// <summary>
        /// Display settings.
        /// </summary>
        internal static class DisplaySettings
        {
            /// <summary>
            /// Gets or sets the command the form is shown for.
            /// </summary>
            public static RibbonCommandBase SourceCommand { get; set; }
        }

        private void OnEditRuleButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs b)
        {
            //  Get the focused value
            var value = RulesGridView.GetFocusedValue() as ParameterSyncDataRule;
            // A focused row that is missing or is not a rule leaves the handler before the editor
            // opens.
            if (value == null)
                return;

            //  Edit the rule
            var result 
                = PowerShellScriptInput<ParameterSyncDataRule>.EditRule(this,
                    ref value,
                    new ParameterSyncCommand(),
                    CopyFromGridColumn.Caption, 
                    CopyToGridColumn.Caption, 
                    Message.Get(23, Labels.Name),
                    StringHolder.Text);
            
            //  Track the change
            if (result)
                value.SetChangeState(ChangeTrackerState.Modified);
        }

        private void OnShowHelpItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Uses only the elements in the current selection. A collector built from element ids
            // is limited to those ids.
            AssignParameterSyncCommand_Click(sender, new Autodesk.Revit.DB.FilteredElementCollector(ResourceSource.Document, ResourceSource.Selection.GetElementIds()));
        }

        private void OnShowPrimaryHelpItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Uses the element set that InstanceHolder32 returns for the document, instead of the
            // selection.
            AssignParameterSyncCommand_Click(sender, InstanceHolder32.GetElements(ResourceSource.Document));
        }

        /// <summary>
        /// The load handler passes each column that the form's rule type does not use to one of
        /// these handlers, which hides it.
        /// </summary>
        private void OnCopyFromColumnChanged(DevExpress.XtraGrid.Columns.GridColumn sender)
        {
            sender.Visible = false;
        }

        private void OnCopyToColumnChanged(DevExpress.XtraGrid.Columns.GridColumn sender)
        {
            sender.Visible = false;
        }

        private void OnIsSystemColumnChanged(DevExpress.XtraGrid.Columns.GridColumn sender)
        {
            sender.Visible = false;
        }

        private void OnRuleColumnChanged(DevExpress.XtraGrid.Columns.GridColumn sender)
        {
            sender.Visible = false;
        }

        /// <summary>
        /// The grid's new row object is passed on as a rule. If the row is not a
        /// ParameterSyncDataRule, the cast gives null and that null is passed.
        /// </summary>
        private void OnInitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            //  Initialize the new row's rule
            AddRuleToRuleData(RulesGridView.GetRow(e.RowHandle) as ParameterSyncDataRule);
        }

        private void OnNavigatorRemoveClick(object sender, DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
        {
            var buttonType = ((DevExpress.XtraEditors.NavigatorButton)e.Button).ButtonType;

            // Only the Remove button is checked. Every other navigator button falls through to the
            // default case without any change.
            switch (buttonType)
            {
                // If even one selected row is system-generated, the whole removal is cancelled.
                // For example, selecting three rules with one system rule among them deletes none
                // of the three. Rows that are not rules are ignored by OfType.
                case DevExpress.XtraEditors.NavigatorButtonType.Remove:

                    //  Check for selected items that are system-generated
                    if (RulesGridView
                        .GetSelectedRows()
                        .Select(RulesGridView.GetRow)
                        .OfType<ParameterSyncDataRule>()
                        .Any(r => r.IsSystem))
                    {
                        //  Notify user to prevent / confirm deletion
                        Logger.ShowError(Message.Get(51, Labels.SystemGenerated),
                                            Message.Get(27, ((DevExpress.XtraEditors.NavigatorButton)e.Button).ButtonType));

                        //  Prevent deletion
                        e.Handled = true;
                    }
                    break;

                default:
                    break;
            }
        }

        private void OnRulesDataRefreshed(object sender, System.EventArgs b)
        {
            //  Update the system-generated rules
            RulesData
                .Where(r => r.IsSystem)
                .ForEach(r =>
                {
                    r.IsEnabled = true;
                    // Resetting to NoChange keeps the forced enable from counting as a user edit.
                    r.SetChangeState(ChangeTrackerState.NoChange);
                });

            // Runs after the system rules are reset, so the grid shows their enabled, unchanged
            // state.
            RulesGridView.RefreshData();

            //  Keep the application's rules of the other types
            ParameterSyncApplication.Rules = ParameterSyncApplication.Rules
                .Where(r => r.RuleType != RuleType)
                .ToArray();
        }
    }
}
