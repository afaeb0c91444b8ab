/*
 * Event handlers for a point grid form. They ask the user to confirm before a scope change or
 * close throws away pending changes, and they block edits to X, Y and Z on linked points. They
 * export the selected points to a CSV file (optionally followed by a DWG of the active view) or to
 * a spreadsheet, and they add and remove points. Most actions go through ProcessSelectedPoints,
 * which collects the selected rows, checks them with a predicate, applies an action to each row
 * and then passes the grid control to a final call. Both export handlers check HasPendingChanges
 * before they start and call ApplyPoints after they finish.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using alleBex.Core.Revit.Points;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace alleBex.Core.Revit.Points.Forms
{
    internal partial class PointManager : ValidatedForm
    {
        /// <summary>
        /// True when the current scope, cast to int, equals a table constant. The DWG step of the
        /// CSV export runs only when this is true.
        /// </summary>
        private bool IsSelectingEntireScope => (int)CurrentSelectionScope == ConstantTable.GetInt(25424);

        /// <summary>
        /// The handler does nothing when the value is unchanged or nothing is pending. If the user
        /// confirms, the new value is assigned and the change goes ahead. If the user declines, the
        /// change is cancelled and the old scope stays.
        /// </summary>
        private void OnSelectionScopeChanging(object sender, ChangingEventArgs e)
        {
            if (SelectionScopeBarEditItem.EditValue != e.NewValue)
            {
                if (HasPendingChanges(ConstantTable.GetInt(25372) != 0))
                {
                    if (Logger.Confirm(null, StringHolder.Text))
                    {
                        SelectionScopeBarEditItem.EditValue = e.NewValue;
                        return;
                    }

                    e.Cancel = true;
                }
            }
        }

        private void OnValidating(object sender, CancelEventArgs e)
        {
            // With no focused row there is nothing to check, so the edit is allowed.
            var selectedData = GridView.GetFocusedRow() as PointManagerData;
            if (selectedData is null)
            {
                return;
            }

            if (SingletonHolder1155.Invoke(Marker093.Invoke(selectedData)))
            {
                e.Cancel = true;
            }

            // A linked row may still be edited in other columns. Only its X, Y and Z cells are
            // locked. This check runs even when the earlier one has already cancelled.
            if (selectedData.IsLinked)
            {
                var focusedColumn = GridView.FocusedColumn;
                var relevantColumns = new GridColumn[] { XGridColumn, YGridColumn, ZGridColumn };
                if (CollectionHelper.IsOneOf(focusedColumn, relevantColumns))
                {
                    e.Cancel = true;
                }
            }
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            // After OK the form stays open if ApplyPoints reports failure. Any other close asks
            // for confirmation only when changes are pending, and declining keeps the form open.
            if (DialogResult == DialogResult.OK)
            {
                e.Cancel = !ApplyPoints();
                return;
            }

            if (HasPendingChanges(ConstantTable.GetInt(25412) != 0))
            {
                e.Cancel = !Logger.Confirm(null, StringHolder.Text);
            }
        }

        private void OnExportToDwgClick(object sender, ItemClickEventArgs e)
        {
            var exportContext = new ExportContext();
            exportContext.Owner = this;
            // Pending changes stop the export here, before any rows are gathered.
            if (HasPendingChanges(ConstantTable.GetInt(25428) != 0))
            {
                return;
            }

            // The list must exist before ProcessSelectedPoints runs, because AddExportRow adds
            // rows to it.
            exportContext.pointsToExport = new List<SurveyPoint2>();
            ProcessSelectedPoints(PointManagerCache.Instance.AnyPointsSelected, exportContext.AddExportRow);
            // The linked-points message only warns and can be suppressed. The export continues
            // either way.
            if (ShowLinkedPointsBarCheckItem.Checked)
            {
                if (ColumnEditorBinder.GetSelectedRows<PointManagerData>(GridView).Any(PointManagerCache.Instance.IsVisible))
                {
                    SuppressibleMessageBox.ShowSuppressibleMessage(this, ExportPointsButton.Caption, InstanceHolder027.Invoke(), ExportPointsButton.Caption, null, null,
                        ConstantTable.GetInt(25432) != 0, (SuppressibleMessageBox.MessageIconKind)ConstantTable.GetInt(25436));
                }
            }

            exportContext.pointsToExport = exportContext.pointsToExport.Where(PointManagerCache.Instance.IsExportable).ToList();
            // BuildCsv goes through RetryHelper.Retry with ShowExportError as its error callback.
            // The block continues only when Retry returns true and yields a non-empty path.
            if (exportContext.pointsToExport.Any()
                && RetryHelper.Retry<string>(exportContext.BuildCsv, out var filePath, exportContext.ShowExportError, null, ConstantTable.GetInt(25440), ConstantTable.GetInt(25444)))
            {
                if (!StringExtensions.IsNullOrEmpty(filePath))
                {
                    // Selected points are reset and applied before the DWG step, so a DWG failure
                    // does not undo the CSV export.
                    ProcessSelectedPoints(PointManagerCache.Instance.HasSelectedPoints, PointManagerCache.Instance.ResetPoint);
                    ApplyPoints();
                    if (IsSelectingEntireScope)
                    {
                        if (Holder1089.Invoke(StaticHolder0552.Invoke(this)))
                        {
                            try
                            {
                                // The DWG is written beside the CSV with the same base name, and
                                // it contains only the active view.
                                Autodesk.Revit.DB.Document document = ResourceSource.Document;
                                var folder = Path.GetDirectoryName(filePath);
                                var fileName = Path.GetFileNameWithoutExtension(filePath);
                                List<Autodesk.Revit.DB.ElementId> viewIds = CollectionHelper.Yield(ResourceSource.Document.ActiveView.Id).ToList();
                                var exportOptions = new Autodesk.Revit.DB.DWGExportOptions();
                                LocaleFormatter.Invoke(exportOptions, ConstantTable.GetInt(25448) != 0);
                                // A false return is turned into an exception, so both failure
                                // paths go through one catch. That catch logs the error and shows
                                // a warning but does not rethrow.
                                if (!document.Export(folder, fileName, viewIds, exportOptions))
                                {
                                    throw new Exception(InstanceHolder726.Invoke());
                                }
                            }
                            catch (Exception ex)
                            {
                                Holder0335.Invoke().Error(ex);
                                Logger.Warning(Holder104.Invoke(SingletonHolder0832.Invoke(), ParameterIds.GetString(4664), ex.Message), StringHolder.Text);
                            }
                        }
                    }
                }
            }
        }

        private void OnExportToExcelClick(object sender, ItemClickEventArgs e)
        {
            var rowWriter = new RowWriter();
            rowWriter.Owner = this;
            // As in the CSV export, pending changes cancel the export before any dialog opens.
            if (HasPendingChanges(ConstantTable.GetInt(25452) != 0))
            {
                return;
            }

            if (ShowLinkedPointsBarCheckItem.Checked)
            {
                SuppressibleMessageBox.ShowSuppressibleMessage(this, ExportPointsButton.Caption, InstanceHolder027.Invoke(), ExportPointsButton.Caption, null, null,
                    ConstantTable.GetInt(25456) != 0, (SuppressibleMessageBox.MessageIconKind)ConstantTable.GetInt(25460));
            }

            // The save dialog also fills rowWriter.worksheet through its out parameter. If the
            // user cancels, nothing is written and ApplyPoints is not called.
            if (!SpreadsheetDialogs.SaveSpreadsheetWithDialog(this, InstanceHolder586.Invoke(StaticHolder1224.Invoke(), Text), out ObjectSession session, out ChildEntry workbook, out rowWriter.worksheet))
            {
                return;
            }

            var columns = GridView.VisibleColumns
                .Where(PointManagerCache.Instance.MatchesColumnHeader)
                .OrderBy(PointManagerCache.Instance.GetColumnIndex)
                .Select(PointManagerCache.Instance.MakeColumnPair)
                .ToArray();
            // Only selected rows that pass both the visibility filter and the group filter are
            // written. Each column pair is written in header order.
            var selectedRows = GridView.GetSelectedRows()
                .Where(rowWriter.IsRowVisible)
                .Where(rowWriter.IsRowInGroup)
                .ToArray();
            QueryHelpers.ForEach(columns, rowWriter.WriteHeader);
            // Data rows start at a table constant after the header. Each point then moves the
            // shared row counter forward by another constant, because every CellWriter writes
            // through the same rowWriter.
            rowWriter.row = ConstantTable.GetInt(25464);
            foreach (int rowHandle in selectedRows)
            {
                var cellWriter = new CellWriter();
                cellWriter.Writer = rowWriter;
                cellWriter.rowHandle = rowHandle;
                var pointData = GridView.GetRow(cellWriter.rowHandle) as PointManagerData;
                // Each point is refreshed before its cells are read, so the exported values match
                // its current state.
                pointData?.Refresh();
                QueryHelpers.ForEach(columns, cellWriter.WriteCell);
                cellWriter.Writer.row += ConstantTable.GetInt(25472);
            }

            rowWriter.worksheet.Text = Text;
            // The workbook is saved in place under its own full name, then closed through the
            // session.
            workbook.SaveAs(workbook.FullName, (SpreadsheetFormats.SaveFormat)ConstantTable.GetInt(25480), "");
            SpreadsheetDialogs.CloseSpreadsheet(session, workbook, ConstantTable.GetInt(25484) != 0);
            ApplyPoints();
        }

        private void OnAddPointClick(object sender, ItemClickEventArgs e)
        {
            // The input box is pre-filled with a suggested point number. A cancelled box gives
            // null, which becomes "".
            var xtraInputBoxArgs = new XtraInputBoxArgs(this, SingletonHolder553.Invoke(), e.Item.Caption, ApplyNumberForPoint(StringHolder.Text));
            xtraInputBoxArgs.Showing += PointManagerCache.Instance.ShowMessage;
            var text = XtraInputBox.Show(xtraInputBoxArgs) as string ?? "";
            if (StringExtensions.IsNullOrEmpty(text))
            {
                return;
            }

            SingletonHolder0923.Invoke(this, text);
            // The new point is handled first, and then every selected point that passes
            // AllPointsValid is tracked as changed.
            ProcessSelectedPoints(AllPointsValid, TrackPointChange);
        }

        private void OnNavigatorRemoveClick(object sender, NavigatorButtonClickEventArgs e)
        {
            if (e.Button.ButtonType != NavigatorButtonType.Remove)
            {
                return;
            }

            // Marking the click handled suppresses the navigator's own delete. Removal then
            // happens only through ValidateSelection and UpdatePointState.
            e.Handled = true;
            ProcessSelectedPoints(PointManagerCache.Instance.ValidateSelection, UpdatePointState);
        }

        private void ProcessSelectedPoints(Predicate<PointManagerData[]> predicate, Action<PointManagerData> action)
        {
            // With no selection an error is reported and neither the predicate nor the action
            // runs. A false predicate also skips the action and the final grid call.
            var points = ColumnEditorBinder.GetSelectedRows<PointManagerData>(GridView).ToArray();
            if (CollectionHelper.IsNullOrEmpty(points))
            {
                Logger.Error(EmptyHolder60.Invoke(), StringHolder.Text);
                return;
            }

            if (!predicate(points))
            {
                return;
            }

            QueryHelpers.ForEach(points, action);
            InstanceHolder075.Invoke(CoordinatesGridControl);
        }
    }
}
