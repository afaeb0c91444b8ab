/*
 * Nested helper types for ColumnGridBinder<T> that carry state into grid and form callbacks. The
 * adapters cast untyped grid objects back to T. GridViewContext handles file export, writing one
 * value to many rows, placing the new-item row and adding an extra popup menu item.
 * GridStateContext captures, loads, restores and commits grid layout state as a form opens and
 * closes. Each holder's public fields are set by its creator before its methods are used as
 * delegates, and GridStateContext.State stays null until LoadGridState has run.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using alleBex.Core.Revit.UI;
using alleBex.Core.Revit.UI.Forms;

namespace alleBex
{
    internal partial class ColumnGridBinder<T> where T : new()
    {
        private sealed partial class ActionAdapter<TValue>
        {
            /// <summary>
            /// Both arguments are cast, so a target that is not a T or a value that is not a TValue
            /// throws InvalidCastException before Callback runs.
            /// </summary>
            internal void Invoke(object target, object value)
            {
                Callback((T)target, (TValue)value);
            }
        }

        /// <summary>
        /// Factory must be assigned before CreateRepositoryItem is called, or the call throws
        /// NullReferenceException.
        /// </summary>
        private sealed class EditorState
        {
            public Func<T, RepositoryItem> Factory;

            /// <summary>
            /// The grid hands over the row as object; it is cast back to T so the typed Factory can
            /// pick an editor for that row.
            /// </summary>
            internal RepositoryItem CreateRepositoryItem(object row)
            {
                return Factory((T)row);
            }
        }

        /// <summary>
        /// Holds the owning binder and both views so its methods can be hooked up as plain event
        /// handlers without extra arguments.
        /// </summary>
        private sealed class GridViewContext
        {
            public ColumnGridBinder<T> Owner;
            public GridView View2;
            public BandedGridView BandedView;
            public EventHandler MenuItemClickHandler;

            /// <summary>
            /// The export call runs only when the dialog's result equals the configured constant.
            /// The finally block makes sure GestureTracker runs on the dialog even if showing it or
            /// exporting throws.
            /// </summary>
            internal void ExportToFile()
            {
                XtraSaveFileDialog dialog = ColumnEditorBinder.ConfigureDialog<XtraSaveFileDialog>(InstanceHolder6.Create(), null, InstanceHolder12015.Create(OrielBracket.Create(), Marker054.Create(), ParameterIds.GetString(4061)));
                try
                {
                    if ((int)Holder1127.Invoke(dialog, ObjectHolder107.Invoke(Owner.Grid)) == ConstantTable.GetValue(71948))
                    {
                        SectionMarker.Invoke(Owner.View, StaticHolder1223.Invoke(dialog));
                    }
                }
                finally
                {
                    if (dialog != null)
                    {
                        GestureTracker.Invoke(dialog);
                    }
                }
            }

            /// <summary>
            /// Column and value are packed into a ColumnValueContext so the per-row callback can
            /// reach them. SetRowValue then runs once for each handle from GetRowHandles, and an
            /// empty handle list changes nothing.
            /// </summary>
            internal void ApplyValueToRows(GridColumn column, object value)
            {
                ColumnValueContext context = new ColumnValueContext();
                context.Context = this;
                context.Column = column;
                context.Value = value;
                QueryHelpers.ForEach<int>(ColumnEditorBinder.GetRowHandles(GridViewCastConverter.Cast(Owner.View)), context.SetRowValue);
            }

            /// <summary>
            /// Reads a setting from View2's view options, converts it to a DefaultBoolean and
            /// writes it into View2's behaviour options, so both stay aligned.
            /// </summary>
            internal void ApplyGridSettings()
            {
                BehaviorOptionSetter.Invoke(Token049.Invoke(View2), ColumnEditorBinder.ToDefaultBoolean(ViewTypeFinder.Invoke(NaveButtress.Invoke(View2))));
            }

            /// <summary>
            /// When Owner.IsEditable is true, showNewItemRow stays false and the 71956 position is
            /// always used. Otherwise the row is shown if allowAdd is True, or if allowAdd equals
            /// the 71952 constant and SingletonHolder1134 reports true.
            /// </summary>
            internal void ApplyNewItemRowPosition()
            {
                GridOptionsView options = NaveButtress.Invoke(View2);
                bool showNewItemRow = false;
                if (!Owner.IsEditable)
                {
                    DefaultBoolean allowAdd = SentinelHolder1252.Invoke(Token049.Invoke(View2));
                    if (allowAdd == DefaultBoolean.True)
                    {
                        showNewItemRow = true;
                    }
                    else if ((int)allowAdd == ConstantTable.GetValue(71952) && SingletonHolder1134.Invoke(Token049.Invoke(View2)))
                    {
                        showNewItemRow = true;
                    }
                }
                int position = showNewItemRow ? ConstantTable.GetValue(71960) : ConstantTable.GetValue(71956);
                AudioMixer.Invoke(options, (NewItemRowPosition)position);
            }

            /// <summary>
            /// Nothing is added unless the menu kind matches the constant and some existing item
            /// passes IsMenuItemChecked. The new item goes at the first such item's index plus a
            /// constant offset.
            /// </summary>
            internal void OnPopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
            {
                if ((int)ScrollAnchor.Invoke(e) != ConstantTable.GetValue(71964))
                {
                    return;
                }
                GridViewMenu menu = SingletonHolder13.Invoke(e);
                DXMenuItemCollection items = TableIndexer.Invoke(menu);
                DXMenuItem anchor = items.FirstOrDefault(DelegateCache.Instance.IsMenuItemChecked);
                if (anchor == null)
                {
                    return;
                }
                int index = StaticHolder1064.Invoke(TableIndexer.Invoke(SingletonHolder13.Invoke(e)), anchor);
                string id = InstanceHolder913.Create();
                DXMenuItem item = StaticHolder0644.Create(id);
                // The handler is created once and cached, so every popup attaches the same
                // delegate instance.
                if (MenuItemClickHandler == null)
                {
                    MenuItemClickHandler = new EventHandler(OnMenuItemClick);
                }
                MenuClickSubscriber.Invoke(item, MenuItemClickHandler);
                InstanceHolder0534.Invoke(TableIndexer.Invoke(SingletonHolder13.Invoke(e)), index + ConstantTable.GetValue(71968), item);
            }

            /// <summary>
            /// Runs BandedViewCommand on BandedView, which must be set when the menu item is
            /// clicked.
            /// </summary>
            internal void OnMenuItemClick(object sender, EventArgs e)
            {
                BandedViewCommand.Invoke(BandedView);
            }
        }

        /// <summary>
        /// Carries the column, the value and the owning context into the per-row callback used by
        /// ApplyValueToRows.
        /// </summary>
        private sealed class ColumnValueContext
        {
            public GridColumn Column;
            public object Value;
            public GridViewContext Context;

            internal void SetRowValue(int rowHandle)
            {
                StaticHolder065.Invoke(Context.Owner.View, rowHandle, Column, Value);
            }
        }

        /// <summary>
        /// State holds the layout View3 had before saved settings were applied. OnMouseDown uses it
        /// to undo and ShowGridStateDialog passes it on.
        /// </summary>
        private sealed class GridStateContext
        {
            public ColumnGridBinder<T> Owner;
            public GridState State;
            public GridView View3;
            public string LayoutName;
            public Control Host;
            public NavigatorCustomButton Button;

            /// <summary>
            /// ExecuteBeforeShow runs first. Then a fresh GridState records View3's current layout,
            /// and the first saved state for LayoutName is applied, or the default when none is
            /// stored.
            /// </summary>
            internal void LoadGridState()
            {
                Holder1109.Invoke(Owner.ExecuteBeforeShow, DelegateCache.Instance.InvokeAction);
                GridState state = SingletonHolder504.Create();
                InstanceHolder0634.Invoke(state, SharedValueHolder20.Create());
                GridStateKeySetter.Invoke(state, Guid.Empty.ToString());
                State = state;
                // Capturing must come before the saved state is applied, or State would hold the
                // loaded layout rather than the original one.
                State.Capture(View3);
                GridState savedState = StaticHolder0314.Create().Find(LayoutName).FirstState();
                if (savedState == null)
                {
                    savedState = GridStateFactory.GetDefault(View3, LayoutName);
                }
                savedState.ApplyTo(View3);
            }

            /// <summary>
            /// The GetDefault result is not used here. The shared store is committed afterwards.
            /// </summary>
            internal void ResetState()
            {
                GridStateFactory.GetDefault(View3, LayoutName);
                StaticHolder0314.Create().Commit();
            }

            internal void OnFormShown(object sender, EventArgs e)
            {
                LoadGridState();
            }

            internal void OnFormClosed(object sender, FormClosedEventArgs e)
            {
                ResetState();
            }

            internal void OnButtonClicked(object sender, EventArgs e)
            {
                // After loading, Host and a new delegate of this handler are passed to Holder0776.
                LoadGridState();
                Holder0776.Invoke(Host, new EventHandler(OnButtonClicked));
            }

            /// <summary>
            /// Returns early if LoadGridState has not run yet, or if the mouse button or hit kind
            /// does not match the constants. The confirmation is shown only when Holder21 gives
            /// null, and answering yes reapplies the captured State.
            /// </summary>
            internal void OnMouseDown(object sender, MouseEventArgs e)
            {
                GridHitInfo hitInfo = StaticHolder0674.Invoke(View3, new Point(ActivityLogger.Invoke(e), InstanceHolder1130.Invoke(e)));
                if (State == null)
                {
                    return;
                }
                if ((int)InstanceHolder317.Invoke(e) != ConstantTable.GetValue(71972))
                {
                    return;
                }
                if ((int)InstanceHolder1014.Invoke(hitInfo) != ConstantTable.GetValue(71976))
                {
                    return;
                }
                if (Holder21.Invoke(hitInfo) == null && Logger.Confirm(OsierTrestle.Create(), StringHolder.Text))
                {
                    State.ApplyTo(View3);
                }
            }

            internal void ShowGridStateDialog()
            {
                GridState defaultState = GridStateFactory.GetDefault(View3, LayoutName);
                GridStateDialog dialog = Holder0732.Create(View3, LayoutName, State, defaultState);
                try
                {
                    Form form = ObjectHolder107.Invoke(Host);
                    // Host may not sit on a form. Then the name is null and the dialog is owned by
                    // ResourceSource.MainWindow.
                    string formName = form == null ? null : InstanceHolder0184.Invoke(form);
                    ContextHolder034.Invoke(dialog, StaticInstanceHolder080.Invoke(Holder104.Create(formName, ParameterIds.GetString(4653), InstanceHolder0184.Invoke(dialog))));
                    ColumnEditorBinder.ApplyFormLayout((XtraForm)dialog, (Stream)Holder047.Create(ImageExtensions.ToByteArray(ImageLookup.Invoke(Marker058.Invoke(GridNavigatorImages), SharedValueHolder127.Invoke(Button)))), IThemeCatalog.Create(), ConstantTable.GetValue(71980) != 0);
                    IWin32Window owner = form;
                    // A matching result commits the store and returns, and the finally block still
                    // runs. Any other result applies the default state to View3.
                    if ((int)SingletonHolder904.Invoke(dialog, owner ?? ResourceSource.MainWindow) == ConstantTable.GetValue(71984))
                    {
                        StaticHolder0314.Create().Commit();
                        return;
                    }
                    defaultState.ApplyTo(View3);
                }
                finally
                {
                    if (dialog != null)
                    {
                        GestureTracker.Invoke(dialog);
                    }
                }
            }
        }

        private sealed class NavigatorButtonHandler
        {
            public RevitDockablePanelBase Target;
            public GridStateContext Context;

            /// <summary>
            /// Compares by reference, so events for any other panel instance leave the state alone.
            /// </summary>
            internal void OnNavigatorButtonClick(object sender, RevitDockablePanelBase e)
            {
                if (ReferenceEquals(e, Target))
                {
                    Context.ResetState();
                }
            }
        }
    }
}
