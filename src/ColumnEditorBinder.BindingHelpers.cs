/*
 * Binds grid columns and editors to row data through small closure-style classes. Each class holds
 * the fields one delegate needs, such as a view, a column, a getter/setter pair or a name set, and
 * exposes an instance method that is handed to an event or a LINQ query. Typed accessors cast the
 * boxed row and value to concrete types, so CustomColumnValueHandler can serve unbound-column
 * reads and writes through untyped delegates. Other helpers keep a group of check edits in step,
 * enable a control from a check edit, filter checked list box items by name, and copy column
 * settings into a lookup view. Several results depend on integers read from ConstantTable at fixed
 * keys.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using CheckedListBoxControl = DevExpress.XtraEditors.CheckedListBoxControl;

namespace alleBex
{
    internal static partial class ColumnEditorBinder
    {
        private sealed partial class CheckEditGroup
        {
            /// <summary>
            /// Runs for each edit passed to Subscribe. When the sender becomes checked, it applies
            /// the ApplyCheckEdit delegate to the edits that the matcher selects against the
            /// sender. Otherwise, if no edit in CheckEdits passes IsCheckEditChecked, it writes a
            /// table-derived flag back to the sender. Both delegates are created on first use and
            /// kept in DelegateCache, so later events reuse them.
            /// </summary>
            internal void OnCheckEditChanged(object sender, EventArgs e)
            {
                // A new matcher per event carries the sender into the Where predicate.
                CheckEditMatcher matcher = new CheckEditMatcher();
                matcher.Source = (CheckEdit)sender;
                if (matcher.Source.Checked)
                {
                    QueryHelpers.ForEach(CheckEdits.Where(matcher.MatchesSource),
                        DelegateCache.ApplyCheckEdit ?? (DelegateCache.ApplyCheckEdit = DelegateCache.Instance.SetCheckEditChecked));
                    return;
                }

                if (CollectionHelper.None(CheckEdits,
                        DelegateCache.CheckEditPredicate ?? (DelegateCache.CheckEditPredicate = DelegateCache.Instance.IsCheckEditChecked)))
                {
                    matcher.Source.Checked = ConstantTable.ReadInt32(69512) != 0;
                }
            }

            /// <summary>
            /// Adds no edit to CheckEdits; it only wires the handler, so each edit must be
            /// subscribed separately.
            /// </summary>
            internal void Subscribe(CheckEdit checkEdit)
            {
                checkEdit.CheckedChanged += OnCheckEditChanged;
            }

            /// <summary>
            /// Equals compares against Current, so with a null Current this returns false for every
            /// edit.
            /// </summary>
            internal bool IsSelected(CheckEdit checkEdit)
            {
                return checkEdit.Equals(Current);
            }
        }

        /// <summary>
        /// Turns the reference match into 1 or 0 and compares it with the integer at key 69516.
        /// Depending on that value, the predicate selects either the sender alone or every other
        /// edit. Any value other than 0 or 1 selects none.
        /// </summary>
        private sealed class CheckEditMatcher
        {
            public CheckEdit Source;

            internal bool MatchesSource(CheckEdit checkEdit)
            {
                return (Source.Equals(checkEdit) ? 1 : 0) == ConstantTable.ReadInt32(69516);
            }
        }

        /// <summary>
        /// A null row comes back as null because TRow is a reference type. A row of another type
        /// throws InvalidCastException.
        /// </summary>
        private sealed class ColumnRowGetter<TRow> where TRow : class
        {
            public ColumnView View;

            internal TRow GetRow(int rowHandle)
            {
                return (TRow)View.GetRow(rowHandle);
            }
        }

        /// <summary>
        /// Matches items by their ToString text, unlike CheckedListBoxAdapter.ContainsItem, which
        /// compares the item's Value.
        /// </summary>
        private sealed class CheckedItemFilter
        {
            public HashSet<string> SelectedNames;

            internal bool ContainsItem(CheckedListBoxItem item)
            {
                return SelectedNames.Contains(item.ToString());
            }
        }

        private sealed class CheckedListBoxAdapter
        {
            public CheckedListBoxControl ListBox;
            public HashSet<string> SelectedNames;

            /// <summary>
            /// Every index receives the same checked flag, derived from key 69520.
            /// </summary>
            internal void SetItemChecked(int index)
            {
                ListBox.SetItemChecked(index, ConstantTable.ReadInt32(69520) != 0);
            }

            internal bool ContainsItem(CheckedListBoxItem item)
            {
                // The cast makes Enumerable.Contains scan the set with object equality, so a Value
                // that is not a string never matches.
                return ((IEnumerable<object>)SelectedNames).Contains(item.Value);
            }

            internal int IndexOfItem(CheckedListBoxItem item)
            {
                // Returns -1 when the item is not in ListBox.Items.
                return ListBox.Items.IndexOf(item);
            }

            internal void SetItemCheckState(int index)
            {
                // The state is the integer at key 69524 cast to CheckState, the same for every
                // index.
                ListBox.SetItemCheckState(index, (CheckState)ConstantTable.ReadInt32(69524));
            }
        }

        private sealed class ExportContext<TKey>
        {
            public Stream Content;
            public string FileName;
            public object FilterValue;

            /// <summary>
            /// Meant for an XtraMessageShowing handler. It passes the form about to be shown, with
            /// Content and FileName, to ApplyFormLayout.
            /// </summary>
            internal void ShowExportDialog(object sender, XtraMessageShowingArgs e)
            {
                ApplyFormLayout((XtraForm)e.Form, Content, FileName, ConstantTable.ReadInt32(69528) != 0);
            }

            internal bool MatchesFilter(KeyValuePair<TKey, string> pair)
            {
                // FilterValue is cast to string on each call, so a non-string value throws
                // InvalidCastException. The == comparison is an ordinal string comparison.
                return pair.Value == (string)FilterValue;
            }
        }

        private sealed class CheckBoxContext
        {
            public Control Target;
            public CheckEdit SourceEdit;

            /// <summary>
            /// Call once to set the initial state; HandleChanged keeps Target.Enabled equal to
            /// SourceEdit.Checked after that.
            /// </summary>
            internal void ApplyCheckedState()
            {
                Target.Enabled = SourceEdit.Checked;
            }

            internal void HandleChanged(object sender, EventArgs e)
            {
                ApplyCheckedState();
            }
        }

        private sealed class GridRowSelectionFilter
        {
            public GridView Grid;

            internal bool IsRowSelected(int rowHandle)
            {
                // Works the same way as CheckEditMatcher: the 1/0 selection result is compared
                // with key 69532. The predicate therefore passes selected rows or unselected rows.
                return (Grid.IsRowSelected(rowHandle) ? 1 : 0) == ConstantTable.ReadInt32(69532);
            }
        }

        /// <summary>
        /// The accessor classes below unbox values. A value of another type throws
        /// InvalidCastException, and a null value throws NullReferenceException for value types.
        /// </summary>
        private sealed class DateColumnBinding<TRow>
        {
            public Func<TRow, DateTime> Getter;
            public Action<TRow, DateTime> Setter;

            internal object GetValue(object row)
            {
                return Getter((TRow)row);
            }

            internal void SetValue(object row, object value)
            {
                Setter((TRow)row, (DateTime)value);
            }
        }

        private sealed class DoubleAccessor<TRow>
        {
            public Func<TRow, double> Getter;
            public UnitSettings Format;
            public Action<TRow, double> Setter;

            /// <summary>
            /// Values are shown as text formatted with the active document's units and Format. A
            /// formatting flag is taken from key 69536.
            /// </summary>
            internal object GetValue(object row)
            {
                return RevitExtensions.FormatValue(Getter((TRow)row), ResourceSource.ActiveDocument, Format, ConstantTable.ReadInt32(69536) != 0);
            }

            internal void SetValue(object row, object value)
            {
                // Expects the edited display string and parses it back with the same document and
                // Format before passing it to Setter.
                Setter((TRow)row, RevitExtensions.ParseDisplayValue((string)value, ResourceSource.ActiveDocument, Format));
            }
        }

        private sealed class DecimalAccessor<TRow>
        {
            public Func<TRow, decimal> Getter;
            public Action<TRow, decimal> Setter;

            internal object GetValue(object row)
            {
                return Getter((TRow)row);
            }

            internal void SetValue(object row, object value)
            {
                Setter((TRow)row, (decimal)value);
            }
        }

        private sealed class IntAccessor<TRow>
        {
            public Func<TRow, int> Getter;
            public Action<TRow, int> Setter;

            internal object GetValue(object row)
            {
                return Getter((TRow)row);
            }

            internal void SetValue(object row, object value)
            {
                Setter((TRow)row, (int)value);
            }
        }

        private sealed class BoolAccessor<TRow>
        {
            public Func<TRow, bool> Getter;
            public Action<TRow, bool> Setter;

            internal object GetValue(object row)
            {
                return Getter((TRow)row);
            }

            internal void SetValue(object row, object value)
            {
                Setter((TRow)row, (bool)value);
            }
        }

        private sealed class StringAccessor<TRow>
        {
            public Func<TRow, string> Getter;
            public Action<TRow, string> Setter;

            internal object GetValue(object row)
            {
                return Getter((TRow)row);
            }

            internal void SetValue(object row, object value)
            {
                Setter((TRow)row, (string)value);
            }
        }

        private sealed class CustomColumnValueHandler
        {
            public GridColumn Column;
            public Func<object, object> ValueGetter;
            public Action<object, object> ValueSetter;

            internal void HandleCustomColumnData(object sender, CustomColumnDataEventArgs e)
            {
                object row = e.Row;
                // Events for other columns are ignored, so one handler per column can share the
                // same view event.
                if (e.Column == Column)
                {
                    if (e.IsGetData)
                    {
                        e.Value = ValueGetter(row);
                        return;
                    }

                    // A request that is neither a get nor a set leaves the row untouched.
                    if (e.IsSetData)
                    {
                        ValueSetter(row, e.Value);
                    }
                }
            }
        }

        private sealed class GridLookUpBuilder
        {
            public RepositoryItemGridLookUpEdit LookUpEdit;

            internal void ConfigureColumn(GridColumn column)
            {
                // AddVisible appends a visible column with the same field name and caption to the
                // lookup's dropdown view.
                GridColumn lookUpColumn = LookUpEdit.View.Columns.AddVisible(column.FieldName, column.Caption);
                // The editor is shared by reference, while the two format objects are copied with
                // Assign.
                lookUpColumn.ColumnEdit = column.ColumnEdit;
                lookUpColumn.DisplayFormat.Assign(column.DisplayFormat);
                lookUpColumn.GroupFormat.Assign(column.GroupFormat);
            }
        }

        private sealed class ParameterBinding
        {
            public Document RevitDocument;
            public UnitSettings Format;

            /// <summary>
            /// Each call returns a new repository item with unit conversion attached for
            /// RevitDocument and Format.
            /// </summary>
            internal RepositoryItemTextEdit CreateTextEdit()
            {
                RepositoryItemTextEdit edit = new RepositoryItemTextEdit();
                AttachValueConversion(edit, RevitDocument, Format);
                return edit;
            }
        }

        private sealed class NamedItemFilter<TItem> where TItem : RepositoryItem
        {
            public string RepositoryName;

            internal bool MatchesName(TItem item)
            {
                // Uses an ordinal comparison of the item's ToString text with RepositoryName.
                return ((object)item).ToString() == RepositoryName;
            }
        }

        private sealed partial class EditFilterContext
        {
            public GridColumn Column;
            public Document RevitDocument;
            public UnitSettings FormatOptions;
            public Action<BaseEdit> EditorAction;
        }
    }
}
