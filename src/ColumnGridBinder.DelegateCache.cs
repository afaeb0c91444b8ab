/*
 * Supports a generic grid binder over rows of T with column helpers, a minimal ICommand, a shared
 * instance whose methods serve as row, column and menu callbacks, and small state classes that
 * carry a binder, row handle, column or event arguments into per-row and per-column callbacks.
 * Several state classes reach the grid through another one: RowCopyState gets its binder and row
 * handle from an ExportState, and ColumnValueFilter gets its binder and column from a
 * FocusedRowMatcher. Those links and other public fields have no initializers, so callers must
 * fill them before the callback methods run.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using alleBex.Core.Revit.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Input;

namespace alleBex
{
    internal partial class ColumnGridBinder<T> where T : new()
    {
        /// <summary>
        /// Static, so nested classes such as RowCopyState can build a column title without a binder
        /// instance. The title comes from Holder104, given a value read from the column, a string
        /// from ParameterIds and the result of Holder382.
        /// </summary>
        internal static string GetColumnTitle(GridColumn column)
        {
            return Holder104.Call(PlainPacket.Invoke(column), ParameterIds.GetString(4653), Holder382.Call());
        }
        /// <summary>
        /// Needs an instance because it works on this binder's View, passing a value read from it
        /// together with the column to SingletonHolder1233.
        /// </summary>
        private void FocusColumn(GridColumn column)
        {
            SingletonHolder1233.Invoke(InstanceHolder1210.Invoke(View), column);
        }
        /// <summary>
        /// An ICommand whose CanExecute is true for every parameter. Its CanExecuteChanged
        /// accessors are empty, so subscribing has no effect and no handler is ever raised. Execute
        /// ignores its parameter and sends the stored action through MessageRouter instead of
        /// calling it directly.
        /// </summary>
        private sealed class ClickBinding : ICommand
        {
            /// <summary>
            /// Set once by the constructor; null is not checked, so a null action only shows up
            /// when Execute hands it to MessageRouter.
            /// </summary>
            readonly Action runAction;
            public ClickBinding(Action action)
            {
                runAction = action;
            }
            public event EventHandler CanExecuteChanged
            {
                add
                {
                }
                remove
                {
                }
            }
            private Action Action
            {
                get
                {
                    return runAction;
                }
            }
            public Boolean CanExecute(Object parameter)
            {
                return true;
            }
            public void Execute(Object parameter)
            {
                MessageRouter.Invoke(Action);
            }
        }

        /// <summary>
        /// Holds the lambda bodies used by the binder as instance methods on one shared instance,
        /// with static fields that cache the delegates built from them so each is created only once
        /// per T.
        /// </summary>
        [Serializable]
        private sealed class DelegateCache
        {
            public static Func<GridColumn, GridColumn> ColumnSelf;
            public static Func<GridColumn, ColumnBinding> ColumnWrapperFactory;
            public static Func<T, Boolean> RowVisibilityTest;
            public static Action<T, T> RowAssigner;
            public static Action<NavigatorButton> NavigatorButtonUpdater;
            public static Func<DevExpress.Utils.Menu.DXMenuItem, Boolean> MenuItemCheck;
            public static Func<GridColumn, Boolean> UnboundColumnTest;
            public static Action<GridColumn> ColumnSortSetter;
            public static Action<Action> ActionInvoker;
            public static Func<T, (T, T)> RowPairFactory;
            public static Action<(T, T)> ChangeTrackerApplier;
            public static Func<KeyValuePair<GridColumn, ColumnBinding>, GridColumn> EntryKeySelector;
            public static Func<KeyValuePair<GridColumn, ColumnBinding>, UnitSettings?> EntryValueSelector;
            public static Func<GridColumn, Boolean> ColumnTypeMatcher;
            public static Func<GridColumn, Boolean> ColumnEditableTest;
            public static Func<GridColumn, Int32> ColumnIndexSelector;
            public static Func<(Int32 RowIndex, Int32 VisibleIndex, Object Value), Int32> TupleSecondSelector;
            public static Func<KeyValuePair<GridColumn, ColumnBinding>, Boolean> EntryNullTest;
            public static Func<GridColumn, ColumnBinding> ColumnEntryFactory;
            /// <summary>
            /// Static fields of a generic class exist once per closed type, so each T gets its own
            /// Instance and its own set of cached delegate fields.
            /// </summary>
            public static readonly ColumnGridBinder<T>.DelegateCache Instance = new ColumnGridBinder<T>.DelegateCache();
            internal GridColumn ReturnColumn(GridColumn column)
            {
                return column;
            }
            /// <summary>
            /// Each call makes a new ColumnBinding, so two calls for the same column give two
            /// separate bindings; CreateColumnEntry behaves the same way.
            /// </summary>
            internal ColumnBinding CreateWrapper(GridColumn column)
            {
                return new ColumnBinding(column);
            }
            /// <summary>
            /// Returns true for every row, so used as a filter it keeps all rows.
            /// </summary>
            internal Boolean IsRowVisible(T row)
            {
                return true;
            }
            internal void AssignRow(T row, T b)
            {
            }
            /// <summary>
            /// Enables every button it is given, whatever its kind.
            /// </summary>
            internal void UpdateNavigatorButton(NavigatorButton button)
            {
                NavigatorButtonEnabler.Invoke(button, true);
            }
            /// <summary>
            /// True only when the tag casts to a GridStringId that lies in the inclusive enum range
            /// from MenuColumnSortAscending to MenuColumnSortDescending, so the result depends on
            /// the enum's numeric order. A tag that does not cast gives false. The cast is done
            /// twice, once for the null check and once for the pattern.
            /// </summary>
            internal Boolean IsMenuItemChecked(DevExpress.Utils.Menu.DXMenuItem menuItem)
            {
                var tag = MenuItemTagReader.Invoke(menuItem);
                if (GridStringIdCaster.AsGridStringId(tag) != null)
                {
                    return GridStringIdCaster.AsGridStringId(tag) is GridStringId stringId && stringId >= GridStringId.MenuColumnSortAscending && stringId <= GridStringId.MenuColumnSortDescending;
                }
                else
                {
                    return false;
                }
            }
            /// <summary>
            /// A column of the type held in ConstantTable is never treated as unbound. A bound
            /// column counts only when T has a matching property of type string; every other
            /// unbound type counts.
            /// </summary>
            internal Boolean HasUnboundProperty(GridColumn column)
            {
                // Compares the column's unbound type, as an int, with a value from ConstantTable;
                // an equal value returns false at once.
                if ((int)StaticHolder0153.Invoke(column) != ConstantTable.GetInt(71884))
                {
                    if (StaticHolder0153.Invoke(column) == DevExpress.Data.UnboundColumnType.Bound)
                    {
                        // When T has no matching property, null is passed on for the type check
                        // rather than throwing.
                        var property = DualHolder82.Call(SingletonHolder0273.Call(typeof(T).TypeHandle), SingletonHolder0434.Invoke(column));
                        return InstanceHolder0916.Call(property is null ? null : SharedHolder71.Invoke(property), SingletonHolder0273.Call(StringTypeHandle.GetTypeHandle()));
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    return false;
                }
            }
            /// <summary>
            /// Every column passed in gets the same sort mode, the ColumnSortMode cast from a
            /// ConstantTable value.
            /// </summary>
            internal void SetSortMode(GridColumn column)
            {
                StaticHolder63.Invoke(column, (ColumnSortMode)ConstantTable.GetInt(71896));
            }
            /// <summary>
            /// Routes the action through MessageRouter, the same path ClickBinding.Execute uses.
            /// </summary>
            internal void InvokeAction(Action action)
            {
                MessageRouter.Invoke(action);
            }
            /// <summary>
            /// Item1 is the original item itself and Item2 is the result of IconLoader.Copy on it;
            /// ApplyChangeTracker later works only on Item2.
            /// </summary>
            internal (T, T) CreateRowPair(T item)
            {
                return (item, IconLoader.Copy<T>(item));
            }
            /// <summary>
            /// Only Item2 is touched, and only when it casts to a node that implements
            /// IStatusProvider; for any other item nothing happens and Item1 is never changed.
            /// </summary>
            internal void ApplyChangeTracker((T, T) item)
            {
                if (ContentNodeCaster.AsContentNode(item.Item2) is IStatusProvider statusProvider)
                {
                    ChangeTrackerGridExtensions.SetChangeState(statusProvider, (ChangeTrackerState)ConstantTable.GetInt(71900));
                }
            }
            /// <summary>
            /// The entry is a struct passed by value, so the ref passed on reaches this method's
            /// copy and not the caller's pair.
            /// </summary>
            internal GridColumn GetEntryKey(KeyValuePair<GridColumn, ColumnBinding> entry)
            {
                return BasilHub.Call(ref entry);
            }
            internal UnitSettings? GetEntryValue(KeyValuePair<GridColumn, ColumnBinding> entry)
            {
                return Holder078.Invoke(Sentinel052.Call(ref entry));
            }
            /// <summary>
            /// A new Type array is built on every call, holding string, bool, int, decimal, double
            /// and DateTime at slots given by ConstantTable; the result is whether the column's
            /// type is among them.
            /// </summary>
            internal Boolean HasMatchingType(GridColumn column)
            {
                var columnType = ColumnTypeReader.Invoke(column);
                var supportedTypes = TypeArrayFactory.CreateArray(ConstantTable.GetInt(71904));
                supportedTypes[ConstantTable.GetInt(71908)] = SingletonHolder0273.Call(StringTypeHandle.GetTypeHandle());
                supportedTypes[ConstantTable.GetInt(71912)] = SingletonHolder0273.Call(BoolTypeHandle.GetTypeHandle());
                supportedTypes[ConstantTable.GetInt(71916)] = SingletonHolder0273.Call(IntTypeHandle.GetTypeHandle());
                supportedTypes[ConstantTable.GetInt(71920)] = SingletonHolder0273.Call(DecimalTypeHandle.GetTypeHandle());
                supportedTypes[ConstantTable.GetInt(71924)] = SingletonHolder0273.Call(DoubleTypeProvider.GetTypeHandle());
                supportedTypes[ConstantTable.GetInt(71928)] = SingletonHolder0273.Call(DateTimeTypeHandles.GetDateTimeTypeHandle());
                return CollectionHelper.ContainsItem<Type>(columnType, supportedTypes);
            }
            /// <summary>
            /// The result comes from InstanceHolder447, given a value read from the column and a
            /// string from ParameterIds.
            /// </summary>
            internal Boolean IsEditableColumn(GridColumn column)
            {
                return InstanceHolder447.Call(InstanceHolder0246.Invoke(column), ParameterIds.GetString(238266));
            }
            internal Int32 GetColumnIndex(GridColumn column)
            {
                return SingletonHolder11.Invoke(column);
            }
            /// <summary>
            /// Returns only the VisibleIndex element; RowIndex and Value are ignored.
            /// </summary>
            internal Int32 GetSecondValue((Int32 RowIndex, Int32 VisibleIndex, Object Value) cell)
            {
                return cell.VisibleIndex;
            }
            /// <summary>
            /// Only the entry's value is tested; the key is not looked at.
            /// </summary>
            internal Boolean IsNullEntry(KeyValuePair<GridColumn, ColumnBinding> entry)
            {
                return SingletonHolder0604.Invoke(Sentinel052.Call(ref entry));
            }
            internal ColumnBinding CreateColumnEntry(GridColumn column)
            {
                return new ColumnBinding(column);
            }
        }

        /// <summary>
        /// ValueMap has no initializer, so it must be assigned before CollectValue runs; each call
        /// passes the map and the entry's key and value to SingletonHolder0643.
        /// </summary>
        sealed class BulkUpdateState
        {
            public Dictionary<GridColumn, UnitSettings?> ValueMap;
            internal void CollectValue(KeyValuePair<GridColumn, UnitSettings?> entry)
            {
                SingletonHolder0643.Invoke(ValueMap, SharedHolder802.Call(ref entry), GinkgoHolder.Call(ref entry));
            }
        }

        /// <summary>
        /// Carries the row handle and binder that the RowCopyState callbacks for one row share.
        /// </summary>
        sealed class ExportState
        {
            public Int32 RowHandle;
            public ColumnGridBinder<T> Binder;
        }

        /// <summary>
        /// Both methods write one cell of Row for the current row. WriteCellValue keys it by a
        /// value read from the column and stores the raw cell value, while WriteCellTitle keys it
        /// by GetColumnTitle and stores the text from CellTextReader. If Context is null, either
        /// method throws NullReferenceException.
        /// </summary>
        sealed class RowCopyState
        {
            public DataRow Row;
            public ColumnGridBinder<T>.ExportState Context;
            internal void WriteCellValue(GridColumn column)
            {
                InstanceHolder696.Invoke(Row, InstanceHolder0754.Invoke(column), Holder0536.Invoke(Context.Binder.View, Context.RowHandle, column));
            }
            internal void WriteCellTitle(GridColumn column)
            {
                InstanceHolder696.Invoke(Row, ColumnGridBinder<T>.GetColumnTitle(column), CellTextReader.Invoke(Context.Binder.View, Context.RowHandle, column));
            }
        }

        /// <summary>
        /// IsFocusedRow reads the view's focused value anew on each call and is true only for an
        /// equal handle. Column is not used here; ColumnValueFilter reads it through Matcher.
        /// </summary>
        sealed class FocusedRowMatcher
        {
            public ColumnGridBinder<T> Binder;
            public GridColumn Column;
            internal Boolean IsFocusedRow(Int32 rowHandle)
            {
                return rowHandle == StaticHolder0492.Invoke(Binder.View);
            }
        }

        /// <summary>
        /// The cell value comes from Matcher's binder view and column and is cast to string, then
        /// passed together with FilterText to ContainsInvariant. Matcher must be set first.
        /// </summary>
        sealed class ColumnValueFilter
        {
            public String FilterText;
            public ColumnGridBinder<T>.FocusedRowMatcher Matcher;
            internal Boolean MatchesFilter(Int32 rowHandle)
            {
                return StringExtensions.ContainsInvariant(FilterText, StringCaster2.Cast(Holder0536.Invoke(Matcher.Binder.View, rowHandle, Matcher.Column)));
            }
        }

        /// <summary>
        /// Returns one of two ConstantTable values, depending on whether cell.RowIndex equals the
        /// value read from ChangeArgs. RowSelector is not used by this method.
        /// </summary>
        sealed class CellChangeFilter
        {
            public CellValueChangedEventArgs ChangeArgs;
            public Func<(Int32 RowIndex, Int32 VisibleIndex, Object Value), Int32> RowSelector;
            internal Int32 MatchesRowHandle((Int32 RowIndex, Int32 VisibleIndex, Object Value) cell)
            {
                if (cell.RowIndex != SentinelHolder66.Invoke(ChangeArgs))
                {
                    return ConstantTable.GetInt(71936);
                }
                else
                {
                    return ConstantTable.GetInt(71940);
                }
            }
        }

        /// <summary>
        /// The key comparison is turned into 1 or 0 and compared with a ConstantTable value, so
        /// that value decides whether matching or non-matching keys are kept.
        /// </summary>
        sealed class ListChangeFilter
        {
            public ListChangedEventArgs ListChangeArgs;
            public Func<KeyValuePair<Int32, T>, Boolean> KeyMatcher;
            internal Boolean MatchesKey(KeyValuePair<Int32, T> entry)
            {
                return (entry.Key == Holder1126.Invoke(ListChangeArgs) ? 1 : 0) == ConstantTable.GetInt(71944);
            }
        }

        /// <summary>
        /// Tries the ColumnEntry delegate first and falls back to reading ValueProperty from the
        /// row. For example, when the entry holds no Func&lt;Object, Object&gt;, or the delegate
        /// returns null for a row, the property value is returned instead.
        /// </summary>
        sealed class CellValueReader
        {
            public ColumnBinding ColumnEntry;
            public PropertyInfo ValueProperty;
            internal Object ReadValue(KeyValuePair<Int32, T> entry)
            {
                return ((SingletonHolder0032.Invoke(ColumnEntry) is Func<Object, Object> func) ? GarnetBoard.Invoke(func, (object)entry.Value) : null) ?? EllipseShape.Invoke(ValueProperty, (object)entry.Value);
            }
        }

        sealed partial class ActionAdapter<TValue>
        {
            /// <summary>
            /// GetValue only uses Getter; Callback is not called in this class.
            /// </summary>
            public Func<T, TValue> Getter;
            public Action<T, TValue> Callback;
            /// <summary>
            /// The item is cast to T directly, so passing an object of any other type throws
            /// InvalidCastException.
            /// </summary>
            internal Object GetValue(Object item)
            {
                return Getter((T)item);
            }
        }
    }
}
