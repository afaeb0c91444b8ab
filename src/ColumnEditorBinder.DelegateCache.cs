/*
 * Supplies the grid's unbound column values by routing each read or write to a per-column Revit
 * parameter set, keyed by the row's element id. Extension methods attach DevExpress
 * filter-template and value-conversion handlers. Each handler lives on a small object that holds
 * the Revit document and unit settings, so the handler can use them later when the event fires.
 * DelegateCache and the generic helper classes each pair static delegate fields with a single
 * shared Instance whose methods fit those delegate signatures. Many DelegateCache methods take
 * their flags and enum values from ConstantTable rather than from literals.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using DB = Autodesk.Revit.DB;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList.Nodes;

namespace alleBex
{
    internal static partial class ColumnEditorBinder
    {        
        #region private helpers

        // Private helper method to handle CustomColumnData logic
        private static void HandleCustomColumnData(object sender, CustomColumnDataEventArgs e)
        {
            // The row is read through dynamic, so Id is bound at runtime and then converted to
            // ElementId. A row type without an Id member throws at runtime instead of failing to
            // compile. A null id or column ends the handler before any column cast.
            DB.ElementId elementId = ((dynamic)e.Row).Id;
            if (elementId == null || e.Column == null)
                return;

            // The element collection comes from the column itself, so each column reads and writes
            // through its own parameter set.
            ElementCollection<DB.Element> elements = ElementCollectionCaster.CastToElementCollection(e.Column);

            // On a read, a missing parameter set yields ObjectHolder.Value instead of leaving
            // e.Value unset. The early return keeps the write branch from running on the same
            // event.
            if (e.IsGetData)
            {
                ElementParameterSet parameters = elements.Parameters;
                e.Value = parameters == null ? ObjectHolder.Value : parameters.GetValue(elementId);
                return;
            }
            // On a write, a missing parameter set makes the edit a silent no-op, so the edited
            // value is not stored anywhere.
            if (e.IsSetData)
            {
                ElementParameterSet parameters = elements.Parameters;
                if (parameters == null)
                    return;

                parameters.SetValue(elementId, e.Value);
            }
        }
        #endregion



        #region dev express extensions

        /// <summary>
        /// Each call creates a new context and adds its handler to the column's view. A second call
        /// for the same column therefore subscribes a second handler to the view.
        /// </summary>
        public static void AttachFilterTemplate(
            this GridColumn col,
            DB.Document doc,
            UnitSettings format)
        {
            // The context keeps the column, document and units. Because the view's event holds a
            // delegate to it, the context lives as long as that subscription.
            EditFilterContext context = new EditFilterContext();
            context.Column = col;
            context.RevitDocument = doc;
            context.FormatOptions = format;
            context.Column.View.FilterPopupExcelPrepareTemplate +=
                new FilterPopupExcelPrepareTemplateEventHandler(context.OnFilterPopupPrepareTemplate);
        }

        #region grid row editor

        /// <summary>
        /// Both conversion directions share one converter, so display formatting and parsing of
        /// typed input use the same document and unit settings. FormatEditValue turns the stored
        /// value into display form, and ParseEditValue turns user input back into an edit value.
        /// </summary>
        public static void AttachValueConversion(
            this RepositoryItem item,
            DB.Document doc, 
            UnitSettings format)
        {
            EditValueConverter converter = new EditValueConverter();
            converter.RevitDocument = doc;
            converter.FormatOptions = format;
            item.FormatEditValue += new ConvertEditValueEventHandler(converter.OnConvertToDisplay);
            item.ParseEditValue += new ConvertEditValueEventHandler(converter.OnConvertToEdit);
        }
        #endregion

        #region misc

        /// <summary>
        /// For 2.345 s elapsed, s is 2 (truncated), ms is 2345 and msPart is 345, so the result is
        /// "= 2.2345.345s". Elapsed is read once for each part.
        /// </summary>
        public static string FormatElapsedTime(this Stopwatch timer)
        {
            string _thisTime;
            TimeSpan timeSpan = timer.Elapsed;
            int s = (int)timeSpan.TotalSeconds;
            timeSpan = timer.Elapsed; double ms = timeSpan.TotalMilliseconds;
            timeSpan = timer.Elapsed; int msPart = timeSpan.Milliseconds;
            _thisTime = "= " + s + "." + ms + "." + msPart + "s";
            return _thisTime;
        }
        #endregion
        #endregion

        /// <summary>
        /// The static delegate fields start null. Of these, only ChildNodeSelector is filled here,
        /// lazily in GetDescendants. The others are presumably bound to Instance methods by their
        /// callers.
        /// </summary>
        [Serializable]
        internal sealed class DelegateCache
        {
            public static Action ResetAction;
            public static Action<GridView> ConfigureGridView;
            public static Func<Control, bool> ControlFilter;
            public static Func<Control, bool> ControlPredicate;
            public static Func<EditorButton, bool> EllipsisButtonFilter;
            public static Action<Bar> ConfigureBar;
            public static Func<DB.ReferencePlane, string> PlaneNameSelector;
            public static Func<DB.ReferencePlane, int> PlaneIdSelector;
            public static Func<DB.ReferencePlane, string> PlaneLabelSelector;
            public static Action<CheckEdit> ApplyCheckEdit;
            public static Func<CheckEdit, bool> CheckEditPredicate;
            public static Action<CheckEdit> ApplyCheckEditState;
            public static Func<CheckedListBoxItem, bool> ItemCheckedPredicate;
            public static Func<CheckedListBoxItem, string> ItemDisplayText;
            public static Action<CheckedListBoxItem> CheckItemAction;
            public static Action<CheckedListBoxItem> UncheckItemAction;
            public static Func<string, int, string> SuffixTrimmer;
            public static EventHandler<XtraMessageShowingArgs> OnMessageShowing;
            public static Func<TreeListNode, IEnumerable<TreeListNode>> ChildNodeSelector;
            public static Func<TreeListNode, IEnumerable<TreeListNode>> SiblingNodeSelector;
            public static Func<TreeListNode, bool> NodeCheckPredicate;
            public static Func<RepositoryItemCheckEdit> CheckEditFactory2;
            public static Func<RepositoryItemSpinEdit> SpinEditFactory2;
            public static Func<RepositoryItemTextEdit> TextEditFactory2;
            public static Func<RepositoryItemTextEdit> ReadOnlyTextEditFactory;
            public static Func<RepositoryItemMemoExEdit> MemoEditFactory2;
            public static Func<RepositoryItemTextEdit> PasswordEditFactory;
            public static Func<RepositoryItemTextEdit> NumericTextEditFactory;
            public static Func<BaseEdit, bool> IsEditEmptyPredicate;
            public static readonly DelegateCache Instance = new DelegateCache();

            internal void InitializeFlags()
            {
                // The flag is true when the ConstantTable entry is nonzero.
                diagnosticsEnabled = ConstantTable.ReadInt32(69340) != 0;
            }

            internal void SubscribeGridChanged(GridView view)
            {
                // A new sink is created for each call, and the view's ColumnFilterChanged
                // subscription keeps it alive. Calling this twice for one view adds two sinks.
                GridViewEventSink sink = new GridViewEventSink();
                sink.View = view;
                sink.View.ColumnFilterChanged += new EventHandler(sink.OnGridChanged);
            }

            internal bool IsEllipsisButton(EditorButton button)
            {
                // The button kind is compared as an integer against a table value, not against a
                // named ButtonPredefines member.
                return (int)button.Kind == ConstantTable.ReadInt32(69352);
            }

            internal void SetBarVisibility(Bar bar)
            {
                bar.OptionsBar.DrawDragBorder = ConstantTable.ReadInt32(69356) != 0;
            }

            internal string GetPlaneName(DB.ReferencePlane plane)
            {
                return plane.Name;
            }

            internal int GetPlaneId(DB.ReferencePlane plane)
            {
                return plane.Id.IntegerValue;
            }

            internal string GetPlaneLabel(DB.ReferencePlane plane)
            {
                return plane.Name;
            }

            internal void SetCheckEditChecked(CheckEdit edit)
            {
                // The checked state comes from a ConstantTable entry, read as nonzero means true.
                edit.Checked = ConstantTable.ReadInt32(69360) != 0;
            }

            internal bool IsCheckEditChecked(CheckEdit edit)
            {
                return edit.Checked;
            }

            internal void ResetCheckEdit(CheckEdit edit)
            {
                edit.Checked = ConstantTable.ReadInt32(69364) != 0;
            }

            internal bool IsItemChecked(CheckedListBoxItem item)
            {
                // The CheckState is cast to int and compared with a table value, so the result
                // depends on that entry matching an enum member.
                return (int)item.CheckState == ConstantTable.ReadInt32(69368);
            }

            internal string GetItemText(CheckedListBoxItem item)
            {
                return item.Description;
            }

            internal void CheckItem(CheckedListBoxItem item)
            {
                // The table value is cast straight to CheckState, and no check is made that it is
                // a defined member.
                item.CheckState = (CheckState)ConstantTable.ReadInt32(69372);
            }

            internal void UncheckItem(CheckedListBoxItem item)
            {
                item.CheckState = (CheckState)ConstantTable.ReadInt32(69376);
            }

            /// <summary>
            /// With index 0 the text is returned unchanged. Otherwise leading characters are cut
            /// only when the text starts with the ParameterIds string. The cut length comes from a
            /// separate ConstantTable entry, not from that prefix's length. A null text with a
            /// nonzero index throws.
            /// </summary>
            internal string TrimSuffix(string text, int index)
            {
                if (index != 0)
                {
                    if (!text.StartsWith(ParameterIds.ReadString(4653)))
                        return text;
                    return text.Substring(ConstantTable.ReadInt32(69380));
                }
                return text;
            }

            internal void ShowMessageDialog(object sender, XtraMessageShowingArgs e)
            {
                // The message form is passed with a null ribbon command and a flag taken from
                // ConstantTable.
                ApplyFormLayout((XtraForm)e.Form, (RibbonCommandBase)null, ConstantTable.ReadInt32(69384) != 0);
            }

            /// <summary>
            /// The first call stores Instance.GetChildNodes in the static ChildNodeSelector. From
            /// then on, the traversal uses whatever selector that field holds, including one
            /// assigned earlier by other code.
            /// </summary>
            internal IEnumerable<TreeListNode> GetDescendants(TreeListNode node)
            {
                if (ChildNodeSelector == null)
                    ChildNodeSelector = Instance.GetChildNodes;
                return QueryHelpers.Traverse<TreeListNode>(node, ChildNodeSelector);
            }

            internal IEnumerable<TreeListNode> GetChildNodes(TreeListNode node)
            {
                return node.Nodes;
            }

            internal bool IsNodeChecked(TreeListNode node)
            {
                return node.Checked;
            }

            internal RepositoryItemCheckEdit CreateCheckEditRepository()
            {
                return new RepositoryItemCheckEdit();
            }

            internal RepositoryItemSpinEdit CreateSpinEditRepository()
            {
                RepositoryItemSpinEdit item = new RepositoryItemSpinEdit();
                // Whether the spin editor accepts fractional values is set from a ConstantTable
                // entry.
                item.IsFloatValue = ConstantTable.ReadInt32(69388) != 0;
                return item;
            }

            internal RepositoryItemTextEdit CreateTextEditRepository()
            {
                RepositoryItemTextEdit item = new RepositoryItemTextEdit();
                // AutoHeight is read from its own table entry, separate from the numeric text
                // editor's.
                item.AutoHeight = ConstantTable.ReadInt32(69392) != 0;
                return item;
            }

            internal RepositoryItemTextEdit CreateReadOnlyTextRepository()
            {
                return new RepositoryItemTextEdit();
            }

            internal RepositoryItemMemoExEdit CreateMemoEditRepository()
            {
                return new RepositoryItemMemoExEdit();
            }

            internal RepositoryItemTextEdit CreatePasswordRepository()
            {
                return new RepositoryItemTextEdit();
            }

            internal RepositoryItemTextEdit CreateNumericTextRepository()
            {
                RepositoryItemTextEdit item = new RepositoryItemTextEdit();
                item.AutoHeight = ConstantTable.ReadInt32(69396) != 0;
                return item;
            }

            /// <summary>
            /// The array size and both slot indexes come from ConstantTable, and the two candidate
            /// strings come from ParameterIds. Enumerable.Contains uses default string equality, so
            /// the match is exact and case-sensitive.
            /// </summary>
            internal bool IsTextInList(BaseEdit edit)
            {
                string text = edit.Text;
                string[] values = StringArrayFactory.CreateArray(ConstantTable.ReadInt32(69400));
                values[ConstantTable.ReadInt32(69404)] = ParameterIds.ReadString(237310);
                values[ConstantTable.ReadInt32(69408)] = ParameterIds.ReadString(237335);
                return values.Contains(text);
            }
        }

        /// <summary>
        /// Static members are per closed generic type, so each TSelection gets its own
        /// PairKeySelector and Instance. GetKey takes the key from a key/label pair.
        /// </summary>
        [Serializable]
        private sealed class KeyPicker<TSelection>
        {
            public static Func<KeyValuePair<TSelection, string>, TSelection> PairKeySelector;
            public static readonly KeyPicker<TSelection> Instance = new KeyPicker<TSelection>();

            internal TSelection GetKey(KeyValuePair<TSelection, string> pair)
            {
                return pair.Key;
            }
        }

        /// <summary>
        /// Each T has its own DateSetter and Instance, as with the other generic assigner classes
        /// below.
        /// </summary>
        [Serializable]
        private sealed class DateAssigner<T>
        {
            public static Action<T, DateTime> DateSetter;
            public static readonly DateAssigner<T> Instance = new DateAssigner<T>();

            internal void SetDate(T target, DateTime value)
            {
            }
        }

        [Serializable]
        private sealed class DoubleAssigner<T>
        {
            public static Action<T, double> DoubleSetter;
            public static readonly DoubleAssigner<T> Instance = new DoubleAssigner<T>();

            internal void SetDouble(T target, double value)
            {
            }
        }

        [Serializable]
        private sealed class DecimalAssigner<T>
        {
            public static Action<T, decimal> DecimalSetter;
            public static readonly DecimalAssigner<T> Instance = new DecimalAssigner<T>();

            internal void SetDecimal(T target, decimal value)
            {
            }
        }

        [Serializable]
        private sealed class IntAssigner<T>
        {
            public static Action<T, int> IntSetter;
            public static readonly IntAssigner<T> Instance = new IntAssigner<T>();

            internal void SetInt(T target, int value)
            {
            }
        }

        [Serializable]
        private sealed class BoolAssigner<T>
        {
            public static Action<T, bool> BoolSetter;
            public static readonly BoolAssigner<T> Instance = new BoolAssigner<T>();

            internal void SetBool(T target, bool value)
            {
            }
        }

        [Serializable]
        private sealed partial class Recorder<T>
        {
            /// <summary>
            /// As with the assigners above, StringSetter and Instance exist separately for each T.
            /// </summary>
            public static Action<T, string> StringSetter;
            public static readonly Recorder<T> Instance = new Recorder<T>();
        }
    }
}
