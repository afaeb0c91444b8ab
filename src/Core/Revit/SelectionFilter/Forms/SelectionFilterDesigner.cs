/*
 * Sets up and runs a Revit selection filter designer form. InitializeControls fills format
 * placeholders in captions, hints and tooltips, and LoadFilter copies a SelectionFilter into the
 * editors, the operation list and the category list, keeping it as Initial. Closing is checked by
 * comparing the serialized current filter with Initial, so an unchanged filter closes without a
 * prompt. Right-clicks on the rules tree open a popup whose items depend on the clicked operation,
 * and leaf rule nodes are refreshed after a load or a drag-drop.
 */
using Autodesk.Revit.DB;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraVerticalGrid;
using alleBex.Core.Revit.Utilities;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace alleBex.Core.Revit.SelectionFilter.Forms
{
    internal partial class SelectionFilterDesigner : ValidatedForm
    {
        /// <summary>
        /// Each string.Format writes back into the same designer text whose placeholders it fills,
        /// and a CheckedChanged handler is attached, so this setup should run only once per form.
        /// </summary>
        private void InitializeControls(object sender, EventArgs e)
        {
            // The text's placeholder receives the labels of all
            // RevitExtensions.ContainerCategories joined by ", ", so two container categories
            // become "LabelA, LabelB".
            ExpandAssembliesGroupsCheckEdit.Text = string.Format(ExpandAssembliesGroupsCheckEdit.Text, string.Join(", ", RevitExtensions.ContainerCategories.Select(x => LabelUtils.GetLabelFor(x))));

            EnablePowerShellCheckEdit.CheckedChanged += SyncPowerShellCheckState;

            // import/export/copy hints
            ExportButtonItem.Hint = string.Format(ExportButtonItem.Hint, ResourceStrings.GetString(49460));
            ImportButtonItem.Hint = string.Format(ImportButtonItem.Hint, ResourceStrings.GetString(49460));
            // Here {0} is the copy command's InternalName and {1} is a line break.
            CopyButtonItem.Hint = string.Format(CopyButtonItem.Hint, new SelectionFilterCommand2().InternalName, Environment.NewLine);

            // caption
            new BaseControl[]
            {
                this.GroupLabelControl,
                this.GroupTextEdit
            }.ForEach(LayoutGroupLabel);

            new BaseControl[]
            {
                this.SubGroupLabelControl,
                this.SubGroupTextEdit
            }.ForEach(LayoutSubGroupLabel);

            // categories
            ColumnEditorBinder.SetDescriptor(this.HideUncheckedCategoriesCheckEdit, ToolTips, this.HideUncheckedCategoriesCheckEdit, new string[] { CategoriesGroupControl.Text });
            // The categories group caption is passed as a format argument, as it is for the other
            // category controls.
            ColumnEditorBinder.SetDescriptor(this.CheckAllCategoriesButton, ToolTips, this.CheckAllCategoriesButton, new string[] { CategoriesGroupControl.Text });
            ColumnEditorBinder.SetDescriptor(this.UncheckAllCategoriesButton, ToolTips, this.UncheckAllCategoriesButton, new string[] { CategoriesGroupControl.Text });

            // Both placeholders of this tooltip are filled with the categories group caption.
            RulesParameterColumn.ToolTip = string.Format(RulesParameterColumn.ToolTip, CategoriesGroupControl.Text, CategoriesGroupControl.Text);
            RulesInputTypeColumn.ToolTip = string.Format(RulesInputTypeColumn.ToolTip, RulesInputTypeColumn.Caption);
            RulesValueColumn.ToolTip = string.Format(RulesValueColumn.ToolTip, RulesInputTypeColumn.Caption);

            new BaseControl[]
            {
                this.PrecisionLabelControl,
                this.PrecisionSpinEdit,
            }.ForEach(LayoutPrecisionLabel);

            // properties
            ColumnEditorBinder.SetDescriptor(this.AddConditionButton, ToolTips, this.AddConditionButton, new string[] { AddAndButton.Text, AddOrButton.Text });
        }

        private void HandleFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // On OK the unsaved-changes prompt is skipped and only the group and sub group are
            // checked.
            if (this.DialogResult == DialogResult.OK)
            {
                // Closing is cancelled exactly when AreGroupAndSubGroupValid returns false.
                e.Cancel = (AreGroupAndSubGroupValid() ? false : true);
                return;
            }

            // When the filter changed, any answer other than Yes keeps the form open.
            if (this.CanCopyFilter && MessageBox.Show("This filter has been modified. Continue without saving?", "Selection Filter Designer", MessageBoxButtons.YesNo, MessageBoxIcon.Information) != DialogResult.Yes)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// True when the JSON of CurrentFilter differs from the JSON of Initial, so any serialized
        /// field difference counts as a change.
        /// </summary>
        private bool CanCopyFilter => JsonHelper.Serialize<SelectionFilter>(this.CurrentFilter) != JsonHelper.Serialize<SelectionFilter>(this.Initial);

        private void LoadFilter(SelectionFilter selectionFilter)
        {
            var tuple = new CategoryTreeBuilder();
            this.Initial = selectionFilter;

            NameTextEdit.EditValue = this.Initial.Name;
            GroupTextEdit.EditValue = this.Initial.Group;
            SubGroupTextEdit.EditValue = this.Initial.SubGroup;

            // The operation tree is built from CloneTree's result, not from Initial.Operation
            // directly.
            var root = this.Initial.Operation.CloneTree();
            this.OperationList.Clear();
            this.OperationList.Push(root);
            // The root goes in with Push, the rest of the tree comes from GetFlattenedOperations,
            // and LinkOperations runs only after the list is filled.
            this.OperationList.AddRange(GetFlattenedOperations(root, false));
            LinkOperations(root);

            tuple.categories = this.Initial.GetCategories().ToArray();
            // TreeId is read before the list is cleared, and both values are set on the builder
            // before CreateCategoryNode runs for each entry of FilteredCategories.
            tuple.categoryTreeId = this.CategoryList.TreeId;
            this.CategoryList.Clear();
            this.CategoryList.AddRange(FilteredCategories.Select<Category, CategoryItem>(tuple.CreateCategoryNode));

            // Checked only when DefaultAction is not the enum's zero value.
            DefaultActionCheckEdit.Checked = this.Initial.DefaultAction != default(SelectionFilterAction);
            // Enum.GetName returns null for a value the enum does not define, which would leave
            // the combo empty.
            DefaultActionComboEdit.EditValue = Enum.GetName(typeof(SelectionFilterAction), this.Initial.DefaultAction);
            ExpandAssembliesGroupsCheckEdit.Checked = this.Initial.ExpandAssembliesGroups;
            IncludeInsulationCheckEdit.Checked = this.Initial.IncludePartInsulation;
            IncludeNestedCheckEdit.Checked = this.Initial.IncludeNestedElements;
            PrecisionSpinEdit.EditValue = this.Initial.Precision;
            CaseSensitiveConditionsCheckEdit.Checked = this.Initial.IsCaseSensitive;
            ForceDotNotEvaulationCheckEdit.Checked = this.Initial.ForceDotNetEvaluation;
            EnablePowerShellCheckEdit.Checked = this.Initial.PowerShellEnabled;
            IconLoader.Populate<SelectionFilter, PowerShellTestRule>(this.Initial, this.PowerShellFields);

            // The tree is refreshed before RefreshRuleStates so rule nodes are populated against
            // the loaded operations.
            this.RulesTreeList.RefreshDataSource();
            RefreshRuleStates();
        }

        private void RulesTreeListMouseUp(object sender, MouseEventArgs e)
        {
            var treeList = sender as TreeList;

            if (treeList != null)
            {
                if (e.Button == MouseButtons.Right)
                {
                    // The screen cursor position is converted to tree coordinates because
                    // CalcHitInfo works in client coordinates.
                    var pt = treeList.PointToClient(System.Windows.Forms.Cursor.Position);
                    var info = treeList.CalcHitInfo(pt);

                    // Clicks on empty space show no menu.
                    if (info.Node != null)
                    {
                        TreeListNode node = info.Node;

                        SelectionFilterOperation operation = this.SelectionFilterViewModel.SelectionNode(node);

                        // Focusing the node first lets the popup commands act on the clicked
                        // operation.
                        treeList.FocusedNode = node;

                        // Add items appear only for operations that can have children.
                        this.RulesTreeListPopupAddAndButton.Visibility = GetBarItemVisibility(operation.CanHaveChildren);
                        this.RulesTreeListPopupAddOrButton.Visibility = GetBarItemVisibility(operation.CanHaveChildren);
                        this.RulesTreeListPopupAddButton.Visibility = GetBarItemVisibility(operation.CanHaveChildren);
                        // Each convert item shows only when the operation already has the matching
                        // type, And or Or.
                        this.RulesTreeListPopupConvertAndButton.Visibility = GetBarItemVisibility(operation.OperationType == SelectionFilterOperationType.And);
                        this.RulesTreeListPopupConvertOrButton.Visibility = GetBarItemVisibility(operation.OperationType == SelectionFilterOperationType.Or);
                        // Delete and duplicate are hidden for the root, which has no parent.
                        this.RulesTreeListPopupDeleteButton.Visibility = GetBarItemVisibility(operation.Parent != null ? true : false);
                        this.RulesTreeListPopupDuplicateButton.Visibility = GetBarItemVisibility(operation.Parent != null ? true : false);

                        this.RulesTreeListPopupMenu.ShowPopup(System.Windows.Forms.Cursor.Position);
                    }
                }
            }
        }

        private void RulesTreeListAfterDropNode(object sender, AfterDropNodeEventArgs e)
        {
            // A drop can move rules under another operation, so leaf states are rebuilt.
            this.RefreshRuleStates();
        }

        private void RefreshRuleStates()
        {
            // Only operations with null Children are refreshed; ToArray snapshots them, so
            // PopulateRuleNodes running on each one does not enumerate OperationList while it
            // runs.
            this.OperationList.Where(_ => _.Children == null).ToArray().ForEach(PopulateRuleNodes);
        }
    }
}
