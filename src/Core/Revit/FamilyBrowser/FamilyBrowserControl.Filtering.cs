/*
 * Builds the family browser's filtering, grouping, tooltips and family opening over two views: a
 * tile grid (ContentTileGridControl) and a row grid (ContentGridViewControl). ApplyFilters runs
 * four checked combo boxes as a cascade, so each combo's list comes from the rows left by the
 * combos before it. It then binds the result to the tile grid. ApplyFavoritesAndRecentFilters
 * applies the two toggle buttons and is shared with RefreshGridData, which feeds the row grid.
 * OpenFamily either places a symbol already in the active document or raises an event whose
 * callback places it once loaded.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Tile.ViewInfo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace alleBex.Core.Revit.FamilyBrowser
{
    internal partial class FamilyBrowserControl : RevitDockablePanelBase
    {
        /// <summary>
        /// Fills the tooltip for whichever of the two grids is under the mouse; for any other
        /// control, or when the cursor is not over an item or row, it leaves e.Info unset.
        /// </summary>
        private void OnToolTipRequested(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            var tooltipHandler = new TileTooltipHandler();
            tooltipHandler.TooltipArgs = e;
            if (Equals(tooltipHandler.TooltipArgs.SelectedControl, ContentTileGridControl))
            {
                var TileViewHitInfo = ContentTileView.CalcHitInfo(tooltipHandler.TooltipArgs.ControlMousePosition);
                if (TileViewHitInfo.HitTest != TileViewHitTest.Item)
                {
                    return;
                }

                // Picks the first element of the hovered tile that contains the mouse point, so
                // the tooltip shows that element's own text rather than the whole tile's.
                var FilteredTileItemElement = TileViewHitInfo.ItemInfo.Elements.FirstOrDefault(tooltipHandler.IsPointInTile);
                if (FilteredTileItemElement == null)
                {
                    return;
                }

                tooltipHandler.TooltipArgs.Info = new ToolTipControlInfo(FilteredTileItemElement, FilteredTileItemElement.Text);
                return;
            }

            if (Equals(tooltipHandler.TooltipArgs.SelectedControl, ContentGridViewControl))
            {
                var GridHitInfo = ContentGridView.CalcHitInfo(tooltipHandler.TooltipArgs.ControlMousePosition);
                if (!GridHitInfo.InRow)
                {
                    return;
                }

                // GetRow can return null for handles that are not data rows, such as group rows,
                // which the next check skips.
                var RowFamilyEntry = (FamilyEntry)ContentGridView.GetRow(GridHitInfo.RowHandle);
                if (RowFamilyEntry == null)
                {
                    return;
                }

                var TooltipTemplate = new string[2];
                TooltipTemplate[0] = DelegateCache.Instance.GetRowFamilyText(RowFamilyEntry);
                TooltipTemplate[1] = DelegateCache.Instance.GetRowTypeText(RowFamilyEntry);
                // Distinct drops the type text when it equals the family text, so an entry whose
                // two texts are both "Door" shows "Door" once instead of twice joined by the
                // separator.
                var DistinctTypes = TooltipTemplate.Distinct();
                var TooltipArguments = tooltipHandler.TooltipArgs;
                var ToolTipInfo = new ToolTipControlInfo(RowFamilyEntry, string.Join(ResourceStrings.Get(4664), DistinctTypes));
                ToolTipInfo.Title = DelegateCache.Instance.GetRowNameText(RowFamilyEntry);
                TooltipArguments.Info = ToolTipInfo;
            }
        }

        /// <summary>
        /// Makes the four group buttons behave like a radio set for the tile view: the clicked
        /// button decides the group column and every other button is unchecked.
        /// </summary>
        private void UpdateGroupButtons(object sender, EventArgs e)
        {
            var CheckButtonsWithReferringColumns =
                new[]
                {
                    (XtraCheckButton: LibraryGroupCheckButton, ReferringColumn: LibraryNameColumn),
                    (XtraCheckButton: CategoryGroupCheckButton, ReferringColumn: CategoryColumn),
                    (XtraCheckButton: SubCategoryGroupCheckButton, ReferringColumn: SubCategoryColumn),
                    (XtraCheckButton: ManufacturerGroupCheckButton, ReferringColumn: ManufacturerColumn)
                };
            // AttachTileCheckedChanged runs on all pairs before the loop changes any Checked
            // value, and AttachTileClicked runs on all pairs after it.
            CheckButtonsWithReferringColumns.ForEach(AttachTileCheckedChanged);
            var SenderCheckButton = (CheckButton)sender;
            for (var FilterColumnIndex = 0; FilterColumnIndex < CheckButtonsWithReferringColumns.Length; FilterColumnIndex += 1)
            {
                var (XtraCheckButton, ReferringColumn) = CheckButtonsWithReferringColumns[FilterColumnIndex];
                var IsSenderCheckButton = SenderCheckButton == XtraCheckButton;
                if (IsSenderCheckButton)
                {
                    // Checking Category groups tiles by CategoryColumn; unchecking it sets the
                    // group column to null, leaving the tiles ungrouped.
                    ContentTileView.ColumnSet.GroupColumn = XtraCheckButton.Checked ? ReferringColumn : null;
                    continue;
                }

                XtraCheckButton.Checked = false;
            }

            CheckButtonsWithReferringColumns.ForEach(AttachTileClicked);
        }

        private void RefreshGridData()
        {
            // Binds the row grid to every entry, narrowed only by the Favorites and Recent
            // toggles; the combo selections are not applied here.
            ContentGridViewControl.DataSource = new BindingList<FamilyEntry>(ApplyFavoritesAndRecentFilters(FamilyBrowserPersistenceModule.alleBexFamilyContentsDataHelper()));
        }

        /// <summary>
        /// A null sender resets all four combos; a combo as sender keeps the selections of that
        /// combo and those before it and clears those after it.
        /// </summary>
        private void ApplyFilters(object sender, EventArgs e)
        {
            var filterState = new FilterState();
            filterState.owner = this;
            filterState.selectionsData =
                new[]
                {
                    (XtraCheckedComboBoxEdit: LibraryCheckedComboBoxEdit, FilterExpression: new Predicate<FamilyEntry>(filterState.MatchesLibrary), ExtractExpression: new Func<FamilyEntry, string>(DelegateCache.Instance.GetRowDisplayText)),
                    (XtraCheckedComboBoxEdit: CategoryCheckedComboBoxEdit, FilterExpression: new Predicate<FamilyEntry>(filterState.MatchesCategory), ExtractExpression: new Func<FamilyEntry, string>(DelegateCache.Instance.GetRowGroupText)),
                    (XtraCheckedComboBoxEdit: SubCategoryCheckedComboBoxEdit, FilterExpression: new Predicate<FamilyEntry>(filterState.MatchesSubCategory), ExtractExpression: new Func<FamilyEntry, string>(DelegateCache.Instance.GetRowCategoryText)),
                    (XtraCheckedComboBoxEdit: ManufacturerCheckedComboBoxEdit, FilterExpression: new Predicate<FamilyEntry>(filterState.MatchesManufacturer), ExtractExpression: new Func<FamilyEntry, string>(DelegateCache.Instance.GetRowManufacturerText))
                };
            filterState.selectionsData.ForEach(filterState.SubscribeSelectionChanged);
            var FilteredAllebexFamilyContentsData = FamilyBrowserPersistenceModule.alleBexFamilyContentsDataHelper().ToList();
            // Once true, every later combo in the loop loses its selection, which is how edits in
            // one combo reset the ones after it.
            var ToggleDefaultSelectedItems = sender == null;
            var selectionEvaluator = new SelectionFilterEvaluator();
            selectionEvaluator.owner = filterState;
            // The loop counter is stored on the evaluator, whose GetSelectionText and
            // MatchesSelection are the callbacks used below for the current combo.
            for (selectionEvaluator.processingIndex = 0; selectionEvaluator.processingIndex < selectionEvaluator.owner.selectionsData.Length; selectionEvaluator.processingIndex += 1)
            {
                var XtraCheckedComboBoxEdit = selectionEvaluator.owner.selectionsData[selectionEvaluator.processingIndex].Item1;
                var InitialDefaultSelectedItem = XtraCheckedComboBoxEdit.Text.Trim();
                if (ToggleDefaultSelectedItems)
                {
                    XtraCheckedComboBoxEdit.Text = "";
                    InitialDefaultSelectedItem = "";
                }
                else
                {
                    // Example: if the Category combo (index 1) raised the event, Library and
                    // Category keep their text, while SubCategory and Manufacturer are cleared.
                    if (XtraCheckedComboBoxEdit.Equals(sender))
                    {
                        ToggleDefaultSelectedItems = true;
                    }
                }

                XtraCheckedComboBoxEdit.Properties.Items.Clear();
                var XtraCheckedComboBoxEditItemCollection = XtraCheckedComboBoxEdit.Properties.Items;
                // The query runs on the rows already narrowed by earlier combos, and ToArray runs
                // it while processingIndex still points at this combo.
                object[] InitialItemPropertyValues = FilteredAllebexFamilyContentsData.Select(selectionEvaluator.GetSelectionText)
                .Distinct()
                .Where(DelegateCache.Instance.IsTrueString)
                .OrderBy(DelegateCache.Instance.PassThroughText)
                .ToArray();
                XtraCheckedComboBoxEditItemCollection.AddRange(InitialItemPropertyValues);

                // An empty selection adds options but does not narrow the rows, so later combos
                // still see every row that reached this one.
                if (string.IsNullOrEmpty(InitialDefaultSelectedItem))
                {
                    continue;
                }

                XtraCheckedComboBoxEdit.Text = InitialDefaultSelectedItem;
                // ToList forces the filter to run now, before processingIndex moves on to the next
                // combo.
                FilteredAllebexFamilyContentsData = FilteredAllebexFamilyContentsData.Where(selectionEvaluator.MatchesSelection).ToList();
            }

            // The toggles run after the combo cascade, so combo options list values from rows the
            // toggles may later remove.
            FilteredAllebexFamilyContentsData = ApplyFavoritesAndRecentFilters(FilteredAllebexFamilyContentsData);
            // Tiles are ordered by name, then family text, then type text.
            ContentTileGridControl.DataSource = new BindingList<FamilyEntry>(FilteredAllebexFamilyContentsData
            .OrderBy(DelegateCache.Instance.GetRowNameText)
            .ThenBy(DelegateCache.Instance.GetRowFamilyText)
            .ThenBy(DelegateCache.Instance.GetRowTypeText).ToList());
            filterState.selectionsData.ForEach(filterState.InitializeSelection);
        }

        /// <summary>
        /// When both toggles are checked, both filters apply, so a row must pass each one; with
        /// neither checked the input is simply copied into a list.
        /// </summary>
        private List<FamilyEntry> ApplyFavoritesAndRecentFilters(IEnumerable<FamilyEntry> FilteredAllebexFamilyContentsData)
        {
            if (FavoritesCheckButton.Checked)
            {
                FilteredAllebexFamilyContentsData = FilteredAllebexFamilyContentsData.Where(DelegateCache.Instance.IsRowRecent);
            }

            if (RecentCheckButton.Checked)
            {
                var recentState = new RecentFilesState();
                // Recent family keys are loaded from saved settings into a HashSet, which gives
                // ContainsRecent fast lookups for each row.
                recentState.recent = new HashSet<string>(FamilyBrowserPersistenceModule.LoadSettings().Recent.Families);
                FilteredAllebexFamilyContentsData = FilteredAllebexFamilyContentsData.Where(recentState.ContainsRecent);
            }

            return FilteredAllebexFamilyContentsData.ToList();
        }

        /// <summary>
        /// Places a family entry in the active document, or reports that its file is locked and
        /// stops.
        /// </summary>
        internal static void OpenFamily(FamilyEntry LocalFamilyEntry)
        {
            if (FamilyLoadGuard.IsLocked(LocalFamilyEntry.FilePath))
            {
                // The message joins the file path, a resource text and the current lock owner.
                Logger.Show(string.Concat(LocalFamilyEntry.FilePath, ResourceStrings.Get(4084), FamilyLoadGuard.LockOwner), null);
                return;
            }

            // If the symbol is already in the active document, placement starts at once without
            // raising the load event.
            if (FamilyBrowserStartup.TryFindFamilySymbol(ActiveUiDocument.Document, LocalFamilyEntry, true, out var SafeFamilySymbol, out _, out _))
            {
                ApplyFamilySymbol(SafeFamilySymbol);
                return;
            }

            var symbolEventSource = EventSource2<SymbolCollector>.Instance;
            var symbolCollector = new SymbolCollector();
            symbolCollector.Entry = LocalFamilyEntry;
            // Otherwise ApplyFamilySymbol is given to the collector as a callback, so placement
            // follows once the raised event delivers the loaded symbol.
            symbolCollector.SymbolLoaded = new Action<Autodesk.Revit.DB.FamilySymbol>(ApplyFamilySymbol);
            symbolEventSource.Raise(symbolCollector);
        }

        private static void ApplyFamilySymbol(Autodesk.Revit.DB.FamilySymbol PrivateFamilySymbol)
        {
            TransactionWrapper.Run(string.Format(new TransactionLabels().DialogStyle, ResourceStrings.Get(84835)), true);
            // Revit runs the posted placement request after the current API call returns, which is
            // why this is the last step.
            ActiveUiDocument.UiDocument.PostRequestForElementTypePlacement(PrivateFamilySymbol);
        }
    }
}
