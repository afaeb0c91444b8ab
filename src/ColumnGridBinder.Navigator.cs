/*
 * Sets up the grid's embedded navigator and view options for this binder, and picks the columns
 * that get custom sorting. SetupNavigator builds one GridViewContext that points back to the
 * binder. The context's methods become the export click handler, the bulk-update action and
 * actions queued in ExecuteBeforeShow. Custom navigator buttons are added in a fixed order, with
 * disabled buttons as spacers. ConfigureColumns filters the binder's columns, sets sort mode on
 * some of them, subscribes a sort handler and returns the binder for chaining.
 */
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;
using alleBex.Core.Library;
using alleBex.Core.Revit.Framework;
using alleBexMechanical;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraEditors.Repository;

namespace alleBex
{
    /// <summary>
    /// Manager to control the grid in an easy to use way.
    /// </summary>
    /// <typeparam name="T">Object type linked to the grid.</typeparam>
    internal partial class ColumnGridBinder<T>
        where T : new()
    {
        private void SetupNavigator()
        {
            // The context holds the binder as Owner and, further down, the typed views. Delegates
            // to its methods are stored in buttons and binder members, so it stays alive through
            // them.
            GridViewContext context = new GridViewContext();
            context.Owner = this;

            // The image list is built only while GridNavigatorImages is null, so later setups
            // reuse it. The ImageIndex values set below are positions in this list.
            if (GridNavigatorImages == null)
            {
                GridNavigatorImages = Helpers.PicturesListBuild();
                GridNavigatorImages.Images.Add(ImageResources.Image59776);
                GridNavigatorImages.Images.Add(ImageResources.Image59805);
                GridNavigatorImages.Images.Add(ImageResources.Image58561);
                GridNavigatorImages.Images.Add(ImageResources.Image58965);
                GridNavigatorImages.Images.Add(ImageResources.Image59050);
                GridNavigatorImages.Images.Add(ImageResources.Image59477);
                GridNavigatorImages.Images.Add(ImageResources.Image58880);
            }

            Grid.EmbeddedNavigator.Buttons.ImageList = GridNavigatorImages;
            // The navigator is shown only for editable grids, but its buttons are configured
            // either way.
            Grid.UseEmbeddedNavigator = IsEditable;
            Grid.EmbeddedNavigator.ToolTipController = new ToolTipController();

            Grid.EmbeddedNavigator.Buttons.Append.Hint = LanguageManager.AddButtonHint;
            Grid.EmbeddedNavigator.Buttons.Append.ImageIndex = ElementDataManager.PictureAdd;
            Grid.EmbeddedNavigator.Buttons.Remove.Hint = LanguageManager.RemoveButtonHint;
            Grid.EmbeddedNavigator.Buttons.Remove.ImageIndex = ElementDataManager.PictureRemove;
            // Clearing first means a repeated setup does not stack a second set of custom buttons.
            Grid.EmbeddedNavigator.Buttons.CustomButtons.Clear();

            #region Navigator Buttons
            NavigatorButton[] navigatorButtons = new NavigatorButton[]
            {
                Grid.EmbeddedNavigator.Buttons.Edit,
                Grid.EmbeddedNavigator.Buttons.EndEdit,
                Grid.EmbeddedNavigator.Buttons.CancelEdit
            };
            navigatorButtons.Each(DelegateCache.Instance.UpdateNavigatorButton);

            // Disabled custom buttons serve as gaps between button groups. This spacer is kept in
            // a field so it can be reached later.
            DuplicateButtonSpacer = Grid.EmbeddedNavigator.Buttons.CustomButtons.Add();
            DuplicateButtonSpacer.Enabled = false;

            DuplicateButton = Grid.EmbeddedNavigator.Buttons.CustomButtons.Add();
            DuplicateButton.ImageIndex = ElementDataManager.PictureDuplicate;
            DuplicateButton.Hint = LanguageManager.DuplicateButtonHint;
            NavigatorButtonBinder.Bind(DuplicateButton, new ClickBinding(DuplicateButtonClickAction), ObjectFactoryHolder.ObjectFactory);

            Grid.EmbeddedNavigator.Buttons.CustomButtons.Add().Enabled = false;

            NavigatorCustomButton excelExport = Grid.EmbeddedNavigator.Buttons.CustomButtons.Add();
            excelExport.ImageIndex = ElementDataManager.PictureExport;
            excelExport.Hint = LanguageManager.ExcelExportButtonHint;
            NavigatorButtonBinder.Bind(excelExport, new ClickBinding(context.ExportToFile), ObjectFactoryHolder.ObjectFactory);

            Grid.EmbeddedNavigator.Buttons.CustomButtons.Add().Enabled = false;

            // A BandedGridView derives from GridView, so banded views also get the grid-states
            // button.
            if (HasGridStates && View is GridView)
            {
                NavigatorCustomButton gridStatesButton = Grid.EmbeddedNavigator.Buttons.CustomButtons.Add();
                gridStatesButton.Tag = ElementButtons.GridStates;
                gridStatesButton.ImageIndex = ElementDataManager.PictureGridStates;
                gridStatesButton.Hint = string.Concat(LanguageManager.GridStatesButtonHint, LanguageManager.GridStatesButtonShortcut);
                // GridStateButtonAction is given the button itself and returns the action that
                // runs on click.
                NavigatorButtonBinder.Bind(gridStatesButton, new ClickBinding(GridStateButtonAction(gridStatesButton)), ObjectFactoryHolder.ObjectFactory);

                NavigatorCustomButton gridStatesSpacer = Grid.EmbeddedNavigator.Buttons.CustomButtons.Add();
                gridStatesSpacer.Tag = ElementButtons.GridStatesSpacer;
                gridStatesSpacer.Enabled = false;
            }
            #endregion

            // View2 is null for views that are not GridView. In that case the column menu, bulk
            // update and before-show setup below are skipped.
            context.View2 = View as GridView;
            if (context.View2 != null)
            {
                context.View2.OptionsMenu.EnableColumnMenu = ApplicationBase.IsAdvancedMode;
                if (ApplicationBase.IsAdvancedMode)
                {
                    GridHelpers.EnableAdvancedMenu(context.View2);
                }

                BulkUpdateApplyAction = context.ApplyValueToRows;
                // Grid settings are added to ExecuteBeforeShow before the new-item row position
                // action.
                ExecuteBeforeShow.Add(context.ApplyGridSettings);
                ExecuteBeforeShow.Add(context.ApplyNewItemRowPosition);
            }

            context.BandedView = View as BandedGridView;
            if (context.BandedView != null)
            {
                // With ColumnAutoWidth off, banded columns keep their own widths instead of being
                // stretched to fit the grid.
                context.BandedView.OptionsView.ColumnAutoWidth = false;
                context.BandedView.PopupMenuShowing += context.OnPopupMenuShowing;
            }

            // FindForm returns null when the grid is not on a form. The pattern then fails and the
            // grid's tooltip controller is left unchanged.
            if (Grid.FindForm() is ValidatedForm form)
            {
                Grid.ToolTipController = form.ToolTips;
            }
        }

        internal ColumnGridBinder<T> ConfigureColumns(IEnumerable<GridColumn> columnsToDisplay = null, IEnumerable<GridColumn> columnsHidden = null)
        {
            IEnumerable<GridColumn> columnsCustom = Columns.Keys.Except(columnsHidden ?? Enumerable.Empty<GridColumn>());
            GridColumn[] test = columnsToDisplay?.ToArray();
            if (test != null && test.Length > 0)
            {
                columnsCustom = columnsCustom.Intersect(test);
            }
            // The query is evaluated lazily, here. Only filtered columns that pass
            // HasUnboundProperty get SetSortMode.
            columnsCustom.Where(DelegateCache.Instance.HasUnboundProperty).Each(DelegateCache.Instance.SetSortMode);

            // The handler is added on every call, so calling ConfigureColumns twice makes
            // CustomNumericSuffixSort run twice per comparison.
            View.CustomColumnSort += CustomNumericSuffixSort;

            return this;
        }
    }
}
