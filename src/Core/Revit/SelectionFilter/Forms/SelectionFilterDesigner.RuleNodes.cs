/*
 * Helpers for the selection filter designer form. They pick the category test, match an action
 * against the default action combo, align editor labels and map a flag to bar item visibility.
 * They also load rule tree nodes for an operation and add new operations through the view model.
 * Each new operation is parented to the view model's current operation.
 */
using Autodesk.Revit.DB;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex.Core.Revit.SelectionFilter.Forms
{
    partial class SelectionFilterDesigner : ValidatedForm
    {
        bool IsCategoryAllowed(Category category)
        {
            // A set CategoryAllowed predicate takes precedence; when it is null,
            // DefaultCategoryFilter decides.
            return (CategoryAllowed ?? DefaultCategoryFilter)(category);
        }
        bool IsDefaultActionSelected(KeyValuePair<SelectionFilterAction, string> action)
        {
            // Compares display text, so the combo's EditValue must be non-null or ToString throws.
            return action.Value == DefaultActionComboEdit.EditValue.ToString();
        }
        void LayoutGroupLabel(BaseControl control)
        {
            // All three layout helpers share AlignLabel and differ only in which label control is
            // placed beside the editor.
            ColumnEditorBinder.AlignLabel(control, ToolTips, GroupLabelControl);
        }
        void LayoutSubGroupLabel(BaseControl control)
        {
            ColumnEditorBinder.AlignLabel(control, ToolTips, SubGroupLabelControl);
        }
        void LayoutPrecisionLabel(BaseControl control)
        {
            ColumnEditorBinder.AlignLabel(control, ToolTips, PrecisionLabelControl);
        }
        internal static BarItemVisibility GetBarItemVisibility(bool show)
        {
            return show ? BarItemVisibility.Always : BarItemVisibility.Never;
        }
        void PopulateRuleNodes(SelectionFilterOperation operation)
        {
            var index = 1;
            // OrderBy on a bool puts false before true, so plain entries come before groups, and
            // the stable sort keeps their original order within each kind.
            foreach (var node in SelectionFilterViewModel.SelectionFilterOperations(operation, true)
                .OrderBy(o => o.IsGroup))
            {
                var item = node;
                // The index starts at 1 and grows by one per node, so three operations are
                // appended at 1, 2 and 3.
                RulesTreeList.AppendNode(SelectionFilterViewModel.BuildNode(item), index++);
            }
        }
        void AddAndOperation(SelectionFilterOperation selectionFilterOperation)
        {
            // The new And node takes the focused operation as its parent.
            SelectionFilterViewModel.AddRulesNode(SelectionFilterOperation.Create(SelectionFilterOperationType.And,
                SelectionFilterViewModel.CurrentOperation));
        }
        void AddOrOperation(SelectionFilterOperation selectionFilterOperation)
        {
            SelectionFilterViewModel.AddRulesNode(SelectionFilterOperation.Create(SelectionFilterOperationType.Or,
                SelectionFilterViewModel.CurrentOperation));
        }
        void AddNotOperation(SelectionFilterOperation selectionFilterOperation)
        {
            SelectionFilterViewModel.AddRulesNode(SelectionFilterOperation.Create(SelectionFilterOperationType.Condition,
                SelectionFilterViewModel.CurrentOperation));
        }
    }
}
