// Stand-in of DevExpress WinForms (vertical grid of category and editor rows) for building and running alleBex without DevExpress.

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid
{
    public class VGridOptionsView
    {
        public int FixedLineWidth { get; set; } = 2;
    }

    /// <summary>
    /// Rows of captions and values shown in a two-column DataGridView; a click on a category row
    /// expands or collapses it.
    /// </summary>
    public class VGridControl : Control, ISupportInitialize
    {
        private readonly DataGridView table = new DataGridView();

        private readonly List<BaseRow> shownRows = new List<BaseRow>();

        private object dataSource;

        private int initCount;

        public VGridControl()
        {
            Rows = new VGridRows(this, null);
            table.Dock = DockStyle.Fill;
            table.AllowUserToAddRows = false;
            table.AllowUserToDeleteRows = false;
            table.AllowUserToResizeRows = false;
            table.RowHeadersVisible = false;
            table.ColumnHeadersVisible = false;
            table.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            table.EditMode = DataGridViewEditMode.EditProgrammatically;
            table.BackgroundColor = SystemColors.Window;
            table.BorderStyle = BorderStyle.None;
            table.Columns.Add(new DataGridViewTextBoxColumn { Name = "Caption", Width = 120, ReadOnly = true });
            table.Columns.Add(new DataGridViewTextBoxColumn { Name = "Value", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill, ReadOnly = true });
            table.CellClick += OnCellClick;
            Controls.Add(table);
        }

        public event RowChangedEventHandler RowChanged;

        public event EventHandler DataSourceChanged;

        public VGridRows Rows { get; }

        public VGridOptionsView OptionsView { get; } = new VGridOptionsView();

        public int RecordWidth { get; set; } = 100;

        public int RowHeaderWidth
        {
            get => table.Columns[0].Width;
            set => table.Columns[0].Width = Math.Max(2, value);
        }

        public object DataSource
        {
            get => dataSource;
            // Rows are not bound to the new source in this stub, unlike DevExpress, which fills
            // each row from the field named by its FieldName; only DataSourceChanged is raised.
            set
            {
                dataSource = value;
                DataSourceChanged?.Invoke(this, EventArgs.Empty);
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
            Rebuild();
        }

        public void BeginUpdate()
        {
            initCount++;
        }

        public void EndUpdate()
        {
            EndInit();
        }

        /// <summary>
        /// Stores the value of an unbound row for a record (the stand-in keeps one value per row and record).
        /// </summary>
        public void SetCellValue(BaseRow row, int recordIndex, object value)
        {
            row.SetValue(recordIndex, value);
            Rebuild();
        }

        /// <summary>
        /// A row is visible when it and its parents are visible and its parents are expanded.
        /// </summary>
        public bool IsRowVisible(BaseRow row)
        {
            for (BaseRow parent = row?.ParentRow; parent != null; parent = parent.ParentRow)
            {
                if (!parent.Expanded || !parent.Visible)
                {
                    return false;
                }
            }
            return row != null && row.Visible && row.Grid == this;
        }

        internal void OnRowChanged(BaseRow row, RowChangeTypeEnum changeType)
        {
            Rebuild();
            RowChanged?.Invoke(this, new RowChangedEventArgs(row, changeType));
        }

        internal void Rebuild()
        {
            if (initCount > 0)
            {
                return;
            }
            shownRows.Clear();
            table.Rows.Clear();
            AddRows(Rows, 0);
        }

        private void AddRows(VGridRows rows, int level)
        {
            foreach (BaseRow row in rows)
            {
                if (!row.Visible)
                {
                    continue;
                }
                bool category = row is CategoryRow;
                string caption = new string(' ', level * 2) + (category ? (row.Expanded ? "- " : "+ ") : string.Empty) + row.Properties.Caption;
                // Only record 0 is shown in this stub, unlike DevExpress, where each record gets
                // its own value column. Values that SetCellValue stores for other records are kept
                // but never displayed.
                int index = table.Rows.Add(caption, category ? string.Empty : row.Properties.GetDisplayText(row.GetValue(0)));
                if (category)
                {
                    table.Rows[index].DefaultCellStyle.Font = new Font(table.Font, FontStyle.Bold);
                    table.Rows[index].DefaultCellStyle.BackColor = SystemColors.Control;
                }
                shownRows.Add(row);
                if (row.Expanded)
                {
                    AddRows(row.ChildRows, level + 1);
                }
            }
        }

        private void OnCellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.RowIndex < shownRows.Count && shownRows[e.RowIndex] is CategoryRow row)
            {
                row.Expanded = !row.Expanded;
            }
        }
    }
}

namespace DevExpress.XtraVerticalGrid.Rows
{
    public class RowProperties
    {
        public string Caption { get; set; } = string.Empty;

        public string FieldName { get; set; } = string.Empty;

        public bool ReadOnly { get; set; }

        public object Value { get; set; }

        internal string GetDisplayText(object value)
        {
            return value?.ToString() ?? string.Empty;
        }
    }

    /// <summary>
    /// A row of a vertical grid with its child rows.
    /// </summary>
    public abstract class BaseRow
    {
        private readonly Dictionary<int, object> values = new Dictionary<int, object>();

        private bool expanded = true;

        protected BaseRow()
        {
            ChildRows = new VGridRows(null, this);
        }

        public RowProperties Properties { get; } = new RowProperties();

        public VGridRows ChildRows { get; }

        internal BaseRow ParentRow { get; set; }

        public VGridControl Grid => ParentRow != null ? ParentRow.Grid : OwnerGrid;

        internal VGridControl OwnerGrid { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Setting Visible here triggers no rebuild, unlike DevExpress, which hides or shows the
        /// row at once. The change appears only when some other change calls Rebuild.
        /// </summary>
        public bool Visible { get; set; } = true;

        public bool Expanded
        {
            get => expanded;
            set
            {
                if (expanded == value)
                {
                    return;
                }
                expanded = value;
                Grid?.OnRowChanged(this, RowChangeTypeEnum.Expanded);
            }
        }

        internal object GetValue(int recordIndex)
        {
            return values.TryGetValue(recordIndex, out object value) ? value : Properties.Value;
        }

        internal void SetValue(int recordIndex, object value)
        {
            values[recordIndex] = value;
        }
    }

    public class EditorRow : BaseRow
    {
        public EditorRow()
        {
        }

        public EditorRow(string fieldName)
        {
            Properties.FieldName = fieldName;
        }
    }

    public class CategoryRow : BaseRow
    {
        public CategoryRow()
        {
        }

        public CategoryRow(string caption)
        {
            Properties.Caption = caption;
        }
    }

    public class VGridRows : ItemCollection<BaseRow>
    {
        private readonly VGridControl grid;

        private readonly BaseRow owner;

        internal VGridRows(VGridControl grid, BaseRow owner)
        {
            this.grid = grid;
            this.owner = owner;
        }


        protected override void InsertItem(int index, BaseRow item)
        {
            item.ParentRow = owner;
            item.OwnerGrid = grid;
            base.InsertItem(index, item);
            (owner?.Grid ?? grid)?.Rebuild();
        }

        protected override void RemoveItem(int index)
        {
            BaseRow item = this[index];
            base.RemoveItem(index);
            item.ParentRow = null;
            item.OwnerGrid = null;
            (owner?.Grid ?? grid)?.Rebuild();
        }

        protected override void ClearItems()
        {
            foreach (BaseRow item in this)
            {
                item.ParentRow = null;
                item.OwnerGrid = null;
            }
            base.ClearItems();
            (owner?.Grid ?? grid)?.Rebuild();
        }
    }
}

namespace DevExpress.XtraVerticalGrid.Events
{
    public enum RowChangeTypeEnum
    {
        Value,
        Expanded,
        Visible,
        Caption
    }

    public class RowChangedEventArgs : EventArgs
    {
        public RowChangedEventArgs(BaseRow row, RowChangeTypeEnum changeType)
        {
            Row = row;
            ChangeType = changeType;
        }

        public BaseRow Row { get; }

        public RowChangeTypeEnum ChangeType { get; }
    }

    public delegate void RowChangedEventHandler(object sender, RowChangedEventArgs e);
}
