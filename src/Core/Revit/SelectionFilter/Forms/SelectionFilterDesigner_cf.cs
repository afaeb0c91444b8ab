/*
 * Part of a form class that drives the rules tree list of a selection filter designer. It flattens
 * the operation tree, fills the parameter combo box from the checked categories, and answers the
 * tree list's display, editor and validation events. Each event handler maps the node to a
 * SelectionFilterOperation, then calls GetOperationEditState to learn whether the column is the
 * input-type or value column and whether the operator is negated. It then picks a display value,
 * an editor or a cancel result from those two answers. Button handlers walk the operation tree
 * through SelectionFilterViewModel.RecursiveEnabled, or remove the selected operation with all of
 * its descendants.
 */
using DevExpress.XtraTreeList;
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors.Controls;
using Talnelia.Autodesk.Revit.PublicDefinitions;
using DevExpress.XtraTreeList.Columns;
using System.ComponentModel;

namespace alleBex.Core.Revit.SelectionFilter.Forms
{
    /// <summary>
    /// Custom group control window class with tree-list
    /// </summary>
    internal partial class SelectionFilterDesigner : ValidatedForm
    {
        /// <summary> Gets all <see cref="SelectionFilterOperation"/>s below <paramref name="start"/> or only visible ones based on <paramref name="visibleOnly"/> argument </summary>
        IEnumerable<SelectionFilterOperation> GetFlattenedOperations(SelectionFilterOperation start, bool visibleOnly)
        {
            // When all descendants are wanted, Skip(1) drops the first element Traverse yields, so
            // start itself is left out.
            if (visibleOnly == false)
            { return QueryHelpers.Traverse(start, c => c.Children).Skip(1); }

            // Otherwise the filtering is left to RecursiveVisible, whose second argument is a flag
            // read from ConstantProvider, like the other flags in this class.
            return SelectionFilterViewModel.RecursiveVisible(start, ConstantProvider.GetInt32(9908) != 0);
        }

        void LoadParameterItems()
        {
            // The parameter list is rebuilt only while CategoriesChanged is true, and the flag is
            // reassigned from ConstantProvider before the rebuild starts.
            if (CategoriesChanged == true)
            {
                CategoriesChanged = ConstantProvider.GetInt32(9912) != 0;
                IFilterList<CategoryItem> categories = CategoryList;

                // Only checked categories count, so with none checked an empty array goes to
                // FilterableParameters.
                Autodesk.Revit.DB.BuiltInCategory[] built = categories.Where(z => z.Checked).Select(z => z.Value).ToArray();

                // The items are cleared before AddRange, so parameters from an earlier category
                // set do not remain.
                this.RulesParameterComboBoxEdit.Items.Clear();
                ComboBoxItemCollection list = this.RulesParameterComboBoxEdit.Items;
                object[] objs = RevitExtensions.FilterableParameters(ActiveUiDocument.Document, built, (ParameterScope)ConstantProvider.GetInt32(9916), ConstantProvider.GetInt32(9920) != 0).ToArray();
                list.AddRange(objs);
            }
        }

        /// <summary>
        /// isNegated depends only on the node's operator, while isValueColumn is true only for the
        /// input-type and value columns.
        /// </summary>
        void GetOperationEditState(SelectionFilterOperation node, TreeListColumn column, out bool isValueColumn, out bool isNegated)
        {
            isNegated = SelectionFilterStrings.IsNegatedOperator(node.Operator);
            
            TreeListColumn name = column;

            TreeListColumn[] compares = new[] { RulesInputTypeColumn, RulesValueColumn };

            isValueColumn = compares.Contains(name);
        }
        void OnRulesGetNodeDisplayValue(object sender, GetNodeDisplayValueEventArgs e)
        {
            SelectionFilterOperation node = SelectionFilterViewModel.SelectionNode(e.Node);
            if (node == null) { return; }

            GetOperationEditState(node, e.Column, out bool isValueColumn, out bool isNegated);

            // Input-type and value cells of a non-negated operation show blank text.
            if (isValueColumn == true && isNegated == false)
            {
                e.Value = string.Empty;
            }

            TreeListColumn col = e.Column;
            TreeListColumn[] rest = new[] { RulesInputTypeColumn, RulesOperatorColumn };
            // Group nodes also get blank input-type and operator cells, so the input-type cell can
            // be cleared by both checks.
            if (rest.Contains(col) == true)
            {
                if (node.IsGroup)
                {
                    e.Value = string.Empty;
                }
            }

            if (e.Column == RulesAndOrColumn)
            {
                SelectionFilterOperationType type = node.OperationType;

                // Only And and Or nodes get a localized label in the and/or column, so a Condition
                // node shows an empty string.
                e.Value = new[] { SelectionFilterOperationType.And, SelectionFilterOperationType.Or }.Contains(type) ? alleBexStrings.Settings_SelectionFilter_Operation(type) : string.Empty;
            }
        }

        private void OnRulesValidatingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The operation checked is the view model's NewSelectionFilterCategory, while the
            // column checked is the tree list's focused column.
            SelectionFilterOperation node = SelectionFilterViewModel.NewSelectionFilterCategory;

            GetOperationEditState(node, RulesTreeList.FocusedColumn, out bool isValueColumn, out bool isNegated);

            bool cancel;
            if (node.IsGroup == false)
            {
                // For a non-group node, the negation state decides the result only in the
                // input-type and value columns, and other columns take a fixed flag.
                cancel = (isValueColumn == true) ? isNegated == (ConstantProvider.GetInt32(9968) != 0) : ConstantProvider.GetInt32(9972) != 0;
            }
            else
            {
                cancel = ConstantProvider.GetInt32(9976) != 0;
            }

            // OR-ing keeps a cancel that an earlier handler has already set.
            e.Cancel = (e.Cancel | cancel);
        }
        void OnRulesGetCustomNodeCellEdit(object sender, DevExpress.XtraTreeList.GetCustomNodeCellEditEventArgs e)
        {
            SelectionFilterOperation node = SelectionFilterViewModel.SelectionNode(e.Node);
            if (node == null) { return; }

            GetOperationEditState(node, e.Column, out bool isValueColumn, out bool isNegated);

            if (node.IsCondition == true)
            {
                // In value columns, a condition whose negation state matches the flag gets the
                // text editor; otherwise the value column gets the parameter combo box only when
                // the input type is Parameter.
                if ((isNegated == (ConstantProvider.GetInt32(9980) != 0)) & isValueColumn)
                {
                    e.RepositoryItem = repositoryItemTextEdit1;
                }
                else if (e.Column == RulesValueColumn)
                {
                    e.RepositoryItem = (node.InputType != SelectionFilterOperand.Parameter) ? repositoryItemTextEdit1 : RulesParameterComboBoxEdit;
                }
            }
            else
            {
                e.RepositoryItem = repositoryItemTextEdit1;
            }

            // This runs on every path, so a condition cell that matched neither branch keeps the
            // editor the grid supplied, and its ReadOnly is still set here.
            e.RepositoryItem.ReadOnly = (isNegated == (ConstantProvider.GetInt32(9984) != 0)) & isValueColumn;
        }

        private void OnAddOperationClick(object sender, EventArgs e)
        {
            // Starts at the root and passes AddAndOperation with a predicate that matches And
            // operations.
            SelectionFilterViewModel.RecursiveEnabled(SelectionFilterViewModel.RootSelectionFilterCategory, AddAndOperation, ConstantProvider.GetInt32(9988) != 0, ConstantProvider.GetInt32(9992) != 0, z => (z.OperationType == SelectionFilterOperationType.And));
        }

        private void OnAddGroupClick(object sender, EventArgs e)
        {
            // Same pattern as above, with AddOrOperation and a predicate for Or operations.
            SelectionFilterViewModel.RecursiveEnabled(SelectionFilterViewModel.RootSelectionFilterCategory, AddOrOperation, ConstantProvider.GetInt32(9996) != 0, ConstantProvider.GetInt32(10000) != 0, z => (z.OperationType == SelectionFilterOperationType.Or));
        }

        private void OnAddRuleClick(object sender, EventArgs e)
        {
            // Same pattern, with AddNotOperation and a predicate for Condition operations.
            SelectionFilterViewModel.RecursiveEnabled(SelectionFilterViewModel.RootSelectionFilterCategory, AddNotOperation, ConstantProvider.GetInt32(10004) != 0, ConstantProvider.GetInt32(10008) != 0, z => (z.OperationType == SelectionFilterOperationType.Condition));
        }

        private void OnRemoveOperationClick(object sender, EventArgs e)
        {
            SelectionFilterOperation root = SelectionFilterViewModel.NewSelectionFilterCategory;
            // Only a group operation is retyped; with a null predicate, the lambda sets And on
            // whatever RecursiveEnabled visits.
            if ((root.IsGroup == true))
            {
                SelectionFilterViewModel.RecursiveEnabled(root, z => z.OperationType = SelectionFilterOperationType.And, ConstantProvider.GetInt32(10012) != 0, ConstantProvider.GetInt32(10016) != 0, null);
            }
        }

        private void OnClearOperationsClick(object sender, EventArgs e)
        {
            SelectionFilterOperation root = SelectionFilterViewModel.NewSelectionFilterCategory;
            if ((root.IsGroup == true))
            {
                // Same as the remove handler, but it sets Or instead of And.
                SelectionFilterViewModel.RecursiveEnabled(root, z => z.OperationType = SelectionFilterOperationType.Or, ConstantProvider.GetInt32(10020) != 0, ConstantProvider.GetInt32(10024) != 0, null);
            }
        }

        private void OnEditOperationClick(object sender, EventArgs e)
        {
            SelectionFilterOperation selected = SelectionFilterViewModel.NewSelectionFilterCategory;
            // Nothing happens when there is no selection or when the selection sits at the level
            // given by ConstantProvider.
            if (selected == null || selected.Level == ConstantProvider.GetInt32(10028))
            {
                return;
            }
            SelectionFilterViewModel.Dispatch(() => ClearChildOperations(selected));
        }

        void ClearChildOperations(SelectionFilterOperation operation)
        {
            // The Where query is turned into an array before any removal, so removing items does
            // not change the sequence being looped over.
            SelectionFilterOperation[] children = SelectionFilterViewModel.Where(z => z.Parent == operation).ToArray();
            for (int i = 0; i < children.Length; i++)
            {
                // Depth-first: all descendants are removed before the operation itself.
                ClearChildOperations(children[i]);
            }
            // The type is set to None before the operation is removed from the view model.
            operation.OperationType = SelectionFilterOperationType.None;
            SelectionFilterViewModel.Remove(operation);
        }
    }
}
