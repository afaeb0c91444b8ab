using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Autodesk.Revit.DB;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using alleBex.Core.Revit.UI;
using alleBex.Core.Revit.Utilities;

namespace alleBex.Core.Revit.SelectionFilter.Forms
{
    internal partial class SelectionFilterDesigner
    {
        private readonly DesignerClosure closure;

        /// <summary>
        /// Edits a copy of the filter (a new one when null). The help link falls back to
        /// DefaultHelpLink; an embedded filter keeps EmbeddedNameSuffix on its name; allowEmpty
        /// lets the filter be saved without conditions; categoryAllowed limits the listed
        /// categories.
        /// </summary>
        public SelectionFilterDesigner(SelectionFilter filter, string helpLink, bool isEmbeddedFilter, bool allowEmpty, Predicate<Category> categoryAllowed)
        {
            InitializeComponent();
            IsEmbeddedFilter = isEmbeddedFilter;
            CategoryAllowed = categoryAllowed;
            HelpLink = helpLink ?? DefaultHelpLink;
            OperationList = new FilterList<SelectionFilterOperation>();
            CategoryList = new FilterList<CategoryItem>();
            SelectionFilterViewModel = new SelectionFilterViewModel(OperationList, RulesTreeList);
            RulesTreeList.DataSource = OperationList;
            CategoryTreeList.DataSource = CategoryList;
            closure = new DesignerClosure { Designer = this, allowEmpty = allowEmpty };
            // Every operand counts, so a filter that may not be empty needs at least one rule.
            ValidOperands = new HashSet<SelectionFilterOperand>((SelectionFilterOperand[])Enum.GetValues(typeof(SelectionFilterOperand)));
            EditFilter = filter ?? new SelectionFilter();
            PowerShellFields = new PowerShellTestRule();
            FormClosing += HandleFormClosing;
            LoadFilter(EditFilter);
        }

        internal string HelpLink { get; }

        /// <summary>
        /// The filter as it was loaded; CanCopyFilter compares the edited filter with it.
        /// </summary>
        private SelectionFilter Initial { get; set; }

        /// <summary>
        /// The rule tree's operations and the tree list that shows them.
        /// </summary>
        private SelectionFilterViewModel SelectionFilterViewModel { get; }

        /// <summary>
        /// Set when the checked categories change, so the parameter list is rebuilt once.
        /// </summary>
        private bool CategoriesChanged { get; set; } = true;

        private static string EmbeddedNameSuffix => nameof(EmbeddedNameSuffix);

        /// <summary>
        /// A subgroup needs a group.
        /// </summary>
        private bool AreGroupAndSubGroupValid()
        {
            return StringExtensions.IsNullOrEmpty(SubGroupTextEdit.Text) || !StringExtensions.IsNullOrEmpty(GroupTextEdit.Text);
        }

        private sealed partial class DesignerClosure
        {
            public SelectionFilterDesigner Designer;
            public bool allowEmpty;
            public Func<SelectionFilterOperation, bool> OperationPredicate;
        }
    }

    /// <summary>
    /// A list that a tree list binds to, with the next free node id.
    /// </summary>
    internal interface IFilterList<T> : IList<T>
    {
        int TreeId { get; }

        void Push(T item);

        void AddRange(IEnumerable<T> items);
    }

    internal sealed class FilterList<T> : BindingList<T>, IFilterList<T>
    {
        public int TreeId => Count;

        public void Push(T item)
        {
            Add(item);
        }

        public void AddRange(IEnumerable<T> items)
        {
            foreach (T item in items.ToArray())
            {
                Add(item);
            }
        }
    }

    /// <summary>
    /// A category row of the designer's category tree.
    /// </summary>
    internal sealed class CategoryItem : TreeListNodeBase
    {
        public CategoryItem(Category category)
        {
            Category = category;
        }

        public Category Category { get; }

        public string Name => Category.Name;

        public BuiltInCategory Value => Category.GetBuiltInCategory();

        public bool IsChecked { get; set; }

        public bool Checked
        {
            get => IsChecked;
            set => IsChecked = value;
        }
    }

    /// <summary>
    /// The designer's rule operations and the tree list bound to them.
    /// </summary>
    internal sealed class SelectionFilterViewModel : IEnumerable<SelectionFilterOperation>
    {
        private readonly IFilterList<SelectionFilterOperation> operations;
        private readonly TreeList treeList;

        internal SelectionFilterViewModel(IFilterList<SelectionFilterOperation> operations, TreeList treeList)
        {
            this.operations = operations;
            this.treeList = treeList;
        }

        /// <summary>
        /// The operation shown by the node; null for no node.
        /// </summary>
        internal SelectionFilterOperation SelectionNode(TreeListNode node)
        {
            return node == null ? null : treeList.GetRow(node.Id) as SelectionFilterOperation;
        }

        internal TreeListNode FocusedNode => treeList.FocusedNode;

        /// <summary>
        /// The focused operation.
        /// </summary>
        internal SelectionFilterOperation NewSelectionFilterCategory => SelectionNode(treeList.FocusedNode);

        internal SelectionFilterOperation CurrentOperation
        {
            get => NewSelectionFilterCategory;
            set => treeList.FocusedNode = treeList.GetNodeList().FirstOrDefault(node => SelectionNode(node) == value);
        }

        /// <summary>
        /// The operation at the top of the tree.
        /// </summary>
        internal SelectionFilterOperation RootSelectionFilterCategory => operations.FirstOrDefault(operation => operation.Parent == null);

        /// <summary>
        /// The next free operation id.
        /// </summary>
        internal int DesignID => operations.Select(operation => operation.Id).DefaultIfEmpty(0).Max();

        /// <summary>
        /// The operations below start whose nodes are visible (every one when visibleOnly is off).
        /// </summary>
        internal IEnumerable<SelectionFilterOperation> RecursiveVisible(SelectionFilterOperation start, bool visibleOnly)
        {
            return operations.Where(operation => operation.Parent == start)
                .SelectMany(operation => operation.ToEnumerable().Concat(RecursiveVisible(operation, visibleOnly)))
                .Where(operation => !visibleOnly || treeList.GetNodeList().Any(node => SelectionNode(node) == operation && node.Visible));
        }

        /// <summary>
        /// The operations directly below the operation, groups included when asked.
        /// </summary>
        internal IEnumerable<SelectionFilterOperation> SelectionFilterOperations(SelectionFilterOperation operation, bool includeGroups)
        {
            return operations.Where(child => child.Parent == operation && (includeGroups || !child.IsGroup));
        }

        /// <summary>
        /// Runs the action on start (when includeStart) and on each operation below it (when
        /// recursive) that the predicate accepts; a null predicate accepts all.
        /// </summary>
        internal void RecursiveEnabled(SelectionFilterOperation start, Action<SelectionFilterOperation> action, bool includeStart, bool recursive, Func<SelectionFilterOperation, bool> predicate)
        {
            if (start == null)
            {
                return;
            }
            IEnumerable<SelectionFilterOperation> targets = recursive ? RecursiveVisible(start, false) : SelectionFilterOperations(start, true);
            if (includeStart)
            {
                targets = start.ToEnumerable().Concat(targets);
            }
            targets.Where(predicate ?? (_ => true)).ToArray().ForEach(action);
        }

        internal object BuildNode(SelectionFilterOperation operation)
        {
            return operation;
        }

        /// <summary>
        /// Adds the operation with a new id, under its parent.
        /// </summary>
        internal void AddRulesNode(SelectionFilterOperation operation)
        {
            AssignFormDesignID(operation);
            treeList.RefreshDataSource();
        }

        internal void AssignFormDesignID(SelectionFilterOperation operation)
        {
            operation.Id = DesignID + 1;
            operation.ParentId = operation.Parent?.Id ?? 0;
            operations.Add(operation);
        }

        internal void ResetOperations(Action refresh)
        {
            refresh();
        }

        internal void Dispatch(Action action)
        {
            action();
        }

        internal bool Remove(SelectionFilterOperation operation)
        {
            return operations.Remove(operation);
        }

        public IEnumerator<SelectionFilterOperation> GetEnumerator() => operations.GetEnumerator();

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

namespace alleBex.Core.Revit.SelectionFilter.Forms
{
    internal partial class SelectionFilterDesigner
    {
        /// <summary>
        /// Gives each operation of the tree its parent and a new id, the parent's id before its
        /// children's, so the tree list can bind them by Id and ParentId.
        /// </summary>
        private static void LinkOperations(SelectionFilterOperation root)
        {
            var id = 0;
            root.Parent = null;
            QueryHelpers.Traverse(root, operation => operation.Children).ForEach(operation =>
            {
                operation.Id = ++id;
                operation.ParentId = operation.Parent?.Id ?? 0;
                operation.Children.ForEach(child => child.Parent = operation);
            });
        }
    }

    /// <summary>
    /// The designer's prompts; each returns its own name.
    /// </summary>
    internal static class Clipboards
    {
        internal static string ImportChoicePrompt() => nameof(ImportChoicePrompt);

        internal static string CategoryCopyHeavy() => nameof(CategoryCopyHeavy);

        internal static string CopySuffix() => nameof(CopySuffix);

        internal static string PowerShell() => nameof(PowerShell);

        internal static string PowerShellScriptTemplate() => nameof(PowerShellScriptTemplate);
    }

    internal static class ProductKeys
    {
        internal static string CitpServer => nameof(CitpServer);
    }

    /// <summary>
    /// Lets the user pick one of the Selection Filter pane's filters; null when none is picked.
    /// </summary>
    internal static class SelectSelectionFilter
    {
        internal static SelectionFilter From(System.Windows.Forms.IWin32Window owner)
        {
            SelectionFilter[] filters = DockablePaneRegistry.GetPaneControl<SelectionFilterDockPane>()?.Filters ?? Array.Empty<SelectionFilter>();
            return filters
                .ToDictionary(filter => filter, filter => string.Format("{0} > {1}", filter.Group, filter.Name))
                .ShowChoiceByKey(owner, null, null, ProductKeys.CitpServer, Clipboards.ImportChoicePrompt(), null, null);
        }
    }
}
