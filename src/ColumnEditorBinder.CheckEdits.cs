/*
 * Extension methods for DevExpress editors and grid views: a yes/no lookup, check-edit wiring,
 * tooltips, row enumeration, and reading or writing checked items in checked combo and list boxes.
 * Writers of checked items first copy the requested names with CollectionHelper.Materialize,
 * optionally clear existing checks, then check the items that match. GetDataRowsOf reuses
 * GetDataRowHandles when the view is a grid view. AttachCheckHandlers clears the binding before
 * subscribing, then runs the handler once so it sees the current state.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static partial class ColumnEditorBinder
    {
        /// <summary>
        /// Keys are bool, so the dictionary holds at most two entries, false and true, whose texts
        /// are the enum member names "NO" and "YES" produced by nameof.
        /// </summary>
        public static void PopulateBooleanLookUp(this RepositoryItemLookUpEdit lookUpEdit)
        {
            var dm = new Dictionary<bool, string>();

            dm.Add2Dict(false, nameof(ePropertyValues.NO));
            dm.Add2Dict(true, nameof(ePropertyValues.YES));

            // The plain member names "DisplayValue" and "Checked" are passed as the field names;
            // nameof gives the second, so renaming CheckEdit.Checked changes the binding.
            PopulateLookUp(lookUpEdit, dm, "DisplayValue", nameof(CheckEdit.Checked));
        }

        /// <summary>
        /// Enumerable.Range takes the first value read as its start and the second as its count,
        /// and each value in the range goes through Apply to ToggleCheck; a negative count makes
        /// Range throw ArgumentOutOfRangeException.
        /// </summary>
        public static void BindCheckEditState(this CheckEdit checkEdit)
        {
            var checkEditHolder = new CheckEditHolder { Check = checkEdit };
            Enumerable.Range(ConstantTable.ReadInt32(1668), ConstantTable.ReadInt32(1672)).Apply(checkEditHolder.ToggleCheck);
        }

        /// <summary>
        /// With no default, the first check edit becomes Current; an empty sequence leaves Current
        /// null. The sequence is enumerated several times, so callers should pass one that yields
        /// the same edits each time. OrderBy on a bool key puts false before true, so the selected
        /// edit reaches ResetCheckEdit last.
        /// </summary>
        public static void SetExclusiveCheck(this IEnumerable<CheckEdit> thisCheckEdits, CheckEdit defaultCheckEdit = null)
        {
            var checkEditGroup = new CheckEditGroup { CheckEdits = thisCheckEdits, Current = defaultCheckEdit };

            if (checkEditGroup.Current == null)
            {
                checkEditGroup.Current = checkEditGroup.CheckEdits.FirstOrDefault();
            }

            checkEditGroup.CheckEdits.Apply(checkEditGroup.Subscribe);

            var orderedCheckEdits = checkEditGroup.CheckEdits.OrderBy(checkEditGroup.IsSelected);
            orderedCheckEdits.Apply(DelegateCache.Instance.ResetCheckEdit);
        }

        /// <summary>
        /// The same handler serves CheckedChanged and CheckStateChanged, and += adds a subscription
        /// on every call without removing earlier ones.
        /// </summary>
        public static void AttachCheckHandlers(this CheckEdit checkEdit)
        {
            checkEdit.ClearCheckEditBinding();
            checkEdit.CheckedChanged += new EventHandler(CenterRodCheckFinder.CheckEditEvents.EventOnCheckedChanged);
            checkEdit.CheckStateChanged += new EventHandler(CenterRodCheckFinder.CheckEditEvents.EventOnCheckedChanged);

            CenterRodCheckFinder.CheckEditEvents.EventOnCheckedChanged(checkEdit, EventArgs.Empty);
        }

        /// <summary>
        /// The holder calls run innermost first, and the last one receives the same check edit with
        /// the result.
        /// </summary>
        private static void ClearCheckEditBinding(this CheckEdit checkEdit)
        {
            StaticHolder0604.Invoke(checkEdit, Holder0987.Invoke(InstanceHolder666.Invoke(checkEdit)));
        }

        /// <summary>
        /// The footer step runs only when StringExtensions.IsNullOrEmpty rejects the technical
        /// text. Assigning SuperTip replaces any tooltip the control already had.
        /// </summary>
        public static void SetSuperToolTip(this BaseControl thisControl, string title, string description, string informacionTecnica)
        {
            SuperToolTipSetupArgs superToolTipSetupArgs = new SuperToolTipSetupArgs();
            superToolTipSetupArgs.Title.Text = StringExtensions.OrIfEmpty(title, InstanceHolder0184.Invoke(thisControl));
            superToolTipSetupArgs.Contents.Text = description;

            if (!StringExtensions.IsNullOrEmpty(informacionTecnica))
            {
                StaticHolder1053.Invoke(superToolTipSetupArgs.Footer, ImageFactory.Create(IconLoader.Load(SingletonHolder343.Create(), informacionTecnica)));
            }

            SuperToolTip superToolTip = new SuperToolTip();
            superToolTip.Setup(superToolTipSetupArgs);
            thisControl.SuperTip = superToolTip;
        }

        /// <summary>
        /// The format string read from the original control's tag is filled from textKeys; for
        /// example, "Key {0}" with ["A"] gives "Key A", and a placeholder index beyond textKeys
        /// makes string.Format throw FormatException.
        /// </summary>
        public static void ShareToolTip(this BaseControl thisControl, ToolTipController toolTipController, BaseControl originalControl, params string[] textKeys)
        {
            thisControl.ToolTipController = toolTipController;
            SharedHolder1112.Invoke(thisControl, string.Format(ControlTagReader.Invoke(originalControl), textKeys));
        }

        /// <summary>
        /// When AsGridView yields null, the result is empty; otherwise IsDataRow keeps only
        /// data-row handles. The filter runs lazily on enumeration.
        /// </summary>
        public static IEnumerable<int> GetDataRowHandles(this ColumnView thisColumnView)
        {
            var thisGridView = GridViewCaster.AsGridView(thisColumnView);
            var rowHandles = thisGridView?.GetRowHandles() ?? Enumerable.Empty<int>();

            return rowHandles.Where(thisColumnView.IsDataRow);
        }

        /// <summary>
        /// Views that are not grid views supply all their row handles unfiltered; grid views go
        /// through GetDataRowHandles.
        /// </summary>
        public static IEnumerable<T> GetDataRowsOf<T>(this ColumnView thisColumnView) where T : class
        {
            var rowGetter = new ColumnRowGetter<T> { View = thisColumnView };
            var thisGridView = GridViewCaster.AsGridView(rowGetter.View);
            var rowHandles = thisGridView == null ? rowGetter.View.GetRowHandles() : thisGridView.GetDataRowHandles();

            return rowHandles.Select(rowGetter.GetRow);
        }

        /// <summary>
        /// A focused group row gives null, and so does a data row that is not a T, because of the
        /// as cast.
        /// </summary>
        public static T GetFocusedRow<T>(this GridView thisGridView) where T : class
        {
            if (thisGridView.IsGroupRow(thisGridView.FocusedRowHandle))
            {
                return default;
            }

            return thisGridView.GetRow(thisGridView.FocusedRowHandle) as T;
        }

        /// <summary>
        /// Only CheckState.Checked counts, so indeterminate items are excluded; an item with a null
        /// Value throws on ToString.
        /// </summary>
        public static IEnumerable<string> GetCheckedValues(this RepositoryItemCheckedComboBoxEdit thisRepositoryItemComboBoxEdit)
        {
            var checkedListBoxItems = thisRepositoryItemComboBoxEdit.Items.Cast<CheckedListBoxItem>();
            Func<CheckedListBoxItem, bool> isItemChecked = cklItem => cklItem.CheckState == CheckState.Checked;
            Func<CheckedListBoxItem, string> getItemAsString = cklItem => cklItem.Value.ToString();

            return checkedListBoxItems.Where(isItemChecked).Select(getItemAsString);
        }

        /// <summary>
        /// Null input counts as no names. With items A, B, C, A checked, and ["C"] passed:
        /// clearCheckFirst false leaves A and C checked, true leaves only C.
        /// </summary>
        public static void SetCheckedValues(this RepositoryItemCheckedComboBoxEdit thisRepositoryItemComboBoxEdit, IEnumerable<string> checkedItemsText, bool clearCheckFirst)
        {
            var itemFilter = new CheckedItemFilter();
            itemFilter.SelectedNames = CollectionHelper.Materialize(checkedItemsText ?? Enumerable.Empty<string>());

            if (clearCheckFirst)
            {
                thisRepositoryItemComboBoxEdit.Items.Cast<CheckedListBoxItem>().Apply(DelegateCache.Instance.UncheckItem);
            }

            thisRepositoryItemComboBoxEdit.Items.Cast<CheckedListBoxItem>().Where(itemFilter.ContainsItem).Apply(DelegateCache.Instance.CheckItem);
        }

        /// <summary>
        /// Empty pieces are dropped before TrimSuffix; for example, "a,,b" with ',' yields two
        /// pieces, "a" and "b". A null text throws on Split.
        /// </summary>
        public static IEnumerable<string> SplitValues(this RepositoryItemCheckedComboBoxEdit thisCheckedComboBoxEdit, string text)
        {
            string str = text;
            char[] separator = new char[1] { thisCheckedComboBoxEdit.SeparatorChar };
            return str.Split(separator, StringSplitOptions.RemoveEmptyEntries).Select(DelegateCache.Instance.TrimSuffix);
        }

        public static IEnumerable<string> GetCheckedValues(this CheckedListBoxControl thisCheckedListBoxControl)
        {
            return thisCheckedListBoxControl.CheckedIndices.Cast<int>().Select(thisCheckedListBoxControl.GetItemText);
        }

        /// <summary>
        /// Null input counts as no names; the clear step passes each currently checked index to
        /// SetItemChecked. Matching items are then turned into indices, and each index goes to
        /// SetItemCheckState.
        /// </summary>
        public static void SetCheckedValues(this CheckedListBoxControl thisCheckedListBoxControl, IEnumerable<string> checkedItemsText, bool clearCheckFirst)
        {
            var listBoxAdapter = new CheckedListBoxAdapter { ListBox = thisCheckedListBoxControl };
            listBoxAdapter.SelectedNames = CollectionHelper.Materialize(checkedItemsText ?? Enumerable.Empty<string>());

            if (clearCheckFirst)
                listBoxAdapter.ListBox.CheckedIndices.Cast<int>().Apply(listBoxAdapter.SetItemChecked);

            listBoxAdapter.ListBox.Items.Cast<CheckedListBoxItem>().Where(listBoxAdapter.ContainsItem).Select(listBoxAdapter.IndexOfItem).Apply(listBoxAdapter.SetItemCheckState);
        }
    }
}
