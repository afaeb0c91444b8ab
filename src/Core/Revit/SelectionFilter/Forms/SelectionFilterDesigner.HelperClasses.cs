/*
 * Nested helper classes of the selection filter designer, each holding a little captured state so
 * that one of its methods can be handed out as a predicate or callback. They check whether the
 * designer's current filter is valid, build checked category tree items, match and clear
 * operations, number rule rows and set the check state of tree nodes. Callers must fill in the
 * public fields before they use a method, since the methods read those fields and don't check
 * them.
 */
using Autodesk.Revit.DB;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Data;
using System.Linq;

namespace alleBex.Core.Revit.SelectionFilter.Forms
{
    internal partial class SelectionFilterDesigner : ValidatedForm
    {
        #region Nested Types

        private sealed partial class DesignerClosure
        {
            internal bool IsValid()
            {
                // When empty filters are not allowed, the filter is valid only if some rule of the
                // current filter has one of the designer's valid operands.
                if (!allowEmpty)
                {
                    // OperationPredicate is created on the first call and then reused, so later
                    // validity checks don't allocate a new delegate.
                    return CollectionHelper.Any<SelectionFilterOperation>(HollowSentinel.Invoke(SingletonHolder093.Invoke(Designer.CurrentFilter)), OperationPredicate ?? (OperationPredicate = MatchesSelectedOperation));
                }

                return ConstantTable.GetInt32(71636) != 0;
            }

            internal bool MatchesSelectedOperation(SelectionFilterOperation operation)
            {
                return (InstanceHolder775.Invoke(Designer.ValidOperands, StaticHolder0044.Invoke(operation)) ? 1 : 0) == ConstantTable.GetInt32(71640);
            }

            internal bool AllowsEmpty()
            {
                return (allowEmpty ? 1 : 0) == ConstantTable.GetInt32(71644);
            }
        }

        internal sealed class CategoryTreeBuilder
        {
            /// <summary>
            /// Counter shared by every node this builder creates; it is used as the last id handed
            /// out.
            /// </summary>
            public int categoryTreeId;
            /// <summary>
            /// Categories that count as already selected; must be set before CreateCategoryNode,
            /// because Any fails on a null array.
            /// </summary>
            public Category[] categories;

            internal CategoryItem CreateCategoryNode(Category category)
            {
                CategoryMatchContext context = new CategoryMatchContext();
                context.category = category;
                CategoryItem nemoCategory = new CategoryItem(context.category);
                // Pre-increment means ids start one above the counter's value: from 0, the first
                // node gets 1 and the second gets 2. Reuse one builder so the ids stay unique.
                nemoCategory.Id = ++categoryTreeId;
                // The node starts checked when any selected category has the same integer id.
                nemoCategory.IsChecked = categories.Any(context.MatchesCategoryId);
                return nemoCategory;
            }
        }

        internal sealed class CategoryMatchContext
        {
            public Category category;

            internal bool MatchesCategoryId(Category c)
            {
                // Compares integer ids rather than references, so two different Category objects
                // for the same category still match.
                return c.Id.IntegerValue == category.Id.IntegerValue;
            }
        }

        internal sealed class OperationEditRequest
        {
            public SelectionFilterDesigner designer;
            public SelectionFilterOperation selected;

            internal void Apply()
            {
                // Both designer and selected must be set first; the work is done by the designer's
                // ClearChildOperations.
                designer.ClearChildOperations(selected);
            }
        }

        internal sealed class OperationClearRequest
        {
            public SelectionFilterOperation op;
            public Func<SelectionFilterOperation, bool> predicate;

            internal bool MatchesOperation(SelectionFilterOperation operation)
            {
                return SingletonHolder0374.Invoke(operation) == InstanceHolder669.Invoke(op);
            }
        }

        internal sealed class ApplyContext
        {
            public int id;
            public SelectionFilterDesigner designer;

            internal OperationTriple<SelectionFilterOperation, int, int, int> CreateRuleRow(SelectionFilterOperation operation)
            {
                SelectionFilterOperation current = operation;
                int operationId = InstanceHolder669.Invoke(operation);
                // Moves the running id forward by a fixed table step and stores it back, so each
                // call gets the next row id in sequence from the starting id.
                int rowId = id + ConstantTable.GetInt32(71652);
                id = rowId;
                return new OperationTriple<SelectionFilterOperation, int, int, int>(current, operationId, rowId, SingletonHolder0374.Invoke(operation));
            }

            internal void RefreshRulesTreeList()
            {
                InstanceHolder564.Invoke(designer.RulesTreeList);
            }
        }

        internal sealed class ItemHolder
        {
            public OperationTriple<SelectionFilterOperation, int, int, int> item;

            internal bool MatchesRuleItem(OperationTriple<SelectionFilterOperation, int, int, int> other)
            {
                return SingletonHolder653.Invoke(other) == IconSet.Invoke(item);
            }
        }

        internal sealed class CheckAllState
        {
            public bool check;

            internal void SetNodeChecked(TreeListNode node)
            {
                // Applies the same captured flag to every node it is called on, which makes it
                // usable as a per-node callback for check-all or uncheck-all.
                NodeCheckSetter.Invoke(node, check);
            }
        }

        #endregion Nested Types
    }
}
