using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Tile;

using alleBex.Core.Revit.FamilyBrowser.Forms;

using System;
using System.Linq;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;

namespace alleBex.Core.Revit.FamilyBrowser
{
    internal partial class FamilyBrowserControl : RevitDockablePanelBase
    {
        #region Static Properties

        internal static FamilyEntry[] ContentItems => alleBex.Core.Library.FamilyCatalogsLibrary.EquipmentData?.ToArray();

        private CheckButton[] CardViewGroupCheckButtons { get; set; }
        private CheckedComboBoxEdit[] CardViewGroupComboBoxes { get; set; }
        private CheckButton[] FilterCheckButtons { get; set; }

        #endregion

        #region Control Properties

        public override bool CanUpdate => alleBexVisibility.Instance.RunAsAdministrator == 1;

        #endregion

        #region Control Methods

        public override void Refresh()
        {
            CustomLibraryConfiguration.EditConfiguration();
        }

        #endregion

        #region Private Initialize Methods

        private void InitializeControls()
        {
            var thisEventsObject = new ViewEventHandlers();

            thisEventsObject.owner = this;

            CardViewGroupCheckButtons = new CheckButton[4]
            {
                LibraryGroupCheckButton, 
                CategoryGroupCheckButton, 
                SubCategoryGroupCheckButton,
                ManufacturerGroupCheckButton
            };

            CardViewGroupComboBoxes = new CheckedComboBoxEdit[4]
            {
                LibraryCheckedComboBoxEdit,
                CategoryCheckedComboBoxEdit,
                SubCategoryCheckedComboBoxEdit,
                ManufacturerCheckedComboBoxEdit
            };

            FilterCheckButtons = new CheckButton[]
            {
                AllCheckButton,
                FavoritesCheckButton,
                RecentCheckButton
            };

            thisEventsObject.config = alleBexSettings.Setting.FamilyBrowser;

            ViewTabPane.SelectedPage =
                thisEventsObject.config.View ? ViewTabPaneGridPage : ViewTabPaneCardPage;

            if (thisEventsObject.config.Filter >= 0)
            {
                if (thisEventsObject.config.Filter < FilterCheckButtons.Length)
                {
                    FilterCheckButtons[thisEventsObject.config.Filter].Checked = true;
                }
            }

            CardViewGroupComboBoxes.ForEach(DelegateCache.Instance.SetEditorSeparator);

            LibraryCheckedComboBoxEdit.EditValue = thisEventsObject.config.FilterByLibrary;

            CategoryCheckedComboBoxEdit.EditValue = thisEventsObject.config.FilterByCategory;

            SubCategoryCheckedComboBoxEdit.EditValue = thisEventsObject.config.FilterBySubCategory;

            ManufacturerCheckedComboBoxEdit.EditValue = thisEventsObject.config.FilterByManufacturer;

            ApplyFilters(alleBexSettings.Setting.FamilyBrowser, EventArgs.Empty);

            RefreshGridData();

            if (!LibraryCheckedComboBoxEdit.Properties.Items
                .Contains(LibraryCheckedComboBoxEdit.EditValue))
            {
                LibraryCheckedComboBoxEdit.EditValue = "";

                if (LibraryCheckedComboBoxEdit.Properties.Items.IsAny())
                {
                    CategoryCheckedComboBoxEdit.EditValue = "";

                    SubCategoryCheckedComboBoxEdit.EditValue = "";

                    ManufacturerCheckedComboBoxEdit.EditValue = "";
                }
            }

            if (thisEventsObject.config.GroupOn >= 0)
            {
                if (thisEventsObject.config.GroupOn < CardViewGroupCheckButtons.Length)
                {
                    Load += thisEventsObject.OnGridStateChanged;
                }
            }

            ViewTabPane.SelectedPageChanged += thisEventsObject.OnViewTabChanged;
            CardViewGroupComboBoxes.ForEach(thisEventsObject.SubscribeEditorChanged);
            CardViewGroupCheckButtons.ForEach(thisEventsObject.SubscribeButtonClick);
        }

        private void SaveSelections()
        {
            var rememberedData = alleBexSettings.Setting.FamilyBrowser;

            rememberedData.FilterByLibrary =
                LibraryCheckedComboBoxEdit.EditValue;

            rememberedData.FilterByCategory =
                CategoryCheckedComboBoxEdit.EditValue;

            rememberedData.FilterBySubCategory =
                SubCategoryCheckedComboBoxEdit.EditValue;

            rememberedData.FilterByManufacturer = 
                ManufacturerCheckedComboBoxEdit.EditValue;

            rememberedData.GroupOn =
                CardViewGroupCheckButtons.Select(DelegateCache.Instance.IsButtonChecked).ToList().FindTrue(true);

            rememberedData.Filter =
                FilterCheckButtons.Select(DelegateCache.Instance.IsButtonActive).ToList().FindTrue();
        }

        #endregion

        #region Event Handlers

        internal void RefreshGrid()
        {
            ContentGridView.RefreshData();

            var return0 = ContentGridView.UpdateCurrentRow();
        }


        private void OnCellValueChanged(object sender,
            CellValueChangedEventArgs e)
        {
            if (e == null)
            {
                return;
            }

            if (e.Column.Name == GridViewHotKeyColumn.Name)
            {
                var eventArgs = new RowItemFilter();

                eventArgs.rowItem = ContentGridView.GetRow(e.RowHandle) as FamilyEntry;

                var hotKeys = new HashSet<HotKeyBinding>(alleBexSettings.Setting.FamilyBrowser.HotKeys);

                var removed = hotKeys.Remove(hotKeys.FirstOrDefault(eventArgs.MatchesHotKey));

                if (!string.IsNullOrEmpty(eventArgs.rowItem.HotKey))
                {
                    hotKeys.Add(new HotKeyBinding()
                    {
                        FamilyId = eventArgs.rowItem.Id,
                        Key = eventArgs.rowItem.HotKey
                    });
                }

                alleBexSettings.Setting.FamilyBrowser.HotKeys = hotKeys.ToArray();
            }
        }

        private void OnContentMouseDown
        (
            object sender,
            MouseEventArgs mouseEventArgs
        )
        {
            if (mouseEventArgs == null)
            {
                return;
            }

            var return0 = default(object);

            if (sender == ContentGridView)
            {
                if (mouseEventArgs.Clicks != 2
                    && mouseEventArgs.Button != MouseButtons.Right)
                {
                    return;
                }

                var hitInfo = ContentGridView.CalcHitInfo(mouseEventArgs.Location);

                if (hitInfo.HitTest == GridHitTest.RowCell)
                {
                    return0 = ContentGridView.GetRow(hitInfo.RowHandle);
                }
            }
            else
            {
                if (sender == ContentTileView)
                {
                    var hitInfo = ContentTileView.CalcHitInfo(mouseEventArgs.Location);

                    if (hitInfo.HitTest == TileControlHitTest.Item)
                    {
                        return0 = ContentTileView.GetRow(hitInfo.RowHandle);
                    }
                }
            }

            var rowItem = return0 as FamilyEntry;

            if (rowItem == null)
            {
                return;
            }

            switch (mouseEventArgs.Button)
            {
                case MouseButtons.Left:
                {
                    alleBexSettings.Setting.FamilyBrowser.AddToRecent(rowItem);

                    OpenFamily(rowItem);

                    return;
                }
                case MouseButtons.Right when rowItem.IsFavorite:
                {
                    if (MessageBox.Show($"Remove [{rowItem.DisplayName}] from Favorites?", Title, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                    {
                        rowItem.IsFavorite = false;
                    }

                    break;
                }
                case MouseButtons.Right when !rowItem.IsFavorite:
                {
                    if (MessageBox.Show($"Add [{rowItem.DisplayName}] to Favorites?", Title, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                    {
                        rowItem.IsFavorite = true;
                    }

                    break;
                }
                default:
                {
                    return;
                }
            }

            if (FavoritesCheckButton.Checked)
            {
                ApplyFilters(null, EventArgs.Empty);

                RefreshGridData();
            }
        }

        #endregion
    }
}
