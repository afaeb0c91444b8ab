using DevExpress.Utils;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Tile.ViewInfo;
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex.Core.Revit.FamilyBrowser
{
    internal partial class FamilyBrowserControl : RevitDockablePanelBase
    {
        private string Title => Resources.FamilyBrowserCaption;

        /// <summary>
        /// The texts of a catalog entry that the views show, sort, filter and test by.
        /// </summary>
        private sealed class DelegateCache
        {
            public static readonly DelegateCache Instance = new DelegateCache();

            internal string GetRowNameText(FamilyEntry entry) => entry.DisplayName;

            internal string GetRowFamilyText(FamilyEntry entry) => entry.Name;

            internal string GetRowTypeText(FamilyEntry entry) => entry.TypeName;

            internal string GetRowDisplayText(FamilyEntry entry) => entry.LibraryName;

            internal string GetRowGroupText(FamilyEntry entry) => entry.CategoryId;

            internal string GetRowCategoryText(FamilyEntry entry) => entry.SubCategoryId;

            internal string GetRowManufacturerText(FamilyEntry entry) => entry.Manufacturer;

            internal bool IsRowRecent(FamilyEntry entry) => entry.IsFavorite;

            internal bool IsTrueString(string text) => !string.IsNullOrEmpty(text);

            internal string PassThroughText(string text) => text;

            internal bool IsButtonChecked(CheckButton button) => button.Checked;

            internal bool IsButtonActive(CheckButton button) => button.Checked;

            internal void SetEditorSeparator(CheckedComboBoxEdit editor)
            {
                editor.Properties.SeparatorChar = SelectionSeparatorChar;
            }
        }

        /// <summary>
        /// The filter editors with the test and the text of each.
        /// </summary>
        private sealed class FilterState
        {
            public FamilyBrowserControl owner;

            public (CheckedComboBoxEdit XtraCheckedComboBoxEdit, Predicate<FamilyEntry> FilterExpression, Func<FamilyEntry, string> ExtractExpression)[] selectionsData;

            internal bool MatchesLibrary(FamilyEntry entry) => IsChecked(owner.LibraryCheckedComboBoxEdit, entry.LibraryName);

            internal bool MatchesCategory(FamilyEntry entry) => IsChecked(owner.CategoryCheckedComboBoxEdit, entry.CategoryId);

            internal bool MatchesSubCategory(FamilyEntry entry) => IsChecked(owner.SubCategoryCheckedComboBoxEdit, entry.SubCategoryId);

            internal bool MatchesManufacturer(FamilyEntry entry) => IsChecked(owner.ManufacturerCheckedComboBoxEdit, entry.Manufacturer);

            private static bool IsChecked(CheckedComboBoxEdit editor, string value) => GetCheckedValues(editor).Contains(value ?? "");

            /// <summary>
            /// The editor stops refiltering while its items are rebuilt.
            /// </summary>
            internal void SubscribeSelectionChanged((CheckedComboBoxEdit XtraCheckedComboBoxEdit, Predicate<FamilyEntry> FilterExpression, Func<FamilyEntry, string> ExtractExpression) selection)
            {
                selection.XtraCheckedComboBoxEdit.EditValueChanged -= owner.ApplyFilters;
            }

            /// <summary>
            /// A change of the editor's selection refilters the entries again.
            /// </summary>
            internal void InitializeSelection((CheckedComboBoxEdit XtraCheckedComboBoxEdit, Predicate<FamilyEntry> FilterExpression, Func<FamilyEntry, string> ExtractExpression) selection)
            {
                selection.XtraCheckedComboBoxEdit.EditValueChanged -= owner.ApplyFilters;
                selection.XtraCheckedComboBoxEdit.EditValueChanged += owner.ApplyFilters;
            }
        }

        /// <summary>
        /// The filter editor being rebuilt.
        /// </summary>
        private sealed class SelectionFilterEvaluator
        {
            public FilterState owner;

            public int processingIndex;

            internal string GetSelectionText(FamilyEntry entry) => owner.selectionsData[processingIndex].ExtractExpression(entry);

            internal bool MatchesSelection(FamilyEntry entry) => owner.selectionsData[processingIndex].FilterExpression(entry);
        }

        private sealed class RecentFilesState
        {
            public HashSet<string> recent;

            internal bool ContainsRecent(FamilyEntry entry) => recent.Contains(entry.Id);
        }

        private sealed class TileTooltipHandler
        {
            public ToolTipControllerGetActiveObjectInfoEventArgs TooltipArgs;

            internal bool IsPointInTile(TileItemElementViewInfo element) => element.TextBounds.Contains(TooltipArgs.ControlMousePosition);
        }

        private sealed class RowItemFilter
        {
            public FamilyEntry rowItem;

            internal bool MatchesHotKey(HotKeyBinding binding) => binding.FamilyId == rowItem.Id;
        }

        /// <summary>
        /// Keeps the view, filter and grouping choices in the settings as they change.
        /// </summary>
        private sealed class ViewEventHandlers
        {
            public FamilyBrowserControl owner;

            public FamilyBrowserRememberedData config;

            /// <summary>
            /// Groups the cards as they were grouped last.
            /// </summary>
            internal void OnGridStateChanged(object sender, EventArgs e)
            {
                CheckButton groupButton = owner.CardViewGroupCheckButtons[config.GroupOn];
                groupButton.Checked = true;
                owner.UpdateGroupButtons(groupButton, e);
            }

            internal void OnViewTabChanged(object sender, SelectedPageChangedEventArgs e)
            {
                config.View = owner.ViewTabPane.SelectedPage == owner.ViewTabPaneGridPage;
            }

            internal void SubscribeEditorChanged(CheckedComboBoxEdit editor)
            {
                editor.EditValueChanged += OnSelectionChanged;
            }

            internal void SubscribeButtonClick(CheckButton button)
            {
                button.Click += OnGroupButtonClick;
            }

            private void OnSelectionChanged(object sender, EventArgs e)
            {
                owner.SaveSelections();
            }

            private void OnGroupButtonClick(object sender, EventArgs e)
            {
                owner.UpdateGroupButtons(sender, e);
                owner.SaveSelections();
            }
        }
    }
}
