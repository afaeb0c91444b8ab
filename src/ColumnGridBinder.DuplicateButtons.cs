/*
 * Adds duplicate-row and bulk-edit buttons to a generic grid binder whose rows are T objects.
 * Fluent setup methods store callbacks and column lists in backing fields and return the binder,
 * so calls can be chained. On a duplicate click, each selected row index goes to a custom callback
 * if one is set; otherwise candidate rows are copied into new T objects, which are appended to the
 * view's data source. A custom sort orders strings that share a prefix by their trailing number.
 * The layout-button wiring ties one shared context to the events of the form or dockable panel
 * hosting the grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace alleBex
{
    // This class encapsulates the implementation of the duplicate buttons for a GridControl.
    internal partial class ColumnGridBinder<T>
        where T : new()
    {
        private Action<int> CustomDuplicate
        {
            get => customDuplicateAction;
            set => customDuplicateAction = value;
        }

        private Action<T, T> AfterDuplicate
        {
            get => afterDuplicate;
            set => afterDuplicate = value;
        }

        // Sorts values that end in a number by that number when the text in front of it matches,
        // otherwise by the plain text.
        private static void CustomNumericSuffixSort(object sender, CustomColumnSortEventArgs e)
        {
            // With no sort order, the event stays unhandled and the grid's default comparison
            // applies.
            if (e.SortOrder == ColumnSortOrder.None)
                return;

            // Grab the values from both cells.
            var leftValue = e.Value1 as string;
            // Non-string cells are also left to the default comparison.
            if (leftValue == null)
                return;

            var rightValue = e.Value2 as string;
            if (rightValue == null)
                return;

            var lMatch = StringExtensions.GetTrailingDigits(leftValue);
            var rMatch = StringExtensions.GetTrailingDigits(rightValue);

            // The prefix is the text before the trailing digits, so "Wall10" splits into "Wall"
            // and "10".
            var lPrefix = leftValue.Substring(0, leftValue.Length - lMatch.Length);
            var rPrefix = rightValue.Substring(0, rightValue.Length - rMatch.Length);

            // If either value lacks trailing digits or the prefixes differ, the values are
            // compared as plain text.
            if (StringExtensions.IsNullOrEmpty(lMatch) || StringExtensions.IsNullOrEmpty(rMatch) || lPrefix != rPrefix)
            {
                // Multiplying by -1 reverses the comparison for descending order.
                e.Result = (e.SortOrder == ColumnSortOrder.Descending ? -1 : 1) * string.Compare(leftValue, rightValue);
                e.Handled = true;

                return;
            }

            // With "Wall2" and "Wall10" the numbers 2 and 10 are compared, so ascending gives
            // Wall2 first, where plain text would put Wall10 first; int.Parse throws if a suffix
            // does not fit in an int.
            var leftNumber = int.Parse(lMatch);
            e.Result = (e.SortOrder == ColumnSortOrder.Descending ? -1 : 1) * leftNumber.CompareTo(int.Parse(rMatch));
            e.Handled = true;
        }

        // Wires the grid layout button to the form or dockable pane that hosts the grid.
        private Action GridStateButtonAction(NavigatorCustomButton button)
        {
            var context = new GridStateContext();
            context.Owner = this;
            context.Button = button;
            context.View3 = (GridView)View;
            // A read-only grid hosts on its own GridControl; an editable one hosts on the parent
            // control.
            context.Host = !IsEditable ? context.View3.GridControl : ParentControl;
            context.LayoutName = GridLayoutNames.GetLayoutName(context.View3, ParentControl);
            context.State = GridStateHolder.State;

            var handler = new NavigatorButtonHandler();
            handler.Context = context;

            // The last control returned is treated as the top-level container, which decides which
            // events get hooked.
            var topControl = CenterRodCheckFinder.GetParentControls(handler.Context.Host).Last();
            var form = topControl as XtraForm;
            if (form != null)
            {
                form.Shown += handler.Context.OnFormShown;
                form.FormClosed += handler.Context.OnFormClosed;
            } else
            {
                handler.Target = topControl as RevitDockablePanelBase;
                if (handler.Target != null)
                {
                    // When the top container is a dockable panel rather than a form, the host's
                    // visibility changes and the registry's pane-hidden event drive the handler
                    // instead of Shown and FormClosed.
                    handler.Context.Host.VisibleChanged += handler.Context.OnButtonClicked;
                    DockablePaneRegistry.PaneHidden += handler.OnNavigatorButtonClick;
                }
            }

            context.View3.MouseDown += context.OnMouseDown;
            // The returned delegate opens the layout dialog, and the event subscriptions above
            // keep the context alive.
            return context.ShowGridStateDialog;
        }

        internal ColumnGridBinder<T> Load()
        {
            // The duplicate button starts disabled and its spacer hidden.
            DuplicateButton.Enabled = false;
            DuplicateButtonSpacer.Visible = false;
            return this;
        }

        internal ColumnGridBinder<T> DuplicateButtonAfterDuplicateAction(Action<T, T> afterDuplicate)
        {
            AfterDuplicate = afterDuplicate;
            return this;
        }

        internal ColumnGridBinder<T> CustomDuplicateAction(Action<int> customDuplicate)
        {
            CustomDuplicate = customDuplicate;
            return this;
        }

        // This method encapsulates the customized duplicate functionality specified by the user
        // or a typical duplicate functionality method.
        private void DuplicateButtonClickAction()
        {
            if (CustomDuplicate != null)
            {
                // The selected row indices are copied into an array before the callback runs, so
                // each index is passed once.
                ColumnEditorBinder.GetSelectedRows(View).ToArray().ForEach(CustomDuplicate);
            } else
            {
                // Each candidate row is paired with a fresh T, and ApplyChangeTracker runs on
                // every pair; ToArray evaluates this before the data source is changed.
                var selection = View.AllebexGetRows<object>().Cast<T>().Where(IsDuplicateCandidate)
                                    .Select(v => (From: v, To: new T()))
                                    .Do(DelegateCache.Instance.ApplyChangeTracker).ToArray();

                // The data source must be an IList<T>, or this cast throws.
                var toUpdate = (IList<T>)View.DataSource;
                // Wrapping the additions in BeginDataUpdate and EndDataUpdate lets the view
                // refresh once rather than per row.
                View.BeginDataUpdate();

                foreach (var (from, to) in selection)
                {
                    toUpdate.Add(to);
                    // The callback receives the new row first and the original second; it must be
                    // set for this path.
                    AfterDuplicate(to, from);
                }

                View.EndDataUpdate();
            }

            // Commits any value still open in the active editor.
            View.PostEditor();
        }

        #region Bulk Edit Methods

        private string BulkUpdateText
        {
            get => bulkUpdateText;
            set => bulkUpdateText = value;
        }

        private Action<GridColumn, object> BulkUpdateApplyAction
        {
            get => bulkUpdateApplyAction;
            set => bulkUpdateApplyAction = value;
        }

        private Action AfterBulkUpdateComplete
        {
            get => afterBulkUpdateComplete;
            set => afterBulkUpdateComplete = value;
        }

        private GridColumn[] IncludeInBulkUpdate
        {
            get => includeInBulkUpdate;
            set => includeInBulkUpdate = value;
        }

        private GridColumn[] ExcludeFromBulkUpdate
        {
            get => excludeFromBulkUpdate;
            set => excludeFromBulkUpdate = value;
        }

        private Func<Dictionary<GridColumn, IEnumerable<string>>> GetAvailableSelections
        {
            get => columnTextProvider;
            set => columnTextProvider = value;
        }

        // This method is used to initialize the bulk edit button.
        public ColumnGridBinder<T> BulkUpdateButton(string bulkEditText = null,
                                                    Action<GridColumn, object> bulkEditApplyAction = null,
                                                    IEnumerable<GridColumn> excludeFromBulkUpdate = null,
                                                    IEnumerable<GridColumn> includeInBulkUpdate = null,
                                                    Func<Dictionary<GridColumn, IEnumerable<string>>> getAvailableSelections = null,
                                                    Action afterBulkUpdateComplete = null)
        {
            // The separator is added only when caller text is given; otherwise the hint is just
            // the current name.
            var separator = StringExtensions.IsNullOrEmpty(bulkEditText) ? "" : ParameterIds.GetText(43781);
            BulkUpdateText = bulkEditText + separator + alleBexAllNames.Instance.Current;
            // Passing null keeps the apply action already stored.
            BulkUpdateApplyAction = bulkEditApplyAction ?? BulkUpdateApplyAction;
            // Null column lists become empty arrays, so later code needs no null checks.
            ExcludeFromBulkUpdate = excludeFromBulkUpdate?.ToArray() ?? Array.Empty<GridColumn>();
            IncludeInBulkUpdate = includeInBulkUpdate?.ToArray() ?? Array.Empty<GridColumn>();
            GetAvailableSelections = getAvailableSelections;
            AfterBulkUpdateComplete = afterBulkUpdateComplete;

            // For views other than GridView, the settings are stored but no button is wired.
            if (!(View is GridView))
                return this;

            // Grab the BulkEdit button from the grid control
            var bulkEditButton = Grid.EmbeddedNavigator.Buttons.CustomButtons.Cast<NavigatorCustomButton>()
                                     .First(x => Equals(x.Tag, alleBexCustomNavigatorButtons.BulkEditButton));

            bulkEditButton.Hint = BulkUpdateText;
            // The button starts hidden and disabled, even after its click binding is attached.
            bulkEditButton.Visible = false;

            bulkEditButton.BindClick(new ClickBinding(ApplyBulkUpdate), ObjectFactoryHolder.ObjectFactory);
            bulkEditButton.Enabled = false;

            return this;
        }
        #endregion
    }
}
