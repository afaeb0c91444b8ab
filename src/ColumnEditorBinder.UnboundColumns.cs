/*
 * Extension helpers that wire DevExpress grid columns and tree lists to plain code. The
 * BindUnbound overloads turn typed getter/setter delegates into object-based ones and hand them to
 * BindUnboundColumn, which answers the view's CustomUnboundColumnData event for that one column.
 * The Create…Editor methods build a repository editor, attach it as the column's ColumnEdit and
 * return it for further setup.
 */
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DevExpress.Data;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

// ReSharper disable once CheckNamespace
namespace alleBex
{
    internal static partial class ColumnEditorBinder
    {
        public static void BindUnboundBoolColumn<T>(this GridColumn column, System.Func<T, bool> func, System.Action<T, bool> setFunc = null)
        {
            // A missing setter becomes a no-op, so edits typed into the cell are accepted by the
            // grid but never stored.
            if (setFunc == null)
            {
                setFunc = (item, value) => { };
            }
            BindUnboundColumn(column, UnboundColumnType.Boolean, o => func((T)o), (o, value) => setFunc((T)o, (bool)value));
        }

        public static void BindUnboundBoolColumn<T>(this GridColumn column, System.Func<T, string> func, System.Action<T, string> setFunc = null)
        {
            if (setFunc == null)
            {
                setFunc = (item, value) => { };
            }
            // Registers the column as a String unbound column despite the method name. The casts
            // throw if a row is not a T.
            BindUnboundColumn(column, UnboundColumnType.String, o => func((T)o), (o, value) => setFunc((T)o, (string)value));
        }

        public static void BindUnboundBoolColumn<T>(this GridColumn column, System.Func<T, int> func, System.Action<T, int> setFunc = null)
        {
            if (setFunc == null)
            {
                setFunc = (item, value) => { };
            }
            BindUnboundColumn(column, UnboundColumnType.Integer, o => func((T)o), (o, value) => setFunc((T)o, (int)value));
        }

        private static void BindUnboundColumn(GridColumn column, UnboundColumnType unboundColumnType, System.Func<object, object> func, System.Action<object, object> setFunc)
        {
            column.UnboundType = unboundColumnType;
            // The handler is attached to the whole view, so it must filter on the column. Each
            // call adds one more handler to the view.
            column.View.CustomUnboundColumnData += (sender, args) =>
            {
                if (args.Column == column)
                {
                    // IsGetData is true when the grid reads the cell and false when it posts an
                    // edited value back.
                    if (args.IsGetData)
                    {
                        args.Value = func(args.Row);
                    }
                    else
                    {
                        setFunc(args.Row, args.Value);
                    }
                }
            };
        }

        public static IEnumerable<TreeListNode> EnumerateTreeNodes(this TreeList treeList)
        {
            foreach (var item in treeList.GetNodeList())
            {
                yield return item;
            }
        }

        public static IEnumerable<T> EnumerateTreeNodeValues<T>(this TreeList treeList)
        {
            // OfType skips nodes whose Tag is null or of another type, so the result can be
            // shorter than the node list.
            return treeList.EnumerateTreeNodes().Cast<TreeListNode>().Select(o => o.Tag).OfType<T>();
        }

        public static RepositoryItemComboBox CreateComboBoxEditor<T>(this GridColumn column, IEnumerable<T> items, bool readOnly)
        {
            RepositoryItemComboBox comboBox = new RepositoryItemComboBox();
            // DisableTextEditor lets the user only pick from the list, while Standard also allows
            // free typing.
            comboBox.TextEditStyle = readOnly ? TextEditStyles.DisableTextEditor : TextEditStyles.Standard;
            comboBox.Items.Clear();
            comboBox.Items.AddRange(items.Cast<object>().ToArray());
            column.ColumnEdit = comboBox;
            return comboBox;
        }

        public static RepositoryItemLookUpEdit CreateLookUpEditor<T>(this GridColumn column, Dictionary<T, string> list)
        {
            RepositoryItemLookUpEdit lookup = new RepositoryItemLookUpEdit();
            lookup.DataSource = list;
            // A Dictionary is bound as its KeyValuePair entries, so "Key" and "Value" name their
            // properties.
            lookup.DisplayMember = "Value";
            lookup.ValueMember = "Key";
            lookup.Columns.Clear();
            lookup.Columns.Add(new LookUpColumnInfo(lookup.DisplayMember));
            // Shrinks the drop-down to the entry count, e.g. 3 entries with a default of 7 rows
            // gives 3.
            lookup.DropDownRows = System.Math.Min(list.Count, lookup.DropDownRows);
            column.ColumnEdit = lookup;

            return lookup;
        }


        public static void SetCellValueIfChanged(this GridView view, int rowHandle, GridColumn column, object value)
        {
            // The static Equals handles nulls, but boxed values of different types, such as 5 and
            // 5L, count as changed.
            if (!Equals(view.GetRowCellValue(rowHandle, column), value))
            {
                view.SetRowCellValue(rowHandle, column, value);
            }
        }

        public static RepositoryItemGridLookUpEdit CreateGridLookUpEditor(this GridColumn column, object dataSource, string valueMember, string displayMember, IEnumerable<GridColumn> visibleColumns)
        {
            var lookup = new RepositoryItemGridLookUpEdit();
            lookup.DataSource = dataSource;
            lookup.DisplayMember = displayMember;
            lookup.ValueMember = valueMember;
            lookup.View.OptionsView.ShowColumnHeaders = false;
            visibleColumns.Each(o => lookup.View.Columns.Add(o));

            // Sizes the popup at 150 pixels per visible column, e.g. three columns give 450 by
            // 400.
            lookup.PopupFormSize = new Size(lookup.View.VisibleColumns.Count * 150, 400);
            column.ColumnEdit = lookup;
            return lookup;
        }

    }
}
