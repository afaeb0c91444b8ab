// Stand-in of DevExpress WinForms (tree list over a WinForms TreeView) for building and running alleBex without DevExpress.

using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public enum DefaultNodeCheckBoxStyle
    {
        Default,
        Check,
        Radio
    }

    public enum ShowFilterPanelMode
    {
        Default,
        Always,
        Never
    }

    public enum ShowButtonModeEnum
    {
        Default,
        ShowAlways,
        ShowForFocusedRow,
        ShowForFocusedCell,
        ShowOnlyInEditor
    }

    public enum HitInfoType
    {
        None,
        Empty,
        Cell,
        Button,
        Column,
        RowIndicator
    }

    public class TreeListOptionsView
    {
        public DefaultNodeCheckBoxStyle CheckBoxStyle { get; set; }

        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }

        public bool ShowIndicator { get; set; } = true;

        public bool ShowRoot { get; set; } = true;

        public bool KeepFilterNodesVisible { get; set; }
    }

    public class TreeListOptionsBehavior
    {
        public DefaultBoolean AllowPixelScrolling { get; set; }

        public bool Editable { get; set; } = true;

        public bool ReadOnly { get; set; }
    }

    public class TreeListOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;

        public bool EnableFooterMenu { get; set; } = true;
    }

    public class TreeListOptionsSelection
    {
        public int CheckBoxSelectorColumnWidth { get; set; }

        public bool EnableAppearanceFocusedRow { get; set; } = true;

        public bool MultiSelect { get; set; }
    }

    public class TreeListAppearanceCollection : AppearanceObject
    {
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();

        public AppearanceObject Row { get; } = new AppearanceObject();
    }

    public class GetNodeDisplayValueEventArgs : EventArgs
    {
        public GetNodeDisplayValueEventArgs(TreeListNode node, TreeListColumn column, object value)
        {
            Node = node;
            Column = column;
            Value = value;
        }

        public TreeListNode Node { get; }

        public TreeListColumn Column { get; }

        public object Value { get; set; }
    }

    public delegate void GetNodeDisplayValueEventHandler(object sender, GetNodeDisplayValueEventArgs e);

    public class GetCustomNodeCellEditEventArgs : EventArgs
    {
        public GetCustomNodeCellEditEventArgs(TreeListNode node, TreeListColumn column, RepositoryItem repositoryItem)
        {
            Node = node;
            Column = column;
            RepositoryItem = repositoryItem;
        }

        public TreeListNode Node { get; }

        public TreeListColumn Column { get; }

        public RepositoryItem RepositoryItem { get; set; }
    }

    public delegate void GetCustomNodeCellEditEventHandler(object sender, GetCustomNodeCellEditEventArgs e);

    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeListNode node)
        {
            Node = node;
        }

        public TreeListNode Node { get; }
    }

    public delegate void NodeEventHandler(object sender, NodeEventArgs e);

    public class AfterDropNodeEventArgs : NodeEventArgs
    {
        public AfterDropNodeEventArgs(TreeListNode node)
            : base(node)
        {
        }
    }

    public delegate void AfterDropNodeEventHandler(object sender, AfterDropNodeEventArgs e);

    /// <summary>
    /// What is at a point of a tree list.
    /// </summary>
    public class TreeListHitInfo
    {
        public TreeListNode Node { get; set; }

        public TreeListColumn Column { get; set; }

        public HitInfoType HitInfoType { get; set; }

        public bool InRow => Node != null;

        public bool InRowCell => Node != null && HitInfoType == HitInfoType.Cell;
    }

    /// <summary>
    /// A tree of nodes over a WinForms TreeView. A node's text is the display values of the
    /// visible columns; its values come from a data row (KeyFieldName/ParentFieldName) or from
    /// AppendNode. A node's Id is the index of its row in the data source, or the order in which
    /// it was appended.
    /// </summary>
    public class TreeList : TreeView, ISupportInitialize
    {
        private object dataSource;

        private IList rows;

        private int nextId;

        private TreeListNode focusedNode;

        private bool syncing;

        private int initCount;

        public TreeList()
        {
            Nodes = new TreeListNodes(this, null);
            Columns = new TreeListColumnCollection(this);
            HideSelection = false;
            FullRowSelect = true;
        }

        public event GetNodeDisplayValueEventHandler GetNodeDisplayValue;

        public event GetCustomNodeCellEditEventHandler CustomNodeCellEdit;

        public event AfterDropNodeEventHandler AfterDropNode;

        public new TreeListNodes Nodes { get; }

        public TreeListColumnCollection Columns { get; }

        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();

        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();

        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();

        public TreeListOptionsMenu OptionsMenu { get; } = new TreeListOptionsMenu();

        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();

        public TreeListAppearanceCollection Appearance { get; } = new TreeListAppearanceCollection();

        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        public ShowButtonModeEnum ShowButtonMode { get; set; }

        public TreeListColumn FocusedColumn { get; set; }

        public string KeyFieldName { get; set; } = string.Empty;

        public string ParentFieldName { get; set; } = string.Empty;

        /// <summary>The row field that a node's check box shows and sets.</summary>
        public string CheckBoxFieldName { get; set; } = "Checked";

        public ToolTipController ToolTipController { get; set; }

        /// <summary>
        /// The rows; a list that tells of its changes (IBindingList) rebuilds the nodes on each.
        /// </summary>
        public object DataSource
        {
            get => dataSource;
            set
            {
                if (dataSource is IBindingList previous)
                {
                    previous.ListChanged -= OnDataSourceListChanged;
                }
                dataSource = value;
                if (dataSource is IBindingList list)
                {
                    list.ListChanged += OnDataSourceListChanged;
                }
                RefreshDataSource();
            }
        }

        private void OnDataSourceListChanged(object sender, ListChangedEventArgs e)
        {
            RefreshDataSource();
        }

        public TreeListNode FocusedNode
        {
            get => focusedNode;
            set
            {
                if (focusedNode == value)
                {
                    return;
                }
                focusedNode = value;
                syncing = true;
                SelectedNode = value?.TreeNode;
                syncing = false;
            }
        }

        public void BeginInit()
        {
            initCount++;
        }

        public void EndInit()
        {
            if (initCount > 0)
            {
                initCount--;
            }
            // Only the Check style shows boxes here, so Radio shows no marks at all, unlike
            // DevExpress, which draws radio buttons.
            CheckBoxes = OptionsView.CheckBoxStyle == DefaultNodeCheckBoxStyle.Check;
            ShowRootLines = OptionsView.ShowRoot;
            RefreshDataSource();
        }

        /// <summary>
        /// Builds the nodes again from the data source's rows.
        /// </summary>
        public void RefreshDataSource()
        {
            if (initCount > 0)
            {
                return;
            }
            rows = ListSourceHelper.GetList(dataSource, null);
            if (rows == null)
            {
                RefreshNodes();
                return;
            }
            ClearNodes();
            Dictionary<object, TreeListNode> byKey = new Dictionary<object, TreeListNode>();
            List<(TreeListNode Node, object Parent)> pending = new List<(TreeListNode, object)>();
            for (int i = 0; i < rows.Count; i++)
            {
                object row = rows[i];
                TreeListNode node = new TreeListNode(this, i) { Tag = row };
                if (ListSourceHelper.GetValue(row, CheckBoxFieldName) is bool isChecked)
                {
                    node.SetCheckedFromTree(isChecked);
                }
                object key = string.IsNullOrEmpty(KeyFieldName) ? null : ListSourceHelper.GetValue(row, KeyFieldName);
                if (key != null && !byKey.ContainsKey(key))
                {
                    byKey.Add(key, node);
                }
                pending.Add((node, string.IsNullOrEmpty(ParentFieldName) ? null : ListSourceHelper.GetValue(row, ParentFieldName)));
            }
            foreach ((TreeListNode node, object parent) in pending)
            {
                if (parent != null && byKey.TryGetValue(parent, out TreeListNode parentNode) && parentNode != node)
                {
                    parentNode.Nodes.Add(node);
                }
                else
                {
                    Nodes.Add(node);
                }
            }
            nextId = rows.Count;
            ExpandAll();
        }

        /// <summary>
        /// Adds a node with the given values (an object[] of the columns' values, or a row object)
        /// under the node of parentNodeId, or at the root when there is none.
        /// </summary>
        public TreeListNode AppendNode(object nodeData, int parentNodeId)
        {
            return AppendNode(nodeData, FindNodeByID(parentNodeId));
        }

        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode)
        {
            TreeListNode node = new TreeListNode(this, nextId++);
            if (nodeData is object[] values)
            {
                for (int i = 0; i < values.Length && i < Columns.Count; i++)
                {
                    node.SetValue(Columns[i], values[i]);
                }
            }
            else
            {
                node.Tag = nodeData;
            }
            if (parentNode != null)
            {
                parentNode.Nodes.Add(node);
                parentNode.TreeNode.Expand();
            }
            else
            {
                Nodes.Add(node);
            }
            return node;
        }

        internal TreeListNode FindNodeByID(int id)
        {
            return GetNodeList().FirstOrDefault(node => node.Id == id);
        }

        internal void ClearNodes()
        {
            Nodes.Clear();
            nextId = 0;
        }

        /// <summary>
        /// Every node, parents before their children.
        /// </summary>
        public List<TreeListNode> GetNodeList()
        {
            List<TreeListNode> list = new List<TreeListNode>();
            void Add(TreeListNodes nodes)
            {
                foreach (TreeListNode node in nodes)
                {
                    list.Add(node);
                    Add(node.Nodes);
                }
            }
            Add(Nodes);
            return list;
        }

        /// <summary>
        /// The data row of a node's Id; a node appended with a row object gives that object.
        /// </summary>
        public object GetRow(int nodeId)
        {
            if (rows != null && nodeId >= 0 && nodeId < rows.Count)
            {
                return rows[nodeId];
            }
            return FindNodeByID(nodeId)?.Tag;
        }

        public TreeListHitInfo CalcHitInfo(Point point)
        {
            TreeViewHitTestInfo hit = HitTest(point);
            TreeListHitInfo info = new TreeListHitInfo();
            if (hit.Node?.Tag is TreeListNode node)
            {
                info.Node = node;
                info.HitInfoType = hit.Location == TreeViewHitTestLocations.PlusMinus ? HitInfoType.Button : HitInfoType.Cell;
                // The column is always the first visible column here, while DevExpress gives the
                // column under the point.
                info.Column = VisibleColumns.FirstOrDefault();
            }
            else
            {
                info.HitInfoType = HitInfoType.Empty;
            }
            return info;
        }

        internal IEnumerable<TreeListColumn> VisibleColumns => Columns.Where(column => column.Visible).OrderBy(column => column.VisibleIndex);

        /// <summary>
        /// The value that a node shows in a column: the stored or row value, through GetNodeDisplayValue.
        /// </summary>
        internal object GetDisplayValue(TreeListNode node, TreeListColumn column)
        {
            GetNodeDisplayValueEventArgs args = new GetNodeDisplayValueEventArgs(node, column, node.GetValue(column));
            GetNodeDisplayValue?.Invoke(this, args);
            return args.Value;
        }

        internal string GetNodeText(TreeListNode node)
        {
            List<string> parts = new List<string>();
            foreach (TreeListColumn column in VisibleColumns)
            {
                object value = GetDisplayValue(node, column);
                RepositoryItem item = column.ColumnEdit;
                string text = item != null ? item.GetDisplayText(value) : value?.ToString();
                if (!string.IsNullOrEmpty(text))
                {
                    parts.Add(text);
                }
            }
            if (parts.Count == 0 && node.Tag != null)
            {
                parts.Add(node.Tag.ToString());
            }
            // A node shows all its visible columns as one text joined by two spaces, not in
            // separate cells as DevExpress draws them.
            return string.Join("  ", parts);
        }

        /// <summary>
        /// Redraws the texts and check marks of every node.
        /// </summary>
        internal void RefreshNodes()
        {
            foreach (TreeListNode node in GetNodeList())
            {
                node.UpdateTreeNode();
            }
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            if (!syncing)
            {
                FocusedNode = e.Node?.Tag as TreeListNode;
            }
        }

        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            base.OnAfterCheck(e);
            if (!syncing && e.Node.Tag is TreeListNode node)
            {
                node.SetCheckedFromTree(e.Node.Checked);
            }
        }

        internal void RunSynced(Action action)
        {
            bool was = syncing;
            syncing = true;
            try
            {
                action();
            }
            finally
            {
                syncing = was;
            }
        }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>
    /// A node of a tree list, shown by a TreeNode; it keeps its own values per column.
    /// </summary>
    public class TreeListNode
    {
        private readonly Dictionary<TreeListColumn, object> values = new Dictionary<TreeListColumn, object>();

        private CheckState checkState;

        internal TreeListNode(TreeList treeList, int id)
        {
            TreeList = treeList;
            Id = id;
            Nodes = new TreeListNodes(treeList, this);
            TreeNode = new TreeNode { Tag = this };
        }

        public TreeList TreeList { get; }

        public int Id { get; }

        public TreeListNodes Nodes { get; }

        internal TreeListNode ParentNode { get; set; }

        public object Tag { get; set; }

        internal TreeNode TreeNode { get; }

        public int Level => ParentNode == null ? 0 : ParentNode.Level + 1;

        public bool Expanded
        {
            get => TreeNode.IsExpanded;
            set
            {
                if (value)
                {
                    TreeNode.Expand();
                }
                else
                {
                    TreeNode.Collapse();
                }
            }
        }

        /// <summary>
        /// This is only stored here, and setting it to false does not hide the node as it does in
        /// DevExpress.
        /// </summary>
        public bool Visible { get; set; } = true;

        public bool Checked
        {
            get => checkState == CheckState.Checked;
            set => CheckState = value ? CheckState.Checked : CheckState.Unchecked;
        }

        public CheckState CheckState
        {
            get => checkState;
            set
            {
                checkState = value;
                // The TreeNode has only checked or unchecked, so an Indeterminate state shows as
                // unchecked, while DevExpress draws a third, grayed mark.
                TreeList.RunSynced(() => TreeNode.Checked = value == CheckState.Checked);
                SetRowChecked();
            }
        }

        public object GetValue(TreeListColumn column)
        {
            if (column == null)
            {
                return null;
            }
            if (values.TryGetValue(column, out object value))
            {
                return value;
            }
            object row = TreeList.GetRow(Id) ?? Tag;
            return string.IsNullOrEmpty(column.FieldName) ? null : ListSourceHelper.GetValue(row, column.FieldName);
        }

        public object GetValue(string fieldName)
        {
            return GetValue(TreeList.Columns.ColumnByFieldName(fieldName));
        }

        public string GetDisplayText(TreeListColumn column)
        {
            object value = TreeList.GetDisplayValue(this, column);
            return column.ColumnEdit != null ? column.ColumnEdit.GetDisplayText(value) : value?.ToString() ?? string.Empty;
        }

        /// <summary>
        /// Stores a value: in the node's row when the column has a field of it, else in the node.
        /// </summary>
        public void SetValue(TreeListColumn column, object value)
        {
            object row = TreeList.GetRow(Id) ?? Tag;
            PropertyDescriptor property = string.IsNullOrEmpty(column.FieldName) ? null : ListSourceHelper.GetProperty(row, column.FieldName);
            if (property != null && !property.IsReadOnly)
            {
                property.SetValue(row, value);
            }
            else
            {
                values[column] = value;
            }
            UpdateTreeNode();
        }

        internal void SetCheckedFromTree(bool value)
        {
            checkState = value ? CheckState.Checked : CheckState.Unchecked;
            SetRowChecked();
        }

        /// <summary>Writes the check state to the row's check box field, when it has one that can be set.</summary>
        private void SetRowChecked()
        {
            object row = TreeList.GetRow(Id) ?? Tag;
            PropertyDescriptor property = row == null || string.IsNullOrEmpty(TreeList.CheckBoxFieldName) ? null : ListSourceHelper.GetProperty(row, TreeList.CheckBoxFieldName);
            if (property != null && !property.IsReadOnly && property.PropertyType == typeof(bool) && (bool)property.GetValue(row) != (checkState == CheckState.Checked))
            {
                property.SetValue(row, checkState == CheckState.Checked);
            }
        }

        internal void UpdateTreeNode()
        {
            TreeNode.Text = TreeList.GetNodeText(this);
            TreeList.RunSynced(() => TreeNode.Checked = checkState == CheckState.Checked);
        }

        public override string ToString()
        {
            return TreeNode.Text;
        }
    }

    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        private readonly List<TreeListNode> nodes = new List<TreeListNode>();

        private readonly TreeList treeList;

        private readonly TreeListNode owner;

        internal TreeListNodes(TreeList treeList, TreeListNode owner)
        {
            this.treeList = treeList;
            this.owner = owner;
        }

        public int Count => nodes.Count;

        public TreeListNode this[int index] => nodes[index];

        private TreeNodeCollection TreeNodes => owner == null ? ((TreeView)treeList).Nodes : owner.TreeNode.Nodes;

        internal void Add(TreeListNode node)
        {
            node.ParentNode?.Nodes.Remove(node);
            node.ParentNode = owner;
            nodes.Add(node);
            TreeNodes.Add(node.TreeNode);
            node.UpdateTreeNode();
        }

        public void Remove(TreeListNode node)
        {
            if (nodes.Remove(node))
            {
                node.TreeNode.Remove();
                node.ParentNode = null;
            }
        }

        public void Clear()
        {
            nodes.Clear();
            TreeNodes.Clear();
        }

        public int IndexOf(TreeListNode node)
        {
            return nodes.IndexOf(node);
        }

        public IEnumerator<TreeListNode> GetEnumerator()
        {
            return nodes.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    /// <summary>
    /// A column of a tree list: its field, caption, place and editor.
    /// </summary>
    public class TreeListColumn
    {
        public string Name { get; set; }

        public string FieldName { get; set; } = string.Empty;

        public string Caption { get; set; } = string.Empty;

        public string ToolTip { get; set; } = string.Empty;

        public bool Visible { get; set; }

        public int VisibleIndex { get; set; } = -1;

        public int Width { get; set; } = 50;

        public int MinWidth { get; set; }

        public RepositoryItem ColumnEdit { get; set; }

        public object Tag { get; set; }

        public TreeList TreeList { get; internal set; }

        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();

        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();

        public override string ToString()
        {
            return Caption;
        }
    }

    public class TreeListColumnCollection : ItemCollection<TreeListColumn>
    {
        private readonly TreeList treeList;

        internal TreeListColumnCollection(TreeList treeList)
        {
            this.treeList = treeList;
        }

        public TreeListColumn this[string fieldName] => ColumnByFieldName(fieldName);

        internal TreeListColumn ColumnByFieldName(string fieldName)
        {
            return this.FirstOrDefault(column => column.FieldName == fieldName);
        }


        protected override void InsertItem(int index, TreeListColumn item)
        {
            item.TreeList = treeList;
            base.InsertItem(index, item);
        }
    }
}

namespace DevExpress.XtraTreeList.Model
{
    internal static class NamespaceDoc
    {
    }
}
