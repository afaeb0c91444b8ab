/*
 * Sets up grid columns and the grid view for rows of type T, and reacts to view and list events.
 * BindProperty wraps a typed getter and setter in an adapter, hands object-typed delegates to the
 * column's binding, registers the column with GridBinder and then passes the binding to
 * ApplyBinding. ApplyBinding applies the read-only flag, the mark and unit settings, unit-driven
 * editors, an optional editor factory, sorting, alignment and masking, in that order.
 * SetSelectionFilter and BindLookup tie a column to a property parsed from an expression before
 * attaching an editor. The public methods return this, so calls can be chained.
 */
using Autodesk.Revit.DB;
using DevExpress.Utils;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using alleBex.Core.Revit.SelectionFilter;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Reflection;

namespace alleBex
{
    internal partial class ColumnGridBinder<T> where T : new()
    {
        /// <summary>
        /// The binding never sees TValue: it reads and writes items only through the adapter's
        /// object-typed GetValue and Invoke. The column is registered under fieldName here and
        /// registered again without a name inside ApplyBinding.
        /// </summary>
        public ColumnGridBinder<T> BindProperty<TValue>(GridColumn column, Func<T, TValue> getter, Action<T, TValue> setter, string fieldName, Func<T, RepositoryItem> editorFactory = null, bool readOnly = false, bool alignValues = false, bool markColumn = false, bool useMask = false, StorageType? storageType = null, ParameterSpec? parameterSpec = null, UnitSettings? unit = null)
        {
            // The adapter keeps the typed delegates, so one binding shape serves every value type.
            var adapter = new ActionAdapter<TValue>();
            adapter.Getter = getter;
            adapter.Callback = setter;
            ColumnBinding binding = ResolveColumnInfo(column);
            InstanceHolder0362.Invoke(binding, new Func<object, object>(adapter.GetValue));
            SingletonHolder0543.Invoke(binding, new Action<object, object>(adapter.Invoke));
            // The column's value type is taken from TValue, not from the getter's runtime results.
            Marker132.Invoke(Token001.Invoke(binding), GridBinder.ResolveUnboundType<TValue>());
            GridBinder.RegisterColumn<T>(fieldName, PlainPacket.Invoke(column));
            return ApplyBinding(binding, editorFactory, readOnly, alignValues, markColumn, useMask, storageType, parameterSpec, unit);
        }

        /// <summary>
        /// The flag, mark and unit settings and the registration at the top run before the unit
        /// check. If the unit branch throws, those steps have already been applied to the column.
        /// </summary>
        private ColumnGridBinder<T> ApplyBinding(ColumnBinding binding, Func<T, RepositoryItem> editorFactory, bool readOnly, bool alignValues, bool markColumn, bool useMask, StorageType? storageType, ParameterSpec? parameterSpec, UnitSettings? unit)
        {
            // The factory sits on a separate object so that its CreateRepositoryItem can be handed
            // over as a Func<object, RepositoryItem>.
            var state = new EditorState();
            state.Factory = editorFactory;
            GridColumn gridColumn = Token001.Invoke(binding);

            HashIndex.Invoke(SingletonHolder0463.Invoke(Token001.Invoke(binding)), readOnly);
            InstanceHolder334.Invoke(binding, markColumn);
            InstanceHolder917.Invoke(binding, unit);
            GridBinder.RegisterColumn<T>(gridColumn);

            // With a unit, an explicit storage type and parameter spec are used only when both are
            // present. Otherwise both come from the unit settings.
            if (InstanceHolder71.Call(ref unit))
            {
                if (ArcadeBay.Call(ref storageType) && InstanceHolder757.Call(ref parameterSpec))
                {
                    ColumnEditorBinder.ApplyColumnEditor(Token001.Invoke(binding), null, (Document, NullableStorageReader.Call(ref storageType), SharedHolder37.Call(ref parameterSpec), EnergyAnalyzer.Call(ref unit)));
                }
                else
                {
                    UnitSettings unitSettings = EnergyAnalyzer.Call(ref unit);
                    // TryGetStorage must yield both values. If it fails, binding stops with an
                    // exception whose text comes from ParameterIds.
                    if (unitSettings.TryGetStorage(out StorageType resolvedStorageType, out ParameterSpec resolvedSpec))
                    {
                        ColumnEditorBinder.ApplyColumnEditor(Token001.Invoke(binding), null, (Document, resolvedStorageType, resolvedSpec, EnergyAnalyzer.Call(ref unit)));
                    }
                    else
                    {
                        throw InstanceHolder1174.Call(ParameterIds.GetString(58028));
                    }
                }
            }

            // A per-row editor factory is wired only when the caller supplied one.
            if (state.Factory != null)
            {
                EditorFactoryBinder.Invoke(binding, new Func<object, RepositoryItem>(state.CreateRepositoryItem));
            }

            // The sort mode is changed only for unit columns.
            if (InstanceHolder71.Call(ref unit))
            {
                StaticHolder63.Invoke(Token001.Invoke(binding), (ColumnSortMode)ConstantTable.GetInt(12544));
            }

            // Any one of these three conditions is enough for the alignment settings to be set
            // from the constant table.
            if (InstanceHolder71.Call(ref unit) || alignValues || markColumn)
            {
                StaticHolder0763.Invoke(InstanceHolder0384.Invoke(SharedHolder702.Invoke(Token001.Invoke(binding))), (HorzAlignment)ConstantTable.GetInt(12548));
                StaticHolder0763.Invoke(InstanceHolder0384.Invoke(SingletonHolder0443.Invoke(Token001.Invoke(binding))), (HorzAlignment)ConstantTable.GetInt(12552));
            }

            // The mask step runs last, after any unit or factory editor has been attached. It also
            // sets another read-only value and a binding flag, both taken from the constant table.
            if (useMask)
            {
                IncidentTicket.Invoke(gridColumn, SelfHolder103.Call());
                RepositoryItemTextEdit textEdit = InstanceHolder1265.Call();
                JobRunner.Invoke(Holder0885.Invoke(textEdit), (MaskType)ConstantTable.GetInt(12556));
                InstanceHolder0842.Invoke(Holder0885.Invoke(textEdit), ParameterIds.GetString(49441));
                global::ColumnEditorBinder.Invoke(gridColumn, textEdit);
                HashIndex.Invoke(SingletonHolder0463.Invoke(gridColumn), ConstantTable.GetInt(12560) != 0);
                GaugeMeter.Invoke(binding, ConstantTable.GetInt(12564) != 0);
            }

            return this;
        }

        /// <summary>
        /// The expression must be one that ParseMember can resolve to a property. Only the
        /// PropertyInfo it returns is used. A null prompt or categoryFilter is passed to the editor
        /// unchanged.
        /// </summary>
        public ColumnGridBinder<T> SetSelectionFilter(GridColumn column, Expression<Func<T, SelectionFilter>> expression, string prompt = default, Predicate<Category> categoryFilter = null)
        {

            PropertyInfo property = GridBinder.ParseMember<T, SelectionFilter>(expression).Item1;
            SelectionFilterEditRepositoryItem filterEdit = new SelectionFilterEditRepositoryItem();
            ButtonEditBinder.Invoke(filterEdit, prompt);
            InstanceHolder1256.Invoke(filterEdit, categoryFilter);
            var editor = filterEdit;

            // The column is tied to the parsed property before the editor is attached and the
            // column is registered.
            SingletonHolder0544.Invoke(column, SingletonHolder394.Invoke(property));
            global::ColumnEditorBinder.Invoke(column, editor);
            GridBinder.RegisterColumn<T>(column);

            return this;
        }

        /// <summary>
        /// The first two settings apply to any view. The selection and boolean settings apply only
        /// when View can be cast to a GridView.
        /// </summary>
        public ColumnGridBinder<T> ConfigureView()
        {
            ErrorReporter4.Invoke(ContextHolder092.Invoke(View), (EditorShowMode)ConstantTable.GetInt(12568));
            StaticHolder09.Invoke(SingletonHolder99.Invoke(View), ConstantTable.GetInt(12572) != 0);

            if (GridViewCaster.AsGridView(View) is GridView gridView)
            {
                JobScheduler2.Invoke(ValueHolder021.Invoke(gridView), (GridMultiSelectMode)ConstantTable.GetInt(12576));
                NimbusTunnel.Invoke(ValueHolder021.Invoke(gridView), ColumnEditorBinder.ToDefaultBoolean(ConstantTable.GetInt(12580) != 0));
            }

            return this;
        }

        /// <summary>
        /// The column is first set up through WithColumn, with no editor factory, flags from the
        /// constant table and the three nullable settings reset. A lookup editor built over items
        /// is then attached.
        /// </summary>
        public ColumnGridBinder<T> BindLookup<TValue>(GridColumn column, Expression<Func<T, TValue>> expression, IReadOnlyDictionary<TValue, string> items)
        {
            PropertyInfo property = GridBinder.ParseMember<T, TValue>(expression).Item1;

            SingletonHolder0544.Invoke(column, SingletonHolder394.Invoke(property));

            StorageType? storageType = default;
            // Each nullable setting starts at default and is passed through its resetter before
            // being handed on, so WithColumn receives the resetters' results rather than plain
            // defaults.
            NullableStorageTypeResetter.ResetNullableStorageType(ref storageType);
            ParameterSpec? parameterSpec = default;
            NullableSecondaryStructResetter.ResetNullableSecondaryStruct(ref parameterSpec);
            UnitSettings? unit = default;
            NullableValueResetter.ResetNullableValue(ref unit);
            WithColumn<TValue>(column, expression, null, ConstantTable.GetInt(12584) != 0, ConstantTable.GetInt(12588) != 0, ConstantTable.GetInt(12592) != 0, ConstantTable.GetInt(12596) != 0, storageType, parameterSpec, unit);

            RepositoryItemLookUpEdit lookUpEdit = StaticHolder0933.Call();
            SharedValueHolder33.Invoke(lookUpEdit, items);
            ValueHolder055.Invoke(lookUpEdit, ParameterIds.GetString(5568));
            StateHolder35.Invoke(lookUpEdit, ParameterIds.GetString(5561));
            var editor = lookUpEdit;
            // The editor's column collection is cleared and then given a single column built from
            // the editor and a format string.
            ItemsClearer.Invoke(ColumnCollection.Invoke(editor));

            string format = InstanceHolder586.Call(Slot041.Call(), EmptyHolder22.Call());

            StaticHolder19.Invoke(ColumnCollection.Invoke(editor), ColumnPair.Call(
                                                               SequoiaHolder.Invoke(editor),
                                                               InstanceHolder586.Call(
                                                                       SharedValueHolder18.Call(),
                                                                       format)));
            // The editor's row count is computed from items.Count and a value from the constant
            // table, so it follows the size of the dictionary.
            StaticHolder1215.Invoke(editor, Token057.Call(items.Count, ConstantTable.GetInt(12600)));
            global::ColumnEditorBinder.Invoke(column, editor);

            return this;
        }

        /// <summary>
        /// Cancels the editor for rows whose item is locked. Rows that do not hold a T are left
        /// alone.
        /// </summary>
        private void OnShowingEditor(object sender, CancelEventArgs e)
        {
            // Only a row whose object is a T is checked. Other rows keep the default behaviour.
            if (HavenHolder.Invoke(View, StaticHolder0492.Invoke(View)) is T item)
            {
                // Whether the edit is cancelled depends on IsRowLocked, which receives an extra
                // value from the view as well as the item.
                if (IsRowLocked(PinBoard.Invoke(View), item))
                {
                    SentinelHolder21.Invoke(e, ConstantTable.GetInt(12604) != 0);
                }
            }
        }

        private void OnDataSourceChanged(object sender, EventArgs b)
        {
            // A new data source may be a different list, so the ListChanged subscription is
            // renewed on every change.
            SubscribeListChanged();
        }

        /// <summary>
        /// The handler is removed before it is added, so calling this again after each data source
        /// change never attaches it twice. A data source that is not a BindingList&lt;T&gt; is
        /// not tracked.
        /// </summary>
        private void SubscribeListChanged()
        {
            if (ParameterBinder.Invoke(View) is BindingList<T> source)
            {
                source.ListChanged -= OnListChanged;
                source.ListChanged += OnListChanged;
            }
        }

        /// <summary>
        /// The predicate's result is turned into 0 or 1 and compared with a value from the constant
        /// table, so the meaning of true depends on that constant.
        /// </summary>
        private bool IsItemReadOnly(T item) => (ItemReadOnlyPredicate(item) ? 1 : 0) == ConstantTable.GetInt(12620);

        private void BindExportButton()
        {
            // ExportSelectedTables runs on the event that this subscription ties to
            // ToDataTableButton.
            SingletonHolder076.Call().Subscribe(SentinelHolder72.Invoke(ToDataTableButton), new Action(ExportSelectedTables));
        }

        /// <summary>
        /// The array of pending and error columns is rebuilt on every call, with its size and slots
        /// read from the constant table. Membership is turned into 0 or 1 and compared with a table
        /// value.
        /// </summary>
        private bool IsStatusColumn(GridColumn column)
        {
            GridColumn candidate = column;
            GridColumn[] statusColumns = GridColumnArrayFactory.CreateColumnArray(ConstantTable.GetInt(12624));
            statusColumns[ConstantTable.GetInt(12628)] = PendingStatusColumn;
            statusColumns[ConstantTable.GetInt(12632)] = ErrorStatusColumn;

            return (CollectionHelper.IsIn<GridColumn>(candidate, statusColumns) ? 1 : 0) == ConstantTable.GetInt(12636);
        }
    }
}
