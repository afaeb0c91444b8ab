/*
 * Connects DevExpress grid views to the change tracking held in each row's StatusInfo.
 * CreateStatusColumns adds two read-only status columns and colors their cells from the row's
 * state, using the shared state-to-text-and-color table. It also hooks grid events so that new,
 * deleted, updated and edited rows get their state set. The remaining extension methods read and
 * write StatusInfo for callers: ValidateAll checks a batch for Error states, and RefreshTrackers
 * clears every tracker before redrawing. Each call to CreateStatusColumns adds another pair of
 * columns and another set of handlers.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal static class ChangeTrackerGridExtensions
    {
        /// <summary>
        /// Maps each listed state to its status text and cell color. NoChange shows no text, and
        /// both NoChange and Computed use Silver. A state missing from this table makes the indexer
        /// throw KeyNotFoundException in GetDisplayText and ApplyCellStyle.
        /// </summary>
        private static readonly IDictionary<ChangeTrackerState, (string text, System.Drawing.Color color)>
            ChangeStatusDisplayInfo = new Dictionary<ChangeTrackerState, (string, System.Drawing.Color)>
            {
                [ChangeTrackerState.NoChange] = (string.Empty, System.Drawing.Color.Silver),
                [ChangeTrackerState.New] = ("New", System.Drawing.Color.Green),
                [ChangeTrackerState.Deleted] = ("Delete", System.Drawing.Color.Red),
                [ChangeTrackerState.Modified] = ("Update", System.Drawing.Color.Orange),
                [ChangeTrackerState.Error] = ("Error", System.Drawing.Color.Violet),
                [ChangeTrackerState.Computed] = ("Complete", System.Drawing.Color.Silver)
            };

        // columns names
        internal const string PendingActionTextColumnName = "ChangeTrackerPendingActionTextColumn";
        /// <summary>
        /// Both names are passed to AddVisible in CreateStatusColumns as the field names of the new
        /// columns.
        /// </summary>
        internal const string ErrorMessageTextColumnName = "ChangeTrackerErrorMessageTextColumn";

        internal static string GetDisplayText(this ChangeTrackerState status)
        {
            return ChangeStatusDisplayInfo[status].text;
        }


        /// <summary>
        /// Sets the cell's fore color from the state's entry in the table, so Deleted gives Red. A
        /// null state leaves the cell unchanged. A null column list lets every column be colored,
        /// while a given list limits coloring to those columns.
        /// </summary>
        internal static void ApplyCellStyle(this RowCellStyleEventArgs eventArgs, ChangeTrackerState? state, IEnumerable<GridColumn> columns)
        {
            if (!state.HasValue) return;
            
            if (columns is not null && !columns.Contains(eventArgs.Column)) return;
            
            // apply style
            eventArgs.Appearance.ForeColor = ChangeStatusDisplayInfo[state.Value].color;
        }

        /// <summary>
        /// Returns both new columns through the out parameters so callers can keep references to
        /// them.
        /// </summary>
        internal static void CreateStatusColumns(this GridView view, out GridColumn changeTrackempPandingActionTextColumn, out GridColumn changeTrackempErrorTextColumn)
        {
            changeTrackempPandingActionTextColumn = view.Columns.AddVisible(PendingActionTextColumnName);
            changeTrackempPandingActionTextColumn.Caption = " ";
            // Each cell shows the row's error message when it is not null. Otherwise it shows the
            // state's text, so a New row reads New and a NoChange row is blank.
            changeTrackempPandingActionTextColumn.BindUnboundBoolColumn<IStatusProvider>(
                item => item.GetErrorMessage() ?? item.GetChangeState().GetDisplayText(),
                null);
            changeTrackempPandingActionTextColumn.OptionsColumn.AllowEdit = false;
            changeTrackempPandingActionTextColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            changeTrackempPandingActionTextColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            // Gray is only the column default; the RowCellStyle handler below replaces it per row
            // with the state's color.
            changeTrackempPandingActionTextColumn.AppearanceCell.ForeColor = System.Drawing.Color.Gray;

            changeTrackempErrorTextColumn = view.Columns.AddVisible(ErrorMessageTextColumnName);
            changeTrackempErrorTextColumn.Caption = "";
            changeTrackempErrorTextColumn.BindUnboundBoolColumn<IStatusProvider>(
                item => item.GetPendingActionText(),
                null);
            changeTrackempErrorTextColumn.OptionsColumn.AllowEdit = false;
            changeTrackempErrorTextColumn.AppearanceCell.ForeColor = System.Drawing.Color.Gray;

            var statusColumns = new[]
            {
                changeTrackempPandingActionTextColumn,
                changeTrackempErrorTextColumn
            };

            // In a banded view both columns are also placed in one new band with a blank caption,
            // so they stay side by side.
            if (changeTrackempPandingActionTextColumn is BandedGridColumn bandedColumn)
            {
                var band = bandedColumn.View.Bands.AddBand(string.Empty);
                band.Caption = " ";
                band.Columns.Add((BandedGridColumn)changeTrackempPandingActionTextColumn);
                band.Columns.Add((BandedGridColumn)changeTrackempErrorTextColumn);
            }

            // wireup 
            view.RowCellStyle += (s, args) =>
            {
                // If GetRow returns null, the null-conditional passes no state and the cell keeps
                // its default color.
                var viewModel = (IStatusProvider)view.GetRow(args.RowHandle);
                args.ApplyCellStyle(viewModel?.GetChangeState(), statusColumns);
            };

            // This marks new rows as inserts, but any later cell edit on the same row overwrites
            // that with Modified.
            view.InitNewRow += (s, args) =>
            {
                var viewModel = (IStatusProvider)view.GetRow(args.RowHandle);
                viewModel.SetChangeState(ChangeTrackerState.New);
            };

            view.RowDeleted += (sender, e) =>
            {
                ((IStatusProvider)e.Row).SetChangeState(ChangeTrackerState.Deleted);
            };

            view.RowUpdated += (sender, e) =>
            {
                ((IStatusProvider)e.Row).SetChangeState(ChangeTrackerState.Modified);
            };

            // Marks the row Modified as soon as any single cell changes, without waiting for
            // RowUpdated.
            view.CellValueChanged += (s, e) => {
                ((IStatusProvider)view.GetRow(e.RowHandle)).SetChangeState(ChangeTrackerState.Modified);
            };
        }

        /// <summary>
        /// Returns true when no tracker is in the Error state after HasChanges has run on every
        /// tracker. An empty sequence returns true.
        /// </summary>
        internal static bool ValidateAll<T>(this IEnumerable<T> viewModels, string errorMessage = null)
            where T : IStatusProvider
        {
            var changeTrackers = viewModels.Select(x => x.StatusInfo).ToArray();
            // The HasChanges results are discarded. The Error check below runs only after
            // HasChanges has been called on every tracker.
            changeTrackers.ForEach(x => x.HasChanges());

            if (changeTrackers.Any(x => x.ChangeTrackerState == ChangeTrackerState.Error))
            {
                if (!errorMessage.IsNullOrEmpty())
                {
                    Logger.ShowWarning(errorMessage, StringHolder.Text);
                }

                // False means at least one item failed validation. The warning is shown only when
                // a message is given.
                return false;
            }

            return true;
        }

        internal static void RefreshTrackers<T>(this GridView view, IEnumerable<T> viewModels)
            where T : IStatusProvider
        {
            // Every tracker is set inactive and NoChange before RefreshData, so the redrawn status
            // cells show blank text in Silver.
            viewModels.ForEach(x => x.ResetTracker());

            view.RefreshData();
        }

        internal static ChangeTrackerState GetChangeState(this IStatusProvider viewModel) => viewModel.StatusInfo.ChangeTrackerState;

        /// <summary>
        /// Returns a row to its default: the tracker becomes inactive and the state becomes
        /// NoChange, which IsInDefaultState then reports as true.
        /// </summary>
        internal static void ResetTracker(this IStatusProvider viewModel)
        {
            viewModel.StatusInfo.IsActive = false;
            viewModel.SetChangeState(ChangeTrackerState.NoChange);
        }

        internal static void SetChangeState(this IStatusProvider viewModel, ChangeTrackerState state) => viewModel.StatusInfo.ChangeTrackerState = state;

        internal static string GetErrorMessage(this IStatusProvider viewModel) => viewModel.StatusInfo.ErrorMessage;
        
        internal static string GetPendingActionText(this IStatusProvider viewModel) => viewModel.StatusInfo.PendingActionText;

        internal static void SetPendingActionText(this IStatusProvider viewModel, string errorMessage) => viewModel.StatusInfo.PendingActionText = errorMessage;

        internal static void SetErrorMessage(this IStatusProvider viewModel, string errorMessage) => viewModel.StatusInfo.ErrorMessage = errorMessage;

        internal static bool HasChanges(this IStatusProvider viewModel) => viewModel.StatusInfo.HasChanges();

        /// <summary>
        /// Null and empty text both count as no pending action.
        /// </summary>
        internal static bool HasPendingAction(this IStatusProvider viewModel) => !viewModel.GetPendingActionText().IsNullOrEmpty();

        internal static bool IsTrackerActive(this IStatusProvider viewModel) => viewModel.StatusInfo.IsActive;

        /// <summary>
        /// With no states passed, the result is false.
        /// </summary>
        internal static bool IsAnyState(this IStatusProvider viewModel, params ChangeTrackerState[] states) => states.Contains(viewModel.GetChangeState());

        /// <summary>
        /// Only NoChange counts as the default state; a Computed row is also shown in Silver but
        /// does not count.
        /// </summary>
        internal static bool IsInDefaultState(this IStatusProvider viewModel) => viewModel.IsAnyState(ChangeTrackerState.NoChange);

    }
}
