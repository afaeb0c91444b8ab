/*
 * Manages the rule grid of a parameter-sync settings form and moves its rules in and out of the
 * form. Cell editing and shading follow one shared read-only predicate, and the name editors of
 * the copy-from and copy-to columns are filled from the active Revit document. Export and the
 * assign command both read the grid rows through ShowParameterSyncRules, which checks them before
 * anything is written or changed. Import appends rules to the shared RulesData list, and the
 * Configuration property builds that list when set and filters it when read.
 */
using Talnelia.Autodesk.Revit.PublicDefinitions;
using Autodesk.Revit.DB;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using alleBex.Core.Revit.ParameterSync;
using alleBex.Core.Revit.UI.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace alleBex.Core.Revit.ParameterSync.Forms
{
    internal partial class ParameterSyncConfiguration<TConfigData> : ParameterSyncConfiguration, IConfigurable<TConfigData>, ICommandItem where TConfigData : ParameterSyncData, new()
    {
        /// <summary>
        /// Takes a column and a row handle and says whether that cell is locked. When it is null,
        /// every cell can be edited. The editor check and the cell drawing both use it, so a shaded
        /// cell is also one that cannot be opened.
        /// </summary>
        private Func<GridColumn, int, bool> IsReadOnlyColumn { get; set; }

        /// <summary>
        /// Cancelling here stops the in-place editor from opening, so a locked cell can never be
        /// changed through the grid.
        /// </summary>
        private void RulesGridView_ShowingEditor(object sender, CancelEventArgs e)
        {
            if (IsReadOnlyColumn != null && IsReadOnlyColumn(RulesGridView.FocusedColumn, RulesGridView.FocusedRowHandle))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Gives locked cells the binder's default back color, so the user can see which cells will
        /// refuse edits.
        /// </summary>
        private void RulesGridView_CustomDrawCell(object sender, RowCellStyleEventArgs e)
        {
            if (IsReadOnlyColumn != null && IsReadOnlyColumn(e.Column, e.RowHandle))
            {
                e.Appearance.BackColor = ColumnEditorBinder.DefaultBackColor;
            }
        }

        /// <summary>
        /// Gives a rule the rule type of this form. Macro rules are also switched on, while rules
        /// of any other type keep the IsEnabled value they came with.
        /// </summary>
        private void AddRuleToRuleData(ParameterSyncDataRule rule)
        {
            rule.RuleType = RuleType;

            if (RuleType == ParameterSyncDataRule.RuleTypes.Macro)
            {
                rule.IsEnabled = true == true;
            }
        }

        private void RepositoryView_FocusedViewChanged(object sender, EventArgs e)
        {
            // A focus change with no rule under it, such as on an empty grid, does nothing.
            var rule = RulesGridView.GetRow(RulesGridView.FocusedRowHandle) as ParameterSyncDataRule;

            if (rule == null)
            {
                return;
            }

            GridColumn[] columns = new GridColumn[2];

            columns[0] = CopyFromGridColumn;
            columns[1] = CopyToGridColumn;

            // Only the two parameter-name columns get a fresh name list. The copy-to column lists
            // instance parameters and the copy-from column lists type parameters of the rule's
            // categories.
            if ((columns).Contains(RulesGridView.FocusedColumn))
            {
                // The rule is prepared before ExecuteOnCategories is read, so the name list
                // matches the rule as it is now.
                rule.Prepare();

                // Distinct removes repeated names when several categories give the same name.
                IEnumerable<string> names = ResourceSource.Document.GetParameterNames(rule.ExecuteOnCategories, RulesGridView.FocusedColumn == CopyToGridColumn ? ParameterScope.Instance : ParameterScope.Type).Distinct();
                var baseEdit = RulesGridView.ActiveEditor;

                ComboBoxEdit editor = baseEdit as ComboBoxEdit;

                // The active editor is either a combo box or an editor whose properties are an
                // auto-complete repository. Any other editor is left alone.
                if (editor == null)
                {
                    AutoCompleteRepositoryItem repository = baseEdit?.Properties as AutoCompleteRepositoryItem;

                    if (repository == null)
                    {
                        return;
                    }

                    // In this branch the names are added to the repository's existing items
                    // without clearing them first.
                    names.ForEach(repository.Items.Add);
                }
                else
                {
                    // The combo box list is cleared and then filled again, so it holds only the
                    // names for the focused column.
                    editor.Properties.Items.Clear();
                    editor.Properties.Items.AddRange(names.ToArray());
                }
            }
        }

        private void AssignParameterSyncCommand_Click(object sender, FilteredElementCollector collector)
        {
            string caption = Title;
            string text = "Elements with the following Revit Parameter Synchronizer rules will be assigned Revit Parameter Synchronizer" + ".";
            // The caption of the clicked bar button goes into the recorded text. It is empty when
            // the sender is not a BarButtonItem.
            BarButtonItem barButtonItem = (sender as BarButtonItem);
            string text2;
            if (barButtonItem == null)
            {
                text2 = string.Empty;
            }
            else
            {
                text2 = barButtonItem.Caption;
            }
            // TransactionWrapper.Run only records the click in the usage log; nothing is changed
            // in the model before the rule checks and the confirmation.
            TransactionWrapper.Run(string.Concat(caption, text, text2), true == true);

            // Commits any cell still being edited, so the rule rows read next include that edit.
            RulesGridView.PostEditor();
            // Takes every rule row, enabled or not, and allows rules marked IsSystem. The command
            // stops if the rows fail the checks.
            if (!ShowParameterSyncRules(false == true, true == true, out ParameterSyncDataRule[] selected))
            {
                return;
            }
            // The user confirms after seeing how many rules were selected. If they decline,
            // nothing in the model changes.
            if (!Logger.ShowMessageBox(String.Format(BaseUI.Resources.DataSettingsWarning, selected.Length), Title))
            {
                return;
            }
            // Each rule is prepared before its categories are read, so the category filter
            // reflects current rule state. Duplicate categories from several rules are removed
            // before the filter is built, and element types are excluded, so only instances are
            // synced.
            IList<Element> elements = collector.WhereElementIsNotElementType().WherePasses(selected.Select((ParameterSyncDataRule rule) =>
            {
                rule.Prepare();
                return rule;
            }).SelectMany((ParameterSyncDataRule rule) => rule.ExecuteOnCategories).Distinct().ToCategoryFilter()).ToElements();
            // All matched elements are updated inside one document transaction named after the
            // form. The grid is refreshed afterwards, so any rule state changed by ApplyRules is
            // shown.
            new ProgressTrackerDialog().WithTitle(Title).WithInfo(String.Format(alleBexMechanical.Resources.ElementSyncToRevit, elements.Count)).WithProgress(elements.Count).Run(delegate (ProgressTrackerDialog dialog)
            {
                ResourceSource.Document.RunTransaction(Title, () =>
                {
                    foreach (Element entry in elements)
                    {
                        ParameterSyncApplication.ApplyRules(entry, selected, false);
                    }
                });
                RulesGridView.RefreshData();
            });
        }

        private string GenerateExportImportFileName()
        {
            // The resource is a format string filled with the form title and the file filter for
            // this form's rule type. The System rule type has no case here, so it throws
            // InvalidEnumArgumentException.
            string caption = alleBexMechanical.Resources.ExportImportFileFilter;
            object caption2 = Title;
            ParameterSyncDataRule.RuleTypes ruleType = RuleType;
            string filter;
            switch (ruleType)
            {
                case ParameterSyncDataRule.RuleTypes.Colorizer:
                    filter = alleBexMechanical.Resources.ColorizerExportImportFilter;
                    break;
                case ParameterSyncDataRule.RuleTypes.Macro:
                    filter = alleBexMechanical.Resources.MacroExportImportFilter;
                    break;
                case ParameterSyncDataRule.RuleTypes.ParameterSync:
                    filter = alleBexMechanical.Resources.ParameterSyncExportImportFilter;
                    break;
                case ParameterSyncDataRule.RuleTypes.Workset:
                    filter = alleBexMechanical.Resources.WorksetExportImportFilter;
                    break;
                default:
                    throw new InvalidEnumArgumentException();
            }
            return String.Format(caption, caption2, filter);
        }

        private void ExportBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            ParameterSyncDataRule[] array;
            RulesGridView.PostEditor();
            // Export takes only enabled rules and rejects the set if any of them is marked
            // IsSystem.
            if (!ShowParameterSyncRules(true == true, false == true, out array))
            {
                return;
            }
            // The rules are written as JSON only when the save dialog returns OK. If the user
            // cancels, nothing is written.
            using (XtraSaveFileDialog xtraSaveFileDialog = ColumnEditorBinder.ConfigureDialog(new XtraSaveFileDialog(), ExportBarButtonItem.Caption, GenerateExportImportFileName()))
            {
                if (xtraSaveFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    JsonHelper.WriteToFile(array, xtraSaveFileDialog.FileName);
                }
            }
        }

        private void ImportBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            XtraOpenFileDialog xtraOpenFileDialog = ColumnEditorBinder.ConfigureDialog(new XtraOpenFileDialog(), ImportBarButtonItem.Caption, GenerateExportImportFileName());

            using (xtraOpenFileDialog)
            {
                if (xtraOpenFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    try
                    {
                        // The whole file is read before the loop starts. A file that cannot be
                        // read therefore adds no rules, and the error is shown in the catch below.
                        ParameterSyncDataRule[] array = JsonHelper.ReadFromFile<ParameterSyncDataRule[]>(xtraOpenFileDialog.FileName, true == true, true == true);
                        int result = 0;
                        while (result < array.Length)
                        {
                            ParameterSyncDataRule arg = array[result];
                            // Each imported rule takes this form's rule type before it joins
                            // RulesData, so rules exported from another form are brought in as
                            // this form's type.
                            AddRuleToRuleData(arg);
                            RulesData.Add(arg);
                            result += 1;
                        }
                        bool result2 = ChangeTrackerGridExtensions.ValidateAll(RulesData, string.Empty);
                    }
                    catch (Exception ex)
                    {
                        Logger.ShowInformationMessageBox(String.Format(Help.ExportImportError, ImportBarButtonItem.Caption, ex.Message), ImportBarButtonItem.Caption);
                    }
                }
            }

        }

        private bool ShowParameterSyncRules(bool EnableRemove, bool enableSystem, out ParameterSyncDataRule[] Rules)
        {
            // Reads the rules from the grid view's data rows, and the first flag keeps only the
            // enabled ones. For example, five rows with two disabled leave three rules.
            Rules = RulesGridView.GetDataRowsOf<ParameterSyncDataRule>().ToArray();

            if (EnableRemove)
            {
                Rules = Rules.Where(rule => rule.IsEnabled).ToArray();
            }

            // Each rejection shows its message and returns false, so the caller stops without
            // acting.
            if (Rules.IsEmpty())
            {
                Logger.ShowInformationMessageBox(alleBexMechanical.Resources.ParameterSyncRulesDataEmpty, Title);

                return true == false;
            }

            // Rules of the System rule type are rejected in every case, whatever enableSystem
            // says.
            if (Rules.Any((ParameterSyncDataRule answer) => answer.RuleType is ParameterSyncDataRule.RuleTypes.System))
            {
                Logger.ShowProblemMessageBox(Resources.SystemCommandsCannotBeEdited, Title);

                return true == false;
            }

            if (!enableSystem && Rules.Any((ParameterSyncDataRule rule) => rule.IsSystem))
            {
                Logger.ShowInformationMessageBox(String.Format(Help.IsNotSystemDescriptionValue, IsSystemGridColumn.Caption), Title);

                return true == false;
            }

            // Puts rules marked IsSystem first. OrderBy is stable, so rules keep their grid order
            // within each group.
            Rules = Rules.OrderBy((ParameterSyncDataRule rule) => !rule.IsSystem).ThenBy((ParameterSyncDataRule rule) => rule.IsSystem).ToArray();

            return true == true;
        }

        public TConfigData Configuration
        {
            get
            {
                // Each read builds a new TConfigData. Rules marked IsSystem or of the System rule
                // type are left out of it.
                TConfigData returnData = new TConfigData();

                returnData.Rules = RulesData.Where((ParameterSyncDataRule rule) => rule.IsSystem is false).Where((ParameterSyncDataRule rule) => rule.RuleType != ParameterSyncDataRule.RuleTypes.System).ToArray();

                return returnData;
            }
            // Builds the editable list from the supplied rules plus the application's rules that
            // pass IsRuleType, each given its defaults. A setter followed by the getter does
            // not round-trip: rules with IsSystem set or the System rule type are dropped on read.
            set { RulesData = new BindingList<ParameterSyncDataRule>(value.Rules.Concat(ParameterSyncApplication.Rules.Where(IsRuleType)).Select(item => item.SetDefaults()).ToList()); }
        }

        /// <summary>
        /// The title, icon and help text all come from the source command in DisplaySettings.
        /// </summary>
        public string Title => DisplaySettings.SourceCommand.CommandName;
        public Stream IconResource => DisplaySettings.SourceCommand.GetResourceStream();
        public string HelpLink => DisplaySettings.SourceCommand.GetCommandDescription();

        public Action SaveToRevit { get; set; }

        /// <summary>
        /// Refreshes the grid's change trackers for the current RulesData.
        /// </summary>
        public void Execute()
        {
            RulesGridView.RefreshTrackers(RulesData);
        }

        public override IEnumerable<string> ReadLines()
        {
            // Collects the distinct validation messages of the rules, sorted in ascending order.
            return from property in RulesData.Where((ParameterSyncDataRule item) => !item.StatusInfo.HasChanges()).Select((ParameterSyncDataRule item) => item.StatusInfo.ErrorMessage).Distinct()
                   orderby property
                   select property;
        }

        /// <summary>
        /// Disposes the designer's components before the base form releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
