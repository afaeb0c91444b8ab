using System;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;

namespace alleBex
{
    internal partial class ColumnGridBinder<T> where T : new()
    {
        /// <summary>
        /// Binds a column through a getter and setter under the column's own field name.
        /// </summary>
        public ColumnGridBinder<T> BindProperty<TValue>(GridColumn column, Func<T, TValue> getter, Action<T, TValue> setter)
        {
            return BindProperty(column, getter, setter, column.FieldName);
        }

        /// <summary>
        /// Gives the navigator's append, remove, edit, end-edit and cancel-edit buttons their own
        /// actions in place of the standard ones; a null action keeps the standard one. The last
        /// action runs whenever one of these buttons is clicked.
        /// </summary>
        public ColumnGridBinder<T> WithRowActions(Action append, Action remove, Action edit, Action endEdit, Action cancelEdit, Action afterAction)
        {
            NavigatorButtons buttons = Grid.EmbeddedNavigator.Buttons;
            NavigatorButtonBase[] rowButtons = { buttons.Append, buttons.Remove, buttons.Edit, buttons.EndEdit, buttons.CancelEdit };
            Action[] actions = { append, remove, edit, endEdit, cancelEdit };
            Grid.EmbeddedNavigator.ButtonClick += (sender, e) =>
            {
                int index = Array.IndexOf(rowButtons, e.Button);
                if (index < 0)
                {
                    return;
                }
                if (actions[index] != null)
                {
                    actions[index]();
                    e.Handled = true;
                }
                afterAction?.Invoke();
            };
            return this;
        }

        /// <summary>
        /// Makes every column read-only.
        /// </summary>
        public ColumnGridBinder<T> AsReadOnly()
        {
            foreach (GridColumn column in View.Columns)
            {
                column.OptionsColumn.ReadOnly = true;
            }
            return this;
        }

        /// <summary>
        /// Removes the view's columns that the binder holds no binding for, other than the status
        /// columns.
        /// </summary>
        public ColumnGridBinder<T> RemoveExtraColumns()
        {
            foreach (GridColumn column in View.Columns.Cast<GridColumn>().Where(column => !Columns.ContainsKey(column) && !IsStatusColumn(column)).ToArray())
            {
                View.Columns.Remove(column);
            }
            return this;
        }
    }
}
