// Stand-in of DevExpress WinForms (grid control, column views, grid columns and their events) for building and running alleBex without DevExpress.

using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    public enum ColumnSortMode
    {
        Default,
        Value,
        DisplayText,
        Custom
    }

    public class ViewRepositoryCollection : ItemCollection<BaseView>
    {
    }

    /// <summary>
    /// Shows its DataSource through its MainView in a DataGridView, with the data navigator below.
    /// </summary>
    public class GridControl : Control, ISupportInitialize
    {
        /// <summary>
        /// The handle of no row.
        /// </summary>
        public const int InvalidRowHandle = int.MinValue;

        /// <summary>
        /// The handle of the row where a new row is typed.
        /// </summary>
        public const int NewItemRowHandle = int.MinValue + 1;

        private object dataSource;

        private string dataMember = string.Empty;

        private BaseView mainView;

        private bool useEmbeddedNavigator;

        private ToolTipController toolTipController;

        public GridControl()
        {
            Table = new GridTable { Dock = DockStyle.Fill };
            EmbeddedNavigator = new ControlNavigator { Dock = DockStyle.Bottom, Visible = false };
            EmbeddedNavigator.DefaultAction += (sender, e) => (mainView as ColumnView)?.DoNavigatorAction(e.Button);
            FindPanel = new Panel { Dock = DockStyle.Top, Height = 26, Visible = false };
            FindTextBox = new TextBox { Dock = DockStyle.Fill };
            FindTextBox.TextChanged += (sender, e) => (mainView as ColumnView)?.SetFindText(FindTextBox.Text);
            FindPanel.Controls.Add(FindTextBox);
            FindPanel.Controls.Add(new Label { Text = "Find", Dock = DockStyle.Left, Width = 40, TextAlign = ContentAlignment.MiddleLeft });
            Controls.Add(Table);
            Controls.Add(FindPanel);
            Controls.Add(EmbeddedNavigator);
            Size = new Size(400, 200);
        }

        public event EventHandler DataSourceChanged;

        internal GridTable Table { get; }

        internal Panel FindPanel { get; }

        internal TextBox FindTextBox { get; }

        public ControlNavigator EmbeddedNavigator { get; }

        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();

        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();

        public PersistentRepository ExternalRepository { get; set; }

        public object MenuManager { get; set; }

        public bool ShowOnlyPredefinedDetails { get; set; }

        public ToolTipController ToolTipController
        {
            get => toolTipController;
            set
            {
                toolTipController = value;
                value?.AttachPerPosition(this, Table);
            }
        }

        public bool UseEmbeddedNavigator
        {
            get => useEmbeddedNavigator;
            set
            {
                useEmbeddedNavigator = value;
                EmbeddedNavigator.Visible = value;
            }
        }

        public BaseView MainView
        {
            get => mainView;
            set
            {
                if (mainView == value)
                {
                    return;
                }
                mainView?.Detach();
                mainView = value;
                if (value != null)
                {
                    if (!ViewCollection.Contains(value))
                    {
                        ViewCollection.Add(value);
                    }
                    value.GridControl = this;
                    value.Attach();
                }
            }
        }

        public object DataSource
        {
            get => dataSource;
            set
            {
                if (dataSource == value)
                {
                    return;
                }
                dataSource = value;
                OnDataSourceChanged();
            }
        }

        public string DataMember
        {
            get => dataMember;
            set
            {
                dataMember = value ?? string.Empty;
                OnDataSourceChanged();
            }
        }

        public bool IsDesignMode => DesignMode;

        public void CloseEditor()
        {
            (mainView as ColumnView)?.CloseEditor();
        }

        /// <summary>
        /// Reads the data source again, after changes that it did not tell of.
        /// </summary>
        public void RefreshDataSource()
        {
            mainView?.OnDataSourceChanged(false);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            mainView?.Attach();
        }

        public void BeginUpdate()
        {
            mainView?.BeginUpdate();
        }

        public void EndUpdate()
        {
            mainView?.EndUpdate();
        }

        private void OnDataSourceChanged()
        {
            mainView?.OnDataSourceChanged(true);
            DataSourceChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// The DataGridView that shows a grid's rows.
    /// </summary>
    internal sealed class GridTable : DataGridView
    {
        public GridTable()
        {
            VirtualMode = true;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            AllowUserToOrderColumns = false;
            EditMode = DataGridViewEditMode.EditProgrammatically;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            RowHeadersWidth = 24;
            BackgroundColor = SystemColors.Window;
            BorderStyle = BorderStyle.None;
            DoubleBuffered = true;
        }

        /// <summary>
        /// Tells the table's listeners that the view changed a cell.
        /// </summary>
        internal void RaiseCellValueChanged(int columnIndex, int rowIndex)
        {
            OnCellValueChanged(new DataGridViewCellEventArgs(columnIndex, rowIndex));
        }
    }
}

namespace DevExpress.XtraGrid.Localization
{
    public enum GridStringId
    {
        MenuColumnSortAscending,
        MenuColumnSortDescending,
        MenuColumnClearSorting,
        MenuColumnBestFit
    }
}

namespace DevExpress.XtraGrid.Menu
{
    /// <summary>
    /// The items of a view's context menu.
    /// </summary>
    public class GridViewMenu : DXPopupMenu
    {
        public GridViewMenu(GridView view)
        {
            View = view;
        }

        public GridView View { get; }
    }
}

namespace DevExpress.XtraGrid.EditForm
{
    public enum EditFormColumnCaptionLocation
    {
        Default,
        Near,
        Top,
        None
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;

        public bool AllowFocus { get; set; } = true;

        public bool ReadOnly { get; set; }

        public DefaultBoolean AllowGroup { get; set; }

        public DefaultBoolean AllowSort { get; set; }

        public bool AllowShowHide { get; set; } = true;

        public bool ShowCaption { get; set; } = true;
    }

    public class OptionsColumnEditForm
    {
        public string Caption { get; set; }

        public XtraGrid.EditForm.EditFormColumnCaptionLocation CaptionLocation { get; set; }

        public bool Visible { get; set; } = true;
    }

    /// <summary>
    /// A column of a view: the field it shows (FieldName, or unbound data from the view's event),
    /// its caption, its place among the visible columns and its editor.
    /// </summary>
    public class GridColumn : Component
    {
        private string fieldName = string.Empty;

        private string caption;

        private bool visible;

        private int visibleIndex = -1;

        private int width = 75;

        private RepositoryItem columnEdit;

        private ColumnSortOrder sortOrder;

        public string Name { get; set; }

        public object Tag { get; set; }

        public ColumnView View { get; internal set; }

        public string FieldName
        {
            get => fieldName;
            set
            {
                fieldName = value ?? string.Empty;
                View?.OnColumnsChanged();
            }
        }

        public string Caption
        {
            get => caption ?? string.Empty;
            set
            {
                caption = value;
                View?.OnColumnsChanged();
            }
        }

        public string ToolTip { get; set; } = string.Empty;

        public int Width
        {
            get => width;
            set
            {
                width = value;
                View?.OnColumnsChanged();
            }
        }

        public int MinWidth { get; set; } = 20;

        public int MaxWidth { get; set; }

        public bool Visible
        {
            get => visible;
            set
            {
                if (value == visible)
                {
                    return;
                }
                if (View != null)
                {
                    View.SetVisibleIndex(this, value ? View.VisibleColumns.Count : -1);
                }
                else
                {
                    visible = value;
                    visibleIndex = value ? Math.Max(0, visibleIndex) : -1;
                }
            }
        }

        public int VisibleIndex
        {
            get => visibleIndex;
            set
            {
                if (View != null)
                {
                    View.SetVisibleIndex(this, value);
                }
                else
                {
                    visibleIndex = value;
                    visible = value >= 0;
                }
            }
        }

        public RepositoryItem ColumnEdit
        {
            get => columnEdit;
            set
            {
                columnEdit = value;
                View?.OnColumnsChanged();
            }
        }

        public string ColumnEditName { get; set; }

        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();

        public OptionsColumnEditForm OptionsEditForm { get; } = new OptionsColumnEditForm();

        public AppearanceObjectEx AppearanceCell { get; } = new AppearanceObjectEx();

        public AppearanceObjectEx AppearanceHeader { get; } = new AppearanceObjectEx();

        public FormatInfo DisplayFormat { get; } = new FormatInfo();

        public FormatInfo GroupFormat { get; } = new FormatInfo();

        public ImageOptions ImageOptions { get; } = new ImageOptions();

        public ColumnSortMode SortMode { get; set; }

        internal int SortIndex { get; set; } = -1;

        public ColumnSortOrder SortOrder
        {
            get => sortOrder;
            set
            {
                sortOrder = value;
                if (value != ColumnSortOrder.None && SortIndex < 0)
                {
                    SortIndex = 0;
                }
                View?.OnSortChanged();
            }
        }

        public int GroupIndex { get; set; } = -1;

        public UnboundColumnType UnboundType { get; set; }

        /// <summary>
        /// The type of the column's values: the field's type, or the unbound type.
        /// </summary>
        public Type ColumnType
        {
            get
            {
                switch (UnboundType)
                {
                    case UnboundColumnType.Integer:
                        return typeof(int);
                    case UnboundColumnType.Decimal:
                        return typeof(decimal);
                    case UnboundColumnType.DateTime:
                        return typeof(DateTime);
                    case UnboundColumnType.String:
                        return typeof(string);
                    case UnboundColumnType.Boolean:
                        return typeof(bool);
                    case UnboundColumnType.Object:
                        return typeof(object);
                }
                return View?.GetFieldType(fieldName) ?? typeof(object);
            }
        }

        internal bool IsUnbound => UnboundType != UnboundColumnType.Bound;

        public bool ReadOnly => OptionsColumn.ReadOnly;

        internal void SetVisibleState(int index)
        {
            visibleIndex = index;
            visible = index >= 0;
        }

        public string GetCaption()
        {
            if (!string.IsNullOrEmpty(caption))
            {
                return caption;
            }
            return SplitName(fieldName);
        }

        /// <summary>
        /// Groups the view by this column; the stand-in keeps the group index and shows the rows ungrouped.
        /// </summary>
        public void Group()
        {
            GroupIndex = 0;
        }

        public override string ToString()
        {
            return GetCaption();
        }

        private static string SplitName(string name)
        {
            System.Text.StringBuilder text = new System.Text.StringBuilder();
            for (int i = 0; i < name.Length; i++)
            {
                if (i > 0 && char.IsUpper(name[i]) && !char.IsUpper(name[i - 1]))
                {
                    text.Append(' ');
                }
                text.Append(name[i]);
            }
            return text.ToString();
        }
    }

    /// <summary>
    /// The columns of a view, found by field name or by name.
    /// </summary>
    public class GridColumnCollection : Collection<GridColumn>
    {
        private readonly ColumnView view;

        internal GridColumnCollection(ColumnView view)
        {
            this.view = view;
        }

        public GridColumn this[string fieldName] => ColumnByFieldName(fieldName);

        internal GridColumn ColumnByFieldName(string fieldName)
        {
            return this.FirstOrDefault(column => column.FieldName == fieldName);
        }

        public void AddRange(GridColumn[] columns)
        {
            view.BeginUpdate();
            foreach (GridColumn column in columns)
            {
                Add(column);
            }
            view.EndUpdate();
        }

        public GridColumn AddField(string fieldName)
        {
            GridColumn column = view.CreateColumn();
            column.FieldName = fieldName;
            Add(column);
            return column;
        }

        public GridColumn AddNew()
        {
            GridColumn column = view.CreateColumn();
            Add(column);
            return column;
        }

        public GridColumn AddVisible(string fieldName)
        {
            GridColumn column = AddField(fieldName);
            column.Visible = true;
            return column;
        }

        public GridColumn AddVisible(string fieldName, string caption)
        {
            GridColumn column = AddVisible(fieldName);
            column.Caption = caption;
            return column;
        }

        public IEnumerable<GridColumn> AsEnumerable()
        {
            return this;
        }

        protected override void InsertItem(int index, GridColumn item)
        {
            base.InsertItem(index, item);
            int wanted = item.VisibleIndex;
            item.View = view;
            item.SetVisibleState(-1);
            if (wanted >= 0)
            {
                view.SetVisibleIndex(item, wanted);
            }
            view.OnColumnsChanged();
        }

        protected override void RemoveItem(int index)
        {
            GridColumn item = this[index];
            view.SetVisibleIndex(item, -1);
            item.View = null;
            base.RemoveItem(index);
            view.OnColumnsChanged();
        }

        protected override void ClearItems()
        {
            foreach (GridColumn item in this)
            {
                item.SetVisibleState(-1);
                item.View = null;
            }
            base.ClearItems();
            view.OnColumnsChanged();
        }
    }

    public class GridColumnReadOnlyCollection : ReadOnlyCollection<GridColumn>
    {
        internal GridColumnReadOnlyCollection(IList<GridColumn> columns)
            : base(columns)
        {
        }
    }

    public class TileViewColumn : GridColumn
    {
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>
    /// Base of the views: the grid that shows it and the update counter.
    /// </summary>
    public abstract class BaseView : Component, ISupportInitialize
    {
        private int updateCount;

        public event EventHandler DataSourceChanged;

        public event MouseEventHandler MouseDown;

        public event EventHandler DoubleClick;

        public string Name { get; set; }

        public object Tag { get; set; }

        public GridControl GridControl { get; set; }

        public GridViewAppearances Appearance { get; } = new GridViewAppearances();

        public GridViewAppearances AppearancePrint { get; } = new GridViewAppearances();

        internal bool IsLoading => updateCount > 0;

        public object DataSource => GridControl?.DataSource;

        public virtual int RowCount => 0;

        public bool Focus()
        {
            return GridControl != null && GridControl.Table.Focus();
        }

        public virtual void BeginInit()
        {
            updateCount++;
        }

        public virtual void EndInit()
        {
            EndUpdate();
        }

        public virtual void BeginUpdate()
        {
            updateCount++;
        }

        public virtual void EndUpdate()
        {
            if (updateCount > 0)
            {
                updateCount--;
            }
            if (updateCount == 0)
            {
                OnEndUpdate();
            }
        }

        public void BeginDataUpdate()
        {
            BeginUpdate();
        }

        public void EndDataUpdate()
        {
            EndUpdate();
            RefreshData();
        }

        public virtual void RefreshData()
        {
        }

        protected virtual void OnEndUpdate()
        {
        }

        internal virtual void Attach()
        {
        }

        internal virtual void Detach()
        {
        }

        internal virtual void OnDataSourceChanged(bool newSource)
        {
            if (newSource)
            {
                DataSourceChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected void RaiseMouseDown(MouseEventArgs e)
        {
            MouseDown?.Invoke(this, e);
        }

        protected void RaiseDoubleClick(EventArgs e)
        {
            DoubleClick?.Invoke(this, e);
        }
    }

    /// <summary>
    /// The appearances of the parts of a view; they keep their values and do nothing else.
    /// </summary>
    public class GridViewAppearances : AppearanceObject
    {
        public AppearanceObject Row { get; } = new AppearanceObject();

        public AppearanceObject FocusedRow { get; } = new AppearanceObject();

        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();

        public AppearanceObject ItemNormal { get; } = new AppearanceObject();

        public AppearanceObject Empty { get; } = new AppearanceObject();
    }

    public class ColumnViewOptionsBehavior
    {
        public bool Editable { get; set; } = true;

        public bool ReadOnly { get; set; }

        public DefaultBoolean AllowAddRows { get; set; } = DefaultBoolean.Default;

        public DefaultBoolean AllowDeleteRows { get; set; }

        public EditorShowMode EditorShowMode { get; set; }

        public bool AllowPixelScrolling { get; set; }

        public bool AllowSmoothScrolling { get; set; }
    }

    public class ColumnViewOptionsSelection
    {
        public bool MultiSelect { get; set; }

        public GridMultiSelectMode MultiSelectMode { get; set; }

        public bool EnableAppearanceFocusedRow { get; set; } = true;

        public DefaultBoolean ShowCheckBoxSelectorInColumnHeader { get; set; }

        public DefaultBoolean ShowCheckBoxSelectorInGroupRow { get; set; }

        public bool UseIndicatorForSelection { get; set; } = true;

        public int CheckBoxSelectorColumnWidth { get; set; }
    }

    public class ColumnViewOptionsFind
    {
        public bool AlwaysVisible { get; set; }

        public GridFindPanelLocation FindPanelLocation { get; set; }
    }

    public enum GridFindPanelLocation
    {
        Default,
        Panel,
        GroupPanel
    }

    public class ColumnViewOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;

        public bool EnableFooterMenu { get; set; } = true;

        public bool EnableGroupPanelMenu { get; set; } = true;

        public bool ShowConditionalFormattingItem { get; set; }
    }

    public class ColumnViewOptionsClipboard
    {
        public DefaultBoolean AllowCopy { get; set; }

        public DefaultBoolean CopyColumnHeaders { get; set; }
    }

    public class ColumnViewOptionsCustomization
    {
        public bool AllowColumnMoving { get; set; } = true;

        public bool AllowSort { get; set; } = true;

        public bool AllowGroup { get; set; } = true;
    }

    public class ColumnViewOptionsDetail
    {
        public bool EnableMasterViewMode { get; set; } = true;
    }

    public class ColumnViewOptionsNavigation
    {
        public bool AutoMoveRowFocus { get; set; }
    }

    public class ColumnViewOptionsEditForm
    {
    }

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value)
        {
            RowHandle = rowHandle;
            Column = column;
            Value = value;
        }

        public int RowHandle { get; }

        public GridColumn Column { get; }

        public object Value { get; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int focusedRowHandle)
        {
            FocusedRowHandle = focusedRowHandle;
        }

        public int FocusedRowHandle { get; }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(GridColumn column, object value, string displayText, int listSourceRowIndex, bool isForGroupRow)
        {
            Column = column;
            Value = value;
            DisplayText = displayText;
            ListSourceRowIndex = listSourceRowIndex;
            IsForGroupRow = isForGroupRow;
        }

        public GridColumn Column { get; }

        public object Value { get; }

        public string DisplayText { get; set; }

        public int ListSourceRowIndex { get; }

        public bool IsForGroupRow { get; }
    }

    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    public class CustomColumnDataEventArgs : EventArgs
    {
        public CustomColumnDataEventArgs(GridColumn column, int listSourceRowIndex, object row, object value, bool isGetData)
        {
            Column = column;
            ListSourceRowIndex = listSourceRowIndex;
            Row = row;
            Value = value;
            IsGetData = isGetData;
        }

        public GridColumn Column { get; }

        public int ListSourceRowIndex { get; }

        public object Row { get; }

        public object Value { get; set; }

        public bool IsGetData { get; }

        public bool IsSetData => !IsGetData;
    }

    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);

    public class CustomColumnSortEventArgs : EventArgs
    {
        public CustomColumnSortEventArgs(GridColumn column, object value1, object value2, ColumnSortOrder sortOrder)
        {
            Column = column;
            Value1 = value1;
            Value2 = value2;
            SortOrder = sortOrder;
        }

        public GridColumn Column { get; }

        public object Value1 { get; }

        public object Value2 { get; }

        public ColumnSortOrder SortOrder { get; }

        public int Result { get; set; }

        public bool Handled { get; set; }
    }

    public delegate void CustomColumnSortEventHandler(object sender, CustomColumnSortEventArgs e);

    public class RowObjectEventArgs : EventArgs
    {
        public RowObjectEventArgs(int rowHandle, object row)
        {
            RowHandle = rowHandle;
            Row = row;
        }

        public int RowHandle { get; }

        public object Row { get; }
    }

    public delegate void RowObjectEventHandler(object sender, RowObjectEventArgs e);

    public class RowDeletedEventArgs : RowObjectEventArgs
    {
        public RowDeletedEventArgs(int rowHandle, object row)
            : base(rowHandle, row)
        {
        }
    }

    public delegate void RowDeletedEventHandler(object sender, RowDeletedEventArgs e);

    public class ValidateRowEventArgs : RowObjectEventArgs
    {
        public ValidateRowEventArgs(int rowHandle, object row)
            : base(rowHandle, row)
        {
        }

        public bool Valid { get; set; } = true;

        public string ErrorText { get; set; }
    }

    public delegate void ValidateRowEventHandler(object sender, ValidateRowEventArgs e);

    /// <summary>
    /// A view of rows and columns: reads the rows of the grid's data source, sorts them, shows
    /// them in the grid's table, and edits a cell in an editor made from the column's repository
    /// item. A row handle is the position of a row in the view; grouping is not done, so every
    /// row is a data row.
    /// </summary>
    public class ColumnView : BaseView
    {
        private IList list;

        private IBindingList observedList;

        private List<int> order = new List<int>();

        private readonly List<GridColumn> visibleColumns = new List<GridColumn>();

        private int focusedRowHandle = GridControl.InvalidRowHandle;

        private GridColumn focusedColumn;

        private BaseEdit activeEditor;

        private int editorRowHandle;

        private GridColumn editorColumn;

        private bool rowModified;

        private bool syncing;

        private ColumnViewOptionsBehavior optionsBehavior;

        private ColumnViewOptionsSelection optionsSelection;

        public ColumnView()
        {
            Columns = new GridColumnCollection(this);
        }

        public event CellValueChangedEventHandler CellValueChanged;

        public event FocusedRowChangedEventHandler FocusedRowChanged;

        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;

        public event CustomColumnDataEventHandler CustomUnboundColumnData;

        public event CustomColumnSortEventHandler CustomColumnSort;

        public event CancelEventHandler ShowingEditor;

        public event EventHandler ShownEditor;

        public event EventHandler HiddenEditor;

        public event BaseContainerValidateEditorEventHandler ValidatingEditor;

        public event ValidateRowEventHandler ValidateRow;

        public event RowObjectEventHandler RowUpdated;

        public event RowDeletedEventHandler RowDeleted;

        public event InitNewRowEventHandler InitNewRow;

        public event SelectionChangedEventHandler SelectionChanged;

        public event FilterPopupExcelPrepareTemplateEventHandler FilterPopupExcelPrepareTemplate;

        public GridColumnCollection Columns { get; }

        public GridColumnReadOnlyCollection VisibleColumns => new GridColumnReadOnlyCollection(visibleColumns.ToList());

        public ColumnViewOptionsBehavior OptionsBehavior => optionsBehavior ?? (optionsBehavior = CreateOptionsBehavior());

        public ColumnViewOptionsSelection OptionsSelection => optionsSelection ?? (optionsSelection = CreateOptionsSelection());

        public ColumnViewOptionsFind OptionsFind { get; } = new ColumnViewOptionsFind();

        public ColumnViewOptionsMenu OptionsMenu { get; } = new ColumnViewOptionsMenu();

        public ColumnViewOptionsClipboard OptionsClipboard { get; } = new ColumnViewOptionsClipboard();

        public ColumnViewOptionsCustomization OptionsCustomization { get; } = new ColumnViewOptionsCustomization();

        public ColumnViewOptionsDetail OptionsDetail { get; } = new ColumnViewOptionsDetail();

        public ColumnViewOptionsNavigation OptionsNavigation { get; } = new ColumnViewOptionsNavigation();

        public ColumnViewOptionsEditForm OptionsEditForm { get; } = new ColumnViewOptionsEditForm();

        private bool findPanelVisible;

        private string findText = string.Empty;

        internal bool IsFindPanelVisible => findPanelVisible || OptionsFind.AlwaysVisible;

        public void ShowFindPanel()
        {
            findPanelVisible = true;
            UpdateFindPanel();
        }

        internal void SetFindText(string text)
        {
            findText = text ?? string.Empty;
            RefreshData();
        }

        private void UpdateFindPanel()
        {
            if (GridControl != null && GridControl.MainView == this)
            {
                GridControl.FindPanel.Visible = IsFindPanelVisible;
            }
        }

        public bool ActiveFilterEnabled { get; set; } = true;

        public BaseEdit ActiveEditor => activeEditor;

        public override int RowCount => order.Count;

        public int FocusedRowHandle
        {
            get => focusedRowHandle;
            set => SetFocusedRow(value);
        }

        public GridColumn FocusedColumn
        {
            get => focusedColumn;
            set
            {
                if (focusedColumn == value)
                {
                    return;
                }
                focusedColumn = value;
                SyncCurrentCell();
            }
        }

        private GridTable Table => GridControl?.Table;

        internal virtual GridColumn CreateColumn()
        {
            return new GridColumn();
        }

        internal virtual ColumnViewOptionsBehavior CreateOptionsBehavior()
        {
            return new ColumnViewOptionsBehavior();
        }

        internal virtual ColumnViewOptionsSelection CreateOptionsSelection()
        {
            return new ColumnViewOptionsSelection();
        }

        // Rows.

        public object GetRow(int rowHandle)
        {
            int index = GetDataSourceRowIndex(rowHandle);
            return index >= 0 && list != null && index < list.Count ? list[index] : null;
        }

        public object GetFocusedRow()
        {
            return GetRow(focusedRowHandle);
        }

        public DataRow GetDataRow(int rowHandle)
        {
            return (GetRow(rowHandle) as DataRowView)?.Row;
        }

        public int GetDataSourceRowIndex(int rowHandle)
        {
            return rowHandle >= 0 && rowHandle < order.Count ? order[rowHandle] : -1;
        }

        internal int GetRowHandle(int dataSourceIndex)
        {
            int handle = order.IndexOf(dataSourceIndex);
            return handle >= 0 ? handle : GridControl.InvalidRowHandle;
        }

        public bool IsDataRow(int rowHandle)
        {
            return rowHandle >= 0 && rowHandle < order.Count;
        }

        public bool IsValidRowHandle(int rowHandle)
        {
            return IsDataRow(rowHandle);
        }

        public bool IsNewItemRow(int rowHandle)
        {
            return rowHandle == GridControl.NewItemRowHandle;
        }

        /// <summary>
        /// Where the view shows its empty new-item row: above or below the data rows, or nowhere.
        /// </summary>
        internal virtual NewItemRowPosition NewItemRowPlace => NewItemRowPosition.None;

        private bool IsShownNewItemRow(int rowHandle) => IsNewItemRow(rowHandle) && NewItemRowPlace != NewItemRowPosition.None;

        // The table's rows: the data rows in their order, with the new-item row above or below them.
        private int FirstDataTableRow => NewItemRowPlace == NewItemRowPosition.Top ? 1 : 0;

        private int TableRowOf(int rowHandle) => IsNewItemRow(rowHandle) ? (FirstDataTableRow == 1 ? 0 : order.Count) : rowHandle + FirstDataTableRow;

        private int RowHandleAt(int tableRow) => NewItemRowPlace != NewItemRowPosition.None && tableRow == TableRowOf(GridControl.NewItemRowHandle) ? GridControl.NewItemRowHandle : tableRow - FirstDataTableRow;

        /// <summary>
        /// Always false in this stub, which never groups rows. In DevExpress a group row has a
        /// negative handle, and this method gives true for it.
        /// </summary>
        public bool IsGroupRow(int rowHandle)
        {
            return false;
        }

        public int GetNextVisibleRow(int rowHandle)
        {
            return rowHandle + 1 >= 0 && rowHandle + 1 < order.Count ? rowHandle + 1 : GridControl.InvalidRowHandle;
        }

        // Cell values.

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            if (column == null)
            {
                return null;
            }
            int index = GetDataSourceRowIndex(rowHandle);
            if (index < 0)
            {
                return null;
            }
            object row = list[index];
            if (column.IsUnbound)
            {
                CustomColumnDataEventArgs args = new CustomColumnDataEventArgs(column, index, row, null, true);
                CustomUnboundColumnData?.Invoke(this, args);
                return args.Value;
            }
            return ListSourceHelper.GetValue(row, column.FieldName);
        }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            GridColumn column = Columns.ColumnByFieldName(fieldName);
            if (column != null)
            {
                return GetRowCellValue(rowHandle, column);
            }
            return ListSourceHelper.GetValue(GetRow(rowHandle), fieldName);
        }

        public string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            object value = GetRowCellValue(rowHandle, column);
            return GetDisplayText(rowHandle, column, value);
        }

        public string GetRowCellDisplayText(int rowHandle, string fieldName)
        {
            GridColumn column = Columns.ColumnByFieldName(fieldName);
            return column == null ? GetRowCellValue(rowHandle, fieldName)?.ToString() ?? string.Empty : GetRowCellDisplayText(rowHandle, column);
        }

        public object GetFocusedValue()
        {
            return GetRowCellValue(focusedRowHandle, focusedColumn);
        }

        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            if (column == null)
            {
                return;
            }
            int index = GetDataSourceRowIndex(rowHandle);
            if (index < 0)
            {
                return;
            }
            object row = list[index];
            if (column.IsUnbound)
            {
                CustomUnboundColumnData?.Invoke(this, new CustomColumnDataEventArgs(column, index, row, value, false));
            }
            else
            {
                PropertyDescriptor property = ListSourceHelper.GetProperty(row, column.FieldName);
                if (property == null || property.IsReadOnly)
                {
                    return;
                }
                property.SetValue(row, ConvertValue(value, property.PropertyType));
            }
            if (rowHandle == focusedRowHandle)
            {
                rowModified = true;
            }
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
            if (Table != null && GridControl.MainView == this && TableRowOf(rowHandle) < Table.RowCount)
            {
                Table.InvalidateRow(TableRowOf(rowHandle));
                int columnIndex = visibleColumns.IndexOf(column);
                if (columnIndex >= 0 && columnIndex < Table.ColumnCount)
                {
                    Table.RaiseCellValueChanged(columnIndex, TableRowOf(rowHandle));
                }
            }
        }

        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            SetRowCellValue(rowHandle, Columns.ColumnByFieldName(fieldName), value);
        }

        /// <summary>
        /// The text of a cell: the column's editor or format, then CustomColumnDisplayText.
        /// </summary>
        internal string GetDisplayText(int rowHandle, GridColumn column, object value)
        {
            RepositoryItem item = GetCellRepositoryItem(rowHandle, column, false);
            string text = item != null ? item.GetDisplayText(column.DisplayFormat, value) : column.DisplayFormat.GetDisplayText(value);
            if (item is RepositoryItemLookUpEditBase || item is RepositoryItemComboBox || item is RepositoryItemRadioGroup || item is RepositoryItemColorEdit)
            {
                text = item.GetDisplayText(value);
            }
            if (CustomColumnDisplayText != null)
            {
                CustomColumnDisplayTextEventArgs args = new CustomColumnDisplayTextEventArgs(column, value, text, GetDataSourceRowIndex(rowHandle), false);
                CustomColumnDisplayText(this, args);
                text = args.DisplayText;
            }
            return text ?? string.Empty;
        }

        internal Type GetFieldType(string fieldName)
        {
            if (list == null || string.IsNullOrEmpty(fieldName))
            {
                return null;
            }
            return ListSourceHelper.GetProperties(list).Find(fieldName, true)?.PropertyType;
        }

        private static object ConvertValue(object value, Type type)
        {
            if (value == null || value == DBNull.Value)
            {
                return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
            }
            if (type.IsInstanceOfType(value))
            {
                return value;
            }
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            if (value is string text)
            {
                if (text.Length == 0 && type != target)
                {
                    return null;
                }
                TypeConverter converter = TypeDescriptor.GetConverter(target);
                if (converter.CanConvertFrom(typeof(string)))
                {
                    return converter.ConvertFromString(text);
                }
            }
            if (target.IsEnum)
            {
                return Enum.ToObject(target, value);
            }
            return value is IConvertible ? Convert.ChangeType(value, target) : value;
        }

        /// <summary>
        /// Writes the visible columns and rows to an Excel workbook: the captions, then one row
        /// per data row; numbers as numbers, other values as their display text.
        /// </summary>
        public void ExportToXlsx(string filePath)
        {
            // This stub writes a bare workbook: no styles, no column widths and no number formats.
            // Dates, enums and booleans go in as their display text. DevExpress exports through
            // its own engine and by default keeps the view's formats and appearances.
            GridColumn[] columns = visibleColumns.ToArray();
            System.Text.StringBuilder sheet = new System.Text.StringBuilder();
            sheet.Append("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData>");
            void AppendRow(int number, IEnumerable<object> values)
            {
                sheet.Append("<row r=\"").Append(number).Append("\">");
                foreach (object value in values)
                {
                    if (value is double || value is float || value is decimal || value is int || value is long || value is short)
                    {
                        sheet.Append("<c><v>").Append(Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture)).Append("</v></c>");
                    }
                    else
                    {
                        sheet.Append("<c t=\"inlineStr\"><is><t>").Append(System.Security.SecurityElement.Escape(Convert.ToString(value)) ?? string.Empty).Append("</t></is></c>");
                    }
                }
                sheet.Append("</row>");
            }
            AppendRow(1, columns.Select(column => (object)column.GetCaption()));
            for (int handle = 0; handle < RowCount; handle++)
            {
                int row = handle;
                AppendRow(row + 2, columns.Select(column =>
                {
                    object value = GetRowCellValue(row, column);
                    return value is IConvertible && !(value is string) && !(value is bool) && !(value is DateTime) && !(value is Enum) && column.ColumnEdit == null ? value : GetDisplayText(row, column, value);
                }));
            }
            sheet.Append("</sheetData></worksheet>");
            string[,] parts =
            {
                { "[Content_Types].xml", "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/><Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>" },
                { "_rels/.rels", "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>" },
                { "xl/workbook.xml", "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\"><sheets><sheet name=\"Sheet1\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>" },
                { "xl/_rels/workbook.xml.rels", "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>" },
                { "xl/worksheets/sheet1.xml", sheet.ToString() }
            };
            using (System.IO.FileStream stream = System.IO.File.Create(filePath))
            using (System.IO.Compression.ZipArchive archive = new System.IO.Compression.ZipArchive(stream, System.IO.Compression.ZipArchiveMode.Create))
            {
                for (int i = 0; i < parts.GetLength(0); i++)
                {
                    using (System.IO.StreamWriter writer = new System.IO.StreamWriter(archive.CreateEntry(parts[i, 0]).Open(), new System.Text.UTF8Encoding(false)))
                    {
                        writer.Write(parts[i, 1]);
                    }
                }
            }
        }

        // Selection.

        public int[] GetSelectedRows()
        {
            if (Table == null || !Table.IsHandleCreated && Table.SelectedRows.Count == 0)
            {
                return IsDataRow(focusedRowHandle) ? new[] { focusedRowHandle } : Array.Empty<int>();
            }
            return Table.SelectedRows.Cast<DataGridViewRow>().Select(row => RowHandleAt(row.Index)).Where(IsDataRow).OrderBy(handle => handle).ToArray();
        }

        public bool IsRowSelected(int rowHandle)
        {
            return GetSelectedRows().Contains(rowHandle);
        }

        public void SelectRow(int rowHandle)
        {
            if (Table != null && IsDataRow(rowHandle) && TableRowOf(rowHandle) < Table.RowCount)
            {
                Table.Rows[TableRowOf(rowHandle)].Selected = true;
            }
        }

        public void UnselectRow(int rowHandle)
        {
            if (Table != null && IsDataRow(rowHandle) && TableRowOf(rowHandle) < Table.RowCount)
            {
                Table.Rows[TableRowOf(rowHandle)].Selected = false;
            }
        }

        public void SelectAll()
        {
            Table?.SelectAll();
        }

        public void ClearSelection()
        {
            Table?.ClearSelection();
        }

        // Changes of rows.

        /// <summary>
        /// Adds a row to the data source, raises InitNewRow for it and focuses it.
        /// </summary>
        internal void AddNewRow()
        {
            if (list == null || list.IsFixedSize || list.IsReadOnly || list is IBindingList { AllowNew: false })
            {
                return;
            }
            CloseEditor();
            int index;
            if (list is IBindingList bindingList)
            {
                object row = bindingList.AddNew();
                (row as IEditableObject)?.EndEdit();
                (list as ICancelAddNew)?.EndNew(list.IndexOf(row));
                index = list.IndexOf(row);
            }
            else
            {
                Type itemType = ListBindingHelper.GetListItemType(list);
                index = list.Add(Activator.CreateInstance(itemType));
            }
            RefreshData();
            int handle = GetRowHandle(index);
            InitNewRow?.Invoke(this, new InitNewRowEventArgs(handle));
            SetFocusedRow(handle);
            rowModified = true;
            Table?.Invalidate();
        }

        internal void DeleteRow(int rowHandle)
        {
            int index = GetDataSourceRowIndex(rowHandle);
            if (index < 0 || list.IsFixedSize || list.IsReadOnly)
            {
                return;
            }
            HideEditor();
            object row = list[index];
            list.RemoveAt(index);
            RefreshData();
            RowDeleted?.Invoke(this, new RowDeletedEventArgs(rowHandle, row));
        }

        /// <summary>
        /// Saves the editor's value and ends the editing of the focused row: ValidateRow, then RowUpdated.
        /// </summary>
        public bool UpdateCurrentRow()
        {
            if (!CloseEditor())
            {
                return false;
            }
            return EndRowEdit();
        }

        internal void RefreshRow(int rowHandle)
        {
            if (Table != null && IsDataRow(rowHandle) && TableRowOf(rowHandle) < Table.RowCount)
            {
                Table.InvalidateRow(TableRowOf(rowHandle));
            }
        }

        public override void RefreshData()
        {
            if (IsLoading)
            {
                return;
            }
            BuildOrder();
            SyncRows();
        }

        public void PopulateColumns()
        {
            PopulateColumns(list);
        }

        public void PopulateColumns(object dataSource)
        {
            IList source = dataSource as IList ?? ListSourceHelper.GetList(dataSource, null);
            BeginUpdate();
            Columns.Clear();
            if (source != null)
            {
                foreach (PropertyDescriptor property in ListSourceHelper.GetProperties(source))
                {
                    if (!property.IsBrowsable)
                    {
                        continue;
                    }
                    GridColumn column = CreateColumn();
                    column.FieldName = property.Name;
                    column.Caption = property.DisplayName == property.Name ? null : property.DisplayName;
                    Columns.Add(column);
                    column.Visible = true;
                }
            }
            EndUpdate();
        }

        // Editing.

        internal void ShowEditor()
        {
            ShowEditor(focusedRowHandle, focusedColumn ?? visibleColumns.FirstOrDefault());
        }

        public bool PostEditor()
        {
            if (activeEditor == null)
            {
                return true;
            }
            BaseContainerValidateEditorEventArgs args = new BaseContainerValidateEditorEventArgs(activeEditor.EditValue);
            ValidatingEditor?.Invoke(this, args);
            if (!args.Valid)
            {
                activeEditor.ErrorText = args.ErrorText;
                MessageBox.Show(GridControl?.FindForm(), args.ErrorText, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            object old = GetRowCellValue(editorRowHandle, editorColumn);
            if (IsNewItemRow(editorRowHandle) && !Equals(old, args.Value))
            {
                // A value entered in the new-item row adds a row that takes it, where the list can add one.
                GridColumn column = editorColumn;
                HideEditor();
                AddNewRow();
                if (IsDataRow(focusedRowHandle))
                {
                    SetRowCellValue(focusedRowHandle, column, args.Value);
                }
            }
            else if (!Equals(old, args.Value))
            {
                SetRowCellValue(editorRowHandle, editorColumn, args.Value);
            }
            return true;
        }

        /// <summary>
        /// Checks the editor's value through ValidatingEditor without saving it.
        /// </summary>
        public bool ValidateEditor()
        {
            if (activeEditor == null)
            {
                return true;
            }
            BaseContainerValidateEditorEventArgs args = new BaseContainerValidateEditorEventArgs(activeEditor.EditValue);
            ValidatingEditor?.Invoke(this, args);
            activeEditor.ErrorText = args.Valid ? null : args.ErrorText;
            return args.Valid;
        }

        public bool CloseEditor()
        {
            if (!PostEditor())
            {
                return false;
            }
            HideEditor();
            return true;
        }

        internal void HideEditor()
        {
            if (activeEditor == null)
            {
                return;
            }
            BaseEdit editor = activeEditor;
            activeEditor = null;
            editor.Parent?.Controls.Remove(editor);
            editor.Dispose();
            Table?.Focus();
            HiddenEditor?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The repository item that edits a cell: CustomRowCellEdit's, the column's, or one for
        /// the column's type.
        /// </summary>
        internal virtual RepositoryItem GetCellRepositoryItem(int rowHandle, GridColumn column, bool forEditing)
        {
            return column.ColumnEdit;
        }

        internal bool CanEdit(GridColumn column)
        {
            return column != null && OptionsBehavior.Editable && !OptionsBehavior.ReadOnly && column.OptionsColumn.AllowEdit && !column.OptionsColumn.ReadOnly;
        }

        private void ShowEditor(int rowHandle, GridColumn column)
        {
            if (!IsDataRow(rowHandle) && !IsShownNewItemRow(rowHandle) || column == null || !CanEdit(column) || Table == null)
            {
                return;
            }
            HideEditor();
            CancelEventArgs showing = new CancelEventArgs();
            ShowingEditor?.Invoke(this, showing);
            if (showing.Cancel)
            {
                return;
            }
            RepositoryItem item = GetCellRepositoryItem(rowHandle, column, true) ?? CreateDefaultRepositoryItem(column);
            BaseEdit editor = item.CreateEditor();
            editor.EditValue = GetRowCellValue(rowHandle, column);
            editor.IsModified = false;
            int columnIndex = visibleColumns.IndexOf(column);
            Rectangle bounds = Table.GetCellDisplayRectangle(columnIndex, TableRowOf(rowHandle), false);
            editor.Bounds = bounds;
            editor.KeyDown += OnEditorKeyDown;
            editor.Leave += OnEditorLeave;
            editorRowHandle = rowHandle;
            editorColumn = column;
            activeEditor = editor;
            Table.Controls.Add(editor);
            editor.Focus();
            ShownEditor?.Invoke(this, EventArgs.Empty);
        }

        private static RepositoryItem CreateDefaultRepositoryItem(GridColumn column)
        {
            Type type = Nullable.GetUnderlyingType(column.ColumnType) ?? column.ColumnType;
            if (type == typeof(bool))
            {
                return new RepositoryItemCheckEdit();
            }
            if (type.IsEnum)
            {
                RepositoryItemComboBox combo = new RepositoryItemComboBox { TextEditStyle = TextEditStyles.DisableTextEditor };
                combo.Items.AddRange(Enum.GetValues(type).Cast<object>().ToArray());
                return combo;
            }
            return new RepositoryItemTextEdit();
        }

        private void OnEditorKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && !(sender is MemoEdit))
            {
                e.Handled = true;
                CloseEditor();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                HideEditor();
            }
        }

        private void OnEditorLeave(object sender, EventArgs e)
        {
            if (sender == activeEditor && !activeEditor.ContainsFocus)
            {
                CloseEditor();
            }
        }

        private bool EndRowEdit()
        {
            if (!rowModified || !IsDataRow(focusedRowHandle))
            {
                rowModified = false;
                return true;
            }
            object row = GetRow(focusedRowHandle);
            ValidateRowEventArgs args = new ValidateRowEventArgs(focusedRowHandle, row);
            ValidateRow?.Invoke(this, args);
            if (!args.Valid)
            {
                MessageBox.Show(GridControl?.FindForm(), args.ErrorText, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            rowModified = false;
            RowUpdated?.Invoke(this, new RowObjectEventArgs(focusedRowHandle, row));
            return true;
        }

        // Focus.

        private void SetFocusedRow(int rowHandle)
        {
            if (!IsDataRow(rowHandle) && !IsShownNewItemRow(rowHandle))
            {
                rowHandle = order.Count > 0 && rowHandle >= order.Count ? order.Count - 1 : (order.Count == 0 ? GridControl.InvalidRowHandle : rowHandle);
                if (!IsDataRow(rowHandle) && rowHandle != GridControl.InvalidRowHandle)
                {
                    rowHandle = GridControl.InvalidRowHandle;
                }
            }
            if (rowHandle == focusedRowHandle)
            {
                return;
            }
            if (!CloseEditor() || !EndRowEdit())
            {
                SyncCurrentCell();
                return;
            }
            focusedRowHandle = rowHandle;
            SyncCurrentCell();
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(rowHandle));
        }

        // Navigator.

        internal void DoNavigatorAction(NavigatorButtonBase button)
        {
            switch (button.ButtonType)
            {
                case NavigatorButtonType.First:
                    FocusedRowHandle = 0;
                    break;
                case NavigatorButtonType.Prev:
                    FocusedRowHandle = Math.Max(0, focusedRowHandle - 1);
                    break;
                case NavigatorButtonType.Next:
                    FocusedRowHandle = Math.Min(RowCount - 1, focusedRowHandle + 1);
                    break;
                case NavigatorButtonType.Last:
                    FocusedRowHandle = RowCount - 1;
                    break;
                case NavigatorButtonType.Append:
                    if (OptionsBehavior.AllowAddRows != DefaultBoolean.False && OptionsBehavior.Editable)
                    {
                        AddNewRow();
                    }
                    break;
                case NavigatorButtonType.Remove:
                    if (OptionsBehavior.AllowDeleteRows != DefaultBoolean.False && OptionsBehavior.Editable)
                    {
                        DeleteRow(focusedRowHandle);
                    }
                    break;
                case NavigatorButtonType.Edit:
                    ShowEditor();
                    break;
                case NavigatorButtonType.EndEdit:
                    UpdateCurrentRow();
                    break;
                case NavigatorButtonType.CancelEdit:
                    HideEditor();
                    break;
            }
        }

        // Columns and data.

        internal void SetVisibleIndex(GridColumn column, int index)
        {
            visibleColumns.Remove(column);
            if (index >= 0)
            {
                visibleColumns.Insert(Math.Min(index, visibleColumns.Count), column);
            }
            else
            {
                column.SetVisibleState(-1);
            }
            for (int i = 0; i < visibleColumns.Count; i++)
            {
                visibleColumns[i].SetVisibleState(i);
            }
            OnColumnsChanged();
        }

        internal void OnColumnsChanged()
        {
            if (!IsLoading)
            {
                SyncColumns();
            }
        }

        internal void OnSortChanged()
        {
            if (!IsLoading)
            {
                RefreshData();
            }
        }

        public void BestFitColumns()
        {
            Table?.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
        }

        internal override void OnDataSourceChanged(bool newSource)
        {
            if (observedList != null)
            {
                observedList.ListChanged -= OnListChanged;
                observedList = null;
            }
            HideEditor();
            list = GridControl == null ? null : ListSourceHelper.GetList(GridControl.DataSource, GridControl.DataMember);
            if (list is IBindingList bindingList)
            {
                observedList = bindingList;
                bindingList.ListChanged += OnListChanged;
            }
            if (newSource && list != null && Columns.Count == 0)
            {
                PopulateColumns();
            }
            BuildOrder();
            SyncColumns();
            base.OnDataSourceChanged(newSource);
            if (newSource && order.Count > 0)
            {
                focusedRowHandle = 0;
                SyncCurrentCell();
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(0));
            }
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged)
            {
                int handle = GetRowHandle(e.NewIndex);
                if (handle >= 0)
                {
                    RefreshRow(handle);
                }
                return;
            }
            RefreshData();
        }

        protected override void OnEndUpdate()
        {
            BuildOrder();
            SyncColumns();
        }

        private void BuildOrder()
        {
            int count = list?.Count ?? 0;
            order = Enumerable.Range(0, count).ToList();
            GridColumn[] sortColumns = Columns.Where(column => column.SortOrder != ColumnSortOrder.None).OrderBy(column => column.SortIndex).ToArray();
            if (sortColumns.Length > 0)
            {
                Comparison<int> comparison = (a, b) =>
                {
                    foreach (GridColumn column in sortColumns)
                    {
                        int result = CompareRows(column, a, b);
                        if (result != 0)
                        {
                            return column.SortOrder == ColumnSortOrder.Descending ? -result : result;
                        }
                    }
                    return a.CompareTo(b);
                };
                order.Sort(comparison);
            }
            // The find text is matched as one substring against the display text of the visible
            // columns, ignoring case. DevExpress's find panel treats space-separated words
            // separately and has its own search syntax.
            if (findText.Length > 0)
            {
                order = order.Where(index => visibleColumns.Any(column => GetDisplayTextByIndex(column, index).IndexOf(findText, StringComparison.CurrentCultureIgnoreCase) >= 0)).ToList();
            }
            if (focusedRowHandle >= order.Count)
            {
                focusedRowHandle = order.Count - 1;
            }
            if (focusedRowHandle < 0 && order.Count > 0 && !IsShownNewItemRow(focusedRowHandle))
            {
                focusedRowHandle = 0;
            }
        }

        private int CompareRows(GridColumn column, int index1, int index2)
        {
            object value1 = GetValueByIndex(column, index1);
            object value2 = GetValueByIndex(column, index2);
            if (column.SortMode == ColumnSortMode.Custom && CustomColumnSort != null)
            {
                CustomColumnSortEventArgs args = new CustomColumnSortEventArgs(column, value1, value2, column.SortOrder);
                CustomColumnSort(this, args);
                if (args.Handled)
                {
                    return column.SortOrder == ColumnSortOrder.Descending ? -args.Result : args.Result;
                }
            }
            if (column.SortMode == ColumnSortMode.DisplayText)
            {
                string text1 = column.ColumnEdit != null ? column.ColumnEdit.GetDisplayText(value1) : column.DisplayFormat.GetDisplayText(value1);
                string text2 = column.ColumnEdit != null ? column.ColumnEdit.GetDisplayText(value2) : column.DisplayFormat.GetDisplayText(value2);
                return string.Compare(text1, text2, StringComparison.CurrentCulture);
            }
            if (value1 == null || value2 == null)
            {
                return value1 == null ? (value2 == null ? 0 : -1) : 1;
            }
            if (value1 is IComparable comparable && value1.GetType() == value2.GetType())
            {
                return comparable.CompareTo(value2);
            }
            return string.Compare(value1.ToString(), value2.ToString(), StringComparison.CurrentCulture);
        }

        private string GetDisplayTextByIndex(GridColumn column, int index)
        {
            object value = GetValueByIndex(column, index);
            string text = column.ColumnEdit != null ? column.ColumnEdit.GetDisplayText(value) : column.DisplayFormat.GetDisplayText(value);
            if (CustomColumnDisplayText != null)
            {
                CustomColumnDisplayTextEventArgs args = new CustomColumnDisplayTextEventArgs(column, value, text, index, false);
                CustomColumnDisplayText(this, args);
                text = args.DisplayText;
            }
            return text ?? string.Empty;
        }

        private object GetValueByIndex(GridColumn column, int index)
        {
            object row = list[index];
            if (column.IsUnbound)
            {
                CustomColumnDataEventArgs args = new CustomColumnDataEventArgs(column, index, row, null, true);
                CustomUnboundColumnData?.Invoke(this, args);
                return args.Value;
            }
            return ListSourceHelper.GetValue(row, column.FieldName);
        }

        // The table.

        internal override void Attach()
        {
            GridTable table = Table;
            if (table == null)
            {
                return;
            }
            table.CellValueNeeded += OnCellValueNeeded;
            table.CellFormatting += OnCellFormatting;
            table.CellClick += OnCellClick;
            table.CellDoubleClick += OnCellDoubleClick;
            table.CellContentClick += OnCellContentClick;
            table.CurrentCellChanged += OnCurrentCellChanged;
            table.SelectionChanged += OnTableSelectionChanged;
            table.ColumnHeaderMouseClick += OnColumnHeaderMouseClick;
            table.ColumnWidthChanged += OnColumnWidthChanged;
            table.KeyDown += OnTableKeyDown;
            table.MouseDown += OnTableMouseDown;
            table.DoubleClick += OnTableDoubleClick;
            table.Scroll += OnTableScroll;
            OnDataSourceChanged(false);
        }

        internal override void Detach()
        {
            GridTable table = Table;
            if (table == null)
            {
                return;
            }
            HideEditor();
            table.CellValueNeeded -= OnCellValueNeeded;
            table.CellFormatting -= OnCellFormatting;
            table.CellClick -= OnCellClick;
            table.CellDoubleClick -= OnCellDoubleClick;
            table.CellContentClick -= OnCellContentClick;
            table.CurrentCellChanged -= OnCurrentCellChanged;
            table.SelectionChanged -= OnTableSelectionChanged;
            table.ColumnHeaderMouseClick -= OnColumnHeaderMouseClick;
            table.ColumnWidthChanged -= OnColumnWidthChanged;
            table.KeyDown -= OnTableKeyDown;
            table.MouseDown -= OnTableMouseDown;
            table.DoubleClick -= OnTableDoubleClick;
            table.Scroll -= OnTableScroll;
        }

        private bool IsCheckColumn(GridColumn column)
        {
            if (column.ColumnEdit != null)
            {
                return column.ColumnEdit is RepositoryItemCheckEdit;
            }
            Type type = Nullable.GetUnderlyingType(column.ColumnType) ?? column.ColumnType;
            return type == typeof(bool);
        }

        private void SyncColumns()
        {
            GridTable table = Table;
            if (table == null || GridControl.MainView != this)
            {
                return;
            }
            HideEditor();
            UpdateFindPanel();
            syncing = true;
            try
            {
                table.Columns.Clear();
                foreach (GridColumn column in visibleColumns)
                {
                    DataGridViewColumn tableColumn = IsCheckColumn(column)
                        ? new DataGridViewCheckBoxColumn { ThreeState = Nullable.GetUnderlyingType(column.ColumnType) != null }
                        : (DataGridViewColumn)new DataGridViewTextBoxColumn();
                    tableColumn.HeaderText = column.GetCaption();
                    tableColumn.Name = column.Name ?? column.FieldName;
                    tableColumn.Width = Math.Max(column.MinWidth, column.Width);
                    tableColumn.MinimumWidth = Math.Max(2, column.MinWidth);
                    tableColumn.ToolTipText = column.ToolTip;
                    tableColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
                    tableColumn.HeaderCell.SortGlyphDirection = column.SortOrder == ColumnSortOrder.Ascending ? SortOrder.Ascending : column.SortOrder == ColumnSortOrder.Descending ? SortOrder.Descending : SortOrder.None;
                    tableColumn.Tag = column;
                    table.Columns.Add(tableColumn);
                }
            }
            finally
            {
                syncing = false;
            }
            SyncRows();
        }

        private void SyncRows()
        {
            GridTable table = Table;
            if (table == null || GridControl.MainView != this)
            {
                return;
            }
            HideEditor();
            syncing = true;
            try
            {
                table.MultiSelect = OptionsSelection.MultiSelect;
                table.RowCount = table.ColumnCount == 0 ? 0 : order.Count + (NewItemRowPlace == NewItemRowPosition.None ? 0 : 1);
                table.Invalidate();
            }
            finally
            {
                syncing = false;
            }
            SyncCurrentCell();
        }

        private void SyncCurrentCell()
        {
            GridTable table = Table;
            if (table == null || GridControl.MainView != this || table.ColumnCount == 0)
            {
                return;
            }
            syncing = true;
            try
            {
                int tableRow = TableRowOf(focusedRowHandle);
                if (tableRow >= 0 && tableRow < table.RowCount)
                {
                    int columnIndex = Math.Max(0, focusedColumn == null ? 0 : visibleColumns.IndexOf(focusedColumn));
                    if (columnIndex < table.ColumnCount)
                    {
                        table.CurrentCell = table.Rows[tableRow].Cells[columnIndex];
                    }
                    if (!OptionsSelection.MultiSelect)
                    {
                        table.ClearSelection();
                    }
                    table.Rows[tableRow].Selected = true;
                }
            }
            catch (InvalidOperationException)
            {
                // The table refuses a current cell while it lays itself out; it is set on the next change.
            }
            finally
            {
                syncing = false;
            }
        }

        private GridColumn ColumnAt(int columnIndex)
        {
            return columnIndex >= 0 && columnIndex < visibleColumns.Count ? visibleColumns[columnIndex] : null;
        }

        private void OnCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            GridColumn column = ColumnAt(e.ColumnIndex);
            int rowHandle = RowHandleAt(e.RowIndex);
            if (column == null || !IsDataRow(rowHandle))
            {
                return;
            }
            object value = GetRowCellValue(rowHandle, column);
            if (IsCheckColumn(column))
            {
                e.Value = value is bool ? value : (object)(value as CheckState? == CheckState.Checked);
                return;
            }
            e.Value = GetDisplayText(rowHandle, column, value);
        }

        private void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            GridColumn column = ColumnAt(e.ColumnIndex);
            if (column != null && IsDataRow(RowHandleAt(e.RowIndex)))
            {
                AppearanceObject appearance = new AppearanceObject();
                OnRowCellStyle(RowHandleAt(e.RowIndex), column, appearance);
                if (!appearance.BackColor.IsEmpty)
                {
                    e.CellStyle.BackColor = appearance.BackColor;
                }
                if (!appearance.ForeColor.IsEmpty)
                {
                    e.CellStyle.ForeColor = appearance.ForeColor;
                }
                if (appearance.Font != null)
                {
                    e.CellStyle.Font = appearance.Font;
                }
            }
        }

        /// <summary>
        /// Lets the view's handlers style a cell.
        /// </summary>
        internal virtual void OnRowCellStyle(int rowHandle, GridColumn column, AppearanceObject appearance)
        {
        }

        private void OnCellClick(object sender, DataGridViewCellEventArgs e)
        {
            GridColumn column = ColumnAt(e.ColumnIndex);
            if (column != null && !IsCheckColumn(column) && OptionsBehavior.EditorShowMode != EditorShowMode.DoubleClick && focusedRowHandle == RowHandleAt(e.RowIndex))
            {
                ShowEditor(RowHandleAt(e.RowIndex), column);
            }
        }

        private void OnCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            GridColumn column = ColumnAt(e.ColumnIndex);
            if (column != null && !IsCheckColumn(column) && activeEditor == null)
            {
                ShowEditor(RowHandleAt(e.RowIndex), column);
            }
        }

        private void OnCellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            GridColumn column = ColumnAt(e.ColumnIndex);
            int rowHandle = RowHandleAt(e.RowIndex);
            if (column == null || !IsDataRow(rowHandle) || !IsCheckColumn(column) || !CanEdit(column))
            {
                return;
            }
            CancelEventArgs showing = new CancelEventArgs();
            ShowingEditor?.Invoke(this, showing);
            if (showing.Cancel)
            {
                return;
            }
            bool value = GetRowCellValue(rowHandle, column) is bool current && current;
            BaseContainerValidateEditorEventArgs args = new BaseContainerValidateEditorEventArgs(!value);
            ValidatingEditor?.Invoke(this, args);
            if (args.Valid)
            {
                SetRowCellValue(rowHandle, column, args.Value);
            }
        }

        private void OnCurrentCellChanged(object sender, EventArgs e)
        {
            if (syncing || Table.CurrentCell == null)
            {
                return;
            }
            GridColumn column = ColumnAt(Table.CurrentCell.ColumnIndex);
            focusedColumn = column;
            SetFocusedRow(RowHandleAt(Table.CurrentCell.RowIndex));
        }

        private void OnTableSelectionChanged(object sender, EventArgs e)
        {
            if (!syncing)
            {
                SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(CollectionChangeAction.Refresh, Table.CurrentCell == null ? GridControl.InvalidRowHandle : RowHandleAt(Table.CurrentCell.RowIndex)));
            }
        }

        private void OnColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            GridColumn column = ColumnAt(e.ColumnIndex);
            if (column == null)
            {
                return;
            }
            if (e.Button == MouseButtons.Right)
            {
                ShowColumnMenu(column, e.Location);
                return;
            }
            if (e.Button != MouseButtons.Left || !OptionsCustomization.AllowSort || column.OptionsColumn.AllowSort == DefaultBoolean.False)
            {
                return;
            }
            // Shift keeps the other columns' sorting, as in DevExpress. Ctrl+click, which clears a
            // column's sorting in DevExpress, sorts here like a plain click.
            ColumnSortOrder next = column.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
            foreach (GridColumn other in Columns)
            {
                if (other != column && other.SortOrder != ColumnSortOrder.None && (ModifierKeys & Keys.Shift) == 0)
                {
                    other.SortOrder = ColumnSortOrder.None;
                }
            }
            column.SortOrder = next;
            SyncColumns();
        }

        private static Keys ModifierKeys => Control.ModifierKeys;

        /// <summary>
        /// The menu of a column header, raised through the view's PopupMenuShowing first.
        /// </summary>
        internal virtual void ShowColumnMenu(GridColumn column, Point location)
        {
        }

        private void OnColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (!syncing && e.Column.Tag is GridColumn column)
            {
                syncing = true;
                column.Width = e.Column.Width;
                syncing = false;
            }
        }

        private void OnTableKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2 || e.KeyCode == Keys.Enter)
            {
                ShowEditor();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Delete && e.Control && OptionsBehavior.AllowDeleteRows != DefaultBoolean.False && OptionsBehavior.Editable)
            {
                DeleteRow(focusedRowHandle);
                e.Handled = true;
            }
        }

        private void OnTableMouseDown(object sender, MouseEventArgs e)
        {
            RaiseMouseDown(e);
        }

        private void OnTableDoubleClick(object sender, EventArgs e)
        {
            RaiseDoubleClick(e);
        }

        private void OnTableScroll(object sender, ScrollEventArgs e)
        {
            CloseEditor();
        }

        /// <summary>
        /// What is at a point of the grid control.
        /// </summary>
        internal GridHitInfo CalcHitInfoCore(Point point)
        {
            GridHitInfo info = new GridHitInfo();
            if (Table == null)
            {
                return info;
            }
            Point tablePoint = Table.PointToClient(GridControl.PointToScreen(point));
            DataGridView.HitTestInfo hit = Table.HitTest(tablePoint.X, tablePoint.Y);
            switch (hit.Type)
            {
                case DataGridViewHitTestType.Cell:
                    info.RowHandle = RowHandleAt(hit.RowIndex);
                    info.Column = ColumnAt(hit.ColumnIndex);
                    info.HitTest = GridHitTest.RowCell;
                    break;
                case DataGridViewHitTestType.RowHeader:
                    info.RowHandle = RowHandleAt(hit.RowIndex);
                    info.HitTest = GridHitTest.RowIndicator;
                    break;
                case DataGridViewHitTestType.ColumnHeader:
                    info.Column = ColumnAt(hit.ColumnIndex);
                    info.HitTest = GridHitTest.Column;
                    break;
                // Everything outside cells, row headers and column headers falls here as EmptyRow,
                // so ColumnEdge and Row are never reported. DevExpress reports those and further
                // areas of the view.
                default:
                    info.HitTest = GridHitTest.EmptyRow;
                    break;
            }
            return info;
        }

        internal DXMenuItemCollection BuildColumnMenu(GridColumn column)
        {
            DXMenuItemCollection items = new DXMenuItemCollection();
            if (!OptionsCustomization.AllowSort || column.OptionsColumn.AllowSort == DefaultBoolean.False)
            {
                return items;
            }
            items.Add(new DXMenuItem("Sort Ascending", (sender, e) => SortBy(column, ColumnSortOrder.Ascending)) { Tag = GridStringId.MenuColumnSortAscending });
            items.Add(new DXMenuItem("Sort Descending", (sender, e) => SortBy(column, ColumnSortOrder.Descending)) { Tag = GridStringId.MenuColumnSortDescending });
            items.Add(new DXMenuItem("Clear Sorting", (sender, e) => SortBy(column, ColumnSortOrder.None)) { Tag = GridStringId.MenuColumnClearSorting });
            return items;
        }

        private void SortBy(GridColumn column, ColumnSortOrder sortOrder)
        {
            foreach (GridColumn other in Columns)
            {
                if (other != column)
                {
                    other.SortOrder = ColumnSortOrder.None;
                }
            }
            column.SortOrder = sortOrder;
            SyncColumns();
        }

        internal void ShowMenu(DXMenuItemCollection items, Point location)
        {
            if (items.Count == 0 || Table == null)
            {
                return;
            }
            ContextMenuStrip strip = new ContextMenuStrip();
            foreach (DXMenuItem item in items)
            {
                if (!item.Visible)
                {
                    continue;
                }
                DXMenuItem current = item;
                ToolStripMenuItem menuItem = new ToolStripMenuItem(item.Caption, item.Image, (sender, e) => current.PerformClick()) { Enabled = item.Enabled };
                strip.Items.Add(menuItem);
            }
            strip.Closed += (sender, e) => strip.BeginInvoke(new Action(strip.Dispose));
            strip.Show(Table, location);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && observedList != null)
            {
                observedList.ListChanged -= OnListChanged;
                observedList = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Never raised in this stub, which applies no column filter. DevExpress raises it when a
        /// column's filter changes.
        /// </summary>
        public event EventHandler ColumnFilterChanged;
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum NewItemRowPosition
    {
        None,
        Top,
        Bottom
    }

    public enum GridMultiSelectMode
    {
        RowSelect,
        CellSelect,
        CheckBoxRowSelect
    }

    public enum GridMenuType
    {
        User,
        Summary,
        Column,
        Group,
        Row
    }

    public class GridOptionsBehavior : ColumnViewOptionsBehavior
    {
        public DefaultBoolean AllowFixedGroups { get; set; } = DefaultBoolean.Default;
    }

    public class GridOptionsSelection : ColumnViewOptionsSelection
    {
    }

    /// <summary>
    /// Of these options only NewItemRowPosition and FixedLineWidth are read anywhere in this stub.
    /// The others only keep their values and leave the table as it is, whereas in DevExpress they
    /// change what the view draws.
    /// </summary>
    public class GridOptionsView
    {
        public bool ShowGroupPanel { get; set; } = true;

        public bool ShowIndicator { get; set; } = true;

        public bool ColumnAutoWidth { get; set; } = true;

        public bool ShowColumnHeaders { get; set; } = true;

        public bool EnableAppearanceEvenRow { get; set; }

        public bool EnableAppearanceOddRow { get; set; }

        public bool ShowDetailButtons { get; set; } = true;

        public bool ShowGroupedColumns { get; set; }

        public bool ShowFooter { get; set; }

        private NewItemRowPosition newItemRowPosition;

        internal Action NewItemRowPositionChanged;

        public NewItemRowPosition NewItemRowPosition
        {
            get => newItemRowPosition;
            set
            {
                newItemRowPosition = value;
                NewItemRowPositionChanged?.Invoke();
            }
        }

        public int FixedLineWidth { get; set; } = 2;

        public bool AllowCellMerge { get; set; }
    }

    public class CustomRowCellEditEventArgs : EventArgs
    {
        public CustomRowCellEditEventArgs(int rowHandle, GridColumn column, RepositoryItem repositoryItem)
        {
            RowHandle = rowHandle;
            Column = column;
            RepositoryItem = repositoryItem;
        }

        public int RowHandle { get; }

        public GridColumn Column { get; }

        public RepositoryItem RepositoryItem { get; set; }
    }

    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);

    public class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, AppearanceObject appearance)
        {
            RowHandle = rowHandle;
            Column = column;
            Appearance = appearance;
        }

        public int RowHandle { get; }

        public GridColumn Column { get; }

        public AppearanceObject Appearance { get; }
    }

    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    public class FilterPopupExcelPrepareTemplateEventArgs : EventArgs
    {
        public FilterPopupExcelPrepareTemplateEventArgs(GridColumn column, Control template)
        {
            Column = column;
            Template = template;
        }

        public GridColumn Column { get; }

        public Control Template { get; }
    }

    public delegate void FilterPopupExcelPrepareTemplateEventHandler(object sender, FilterPopupExcelPrepareTemplateEventArgs e);

    public class InitNewRowEventArgs : EventArgs
    {
        public InitNewRowEventArgs(int rowHandle)
        {
            RowHandle = rowHandle;
        }

        public int RowHandle { get; }
    }

    public delegate void InitNewRowEventHandler(object sender, InitNewRowEventArgs e);

    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(GridMenuType menuType, GridViewMenu menu, GridHitInfo hitInfo)
        {
            MenuType = menuType;
            Menu = menu;
            HitInfo = hitInfo;
        }

        public GridMenuType MenuType { get; }

        public GridViewMenu Menu { get; }

        public GridHitInfo HitInfo { get; }

        public bool Allow { get; set; } = true;
    }

    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    /// <summary>
    /// A table of rows and columns with cell styling, per-cell editors and a column menu.
    /// </summary>
    public class GridView : ColumnView
    {
        public GridView()
        {
            OptionsView.NewItemRowPositionChanged = RefreshData;
        }

        public GridView(GridControl gridControl)
            : this()
        {
            GridControl = gridControl;
        }

        public event RowCellStyleEventHandler RowCellStyle;

        public event CustomRowCellEditEventHandler CustomRowCellEdit;

        public event PopupMenuShowingEventHandler PopupMenuShowing;

        public GridOptionsView OptionsView { get; } = new GridOptionsView();

        internal override NewItemRowPosition NewItemRowPlace => OptionsView.NewItemRowPosition;

        public new GridOptionsBehavior OptionsBehavior => (GridOptionsBehavior)base.OptionsBehavior;

        public new GridOptionsSelection OptionsSelection => (GridOptionsSelection)base.OptionsSelection;

        public int LevelIndent { get; set; } = -1;

        public int PreviewIndent { get; set; } = -1;

        public int DetailHeight { get; set; } = 350;

        public int FixedLineWidth
        {
            get => OptionsView.FixedLineWidth;
            set => OptionsView.FixedLineWidth = value;
        }

        public GridHitInfo CalcHitInfo(Point point)
        {
            return CalcHitInfoCore(point);
        }

        public GridHitInfo CalcHitInfo(int x, int y)
        {
            return CalcHitInfoCore(new Point(x, y));
        }

        public void ExpandAllGroups()
        {
        }

        public int GetChildRowCount(int rowHandle)
        {
            return 0;
        }

        public int GetChildRowHandle(int rowHandle, int childIndex)
        {
            return GridControl.InvalidRowHandle;
        }

        /// <summary>
        /// Shows the column chooser: a check box per column that shows or hides it.
        /// </summary>
        public void ShowCustomization()
        {
            // This stub shows a modal dialog of check boxes and returns only when the dialog
            // closes. DevExpress shows its column chooser as a floating window and returns at
            // once.
            using (Form form = new Form { Text = "Customization", FormBorderStyle = FormBorderStyle.SizableToolWindow, StartPosition = FormStartPosition.CenterParent, ClientSize = new Size(220, 300), ShowInTaskbar = false })
            {
                CheckedListBox list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, IntegralHeight = false };
                GridColumn[] columns = Columns.Where(column => column.OptionsColumn.AllowShowHide).ToArray();
                foreach (GridColumn column in columns)
                {
                    list.Items.Add(column.GetCaption(), column.Visible);
                }
                list.ItemCheck += (sender, e) => columns[e.Index].Visible = e.NewValue == CheckState.Checked;
                form.Controls.Add(list);
                form.ShowDialog(GridControl?.FindForm());
            }
        }

        /// <summary>
        /// Shows a print preview of the visible columns and rows as a table of text.
        /// </summary>
        public void ShowPrintPreview()
        {
            // Only captions and display text are printed, with no appearances, grouping or
            // footers. DevExpress prints the view as drawn, through its printing library.
            GridColumn[] columns = VisibleColumns.ToArray();
            int nextRow = 0;
            using (System.Drawing.Printing.PrintDocument document = new System.Drawing.Printing.PrintDocument())
            using (PrintPreviewDialog dialog = new PrintPreviewDialog { Document = document })
            {
                document.BeginPrint += (sender, e) => nextRow = 0;
                document.PrintPage += (sender, e) =>
                {
                    Font font = GridControl?.Font ?? SystemFonts.DefaultFont;
                    Rectangle bounds = e.MarginBounds;
                    int totalWidth = Math.Max(1, columns.Sum(column => column.Width));
                    float lineHeight = font.GetHeight(e.Graphics) + 4;
                    float y = bounds.Top;
                    void DrawLine(Func<GridColumn, string> text, Font lineFont)
                    {
                        float x = bounds.Left;
                        foreach (GridColumn column in columns)
                        {
                            float width = bounds.Width * column.Width / (float)totalWidth;
                            e.Graphics.DrawString(text(column), lineFont, Brushes.Black, new RectangleF(x, y, width - 4, lineHeight));
                            x += width;
                        }
                        y += lineHeight;
                    }
                    using (Font bold = new Font(font, FontStyle.Bold))
                    {
                        DrawLine(column => column.GetCaption(), bold);
                    }
                    while (nextRow < RowCount && y + lineHeight <= bounds.Bottom)
                    {
                        int row = nextRow++;
                        DrawLine(column => GetRowCellDisplayText(row, column), font);
                    }
                    e.HasMorePages = nextRow < RowCount;
                };
                dialog.ShowDialog(GridControl?.FindForm());
            }
        }

        /// <summary>
        /// The stand-in filters no columns, so there is nothing to clear.
        /// </summary>
        public void ClearColumnsFilter()
        {
        }

        internal override ColumnViewOptionsBehavior CreateOptionsBehavior()
        {
            return new GridOptionsBehavior();
        }

        internal override ColumnViewOptionsSelection CreateOptionsSelection()
        {
            return new GridOptionsSelection();
        }

        internal override RepositoryItem GetCellRepositoryItem(int rowHandle, GridColumn column, bool forEditing)
        {
            RepositoryItem item = column.ColumnEdit;
            if (CustomRowCellEdit != null)
            {
                CustomRowCellEditEventArgs args = new CustomRowCellEditEventArgs(rowHandle, column, item);
                CustomRowCellEdit(this, args);
                item = args.RepositoryItem;
            }
            return item;
        }

        internal override void OnRowCellStyle(int rowHandle, GridColumn column, AppearanceObject appearance)
        {
            RowCellStyle?.Invoke(this, new RowCellStyleEventArgs(rowHandle, column, appearance));
        }

        internal override void ShowColumnMenu(GridColumn column, Point location)
        {
            if (!OptionsMenu.EnableColumnMenu)
            {
                return;
            }
            GridViewMenu menu = new GridViewMenu(this);
            foreach (DXMenuItem item in BuildColumnMenu(column))
            {
                menu.Items.Add(item);
            }
            GridHitInfo hitInfo = new GridHitInfo { Column = column, HitTest = GridHitTest.Column };
            PopupMenuShowingEventArgs args = new PopupMenuShowingEventArgs(GridMenuType.Column, menu, hitInfo);
            PopupMenuShowing?.Invoke(this, args);
            if (args.Allow)
            {
                ShowMenu(menu.Items, location);
            }
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest
    {
        None,
        EmptyRow,
        Column,
        ColumnEdge,
        RowIndicator,
        RowCell,
        Row
    }

    /// <summary>
    /// What is at a point of a grid: a row, a cell, a column header.
    /// </summary>
    public class GridHitInfo
    {
        public int RowHandle { get; set; } = GridControl.InvalidRowHandle;

        public GridColumn Column { get; set; }

        public GridHitTest HitTest { get; set; }

        public bool InRow => RowHandle >= 0 && (HitTest == GridHitTest.RowCell || HitTest == GridHitTest.RowIndicator);

        public bool InRowCell => HitTest == GridHitTest.RowCell;

        public bool IsValid => HitTest != GridHitTest.None;
    }
}
