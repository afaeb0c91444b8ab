/*
 * Adds export and validation behaviour to the grid binder. A navigator button tagged
 * "AddToDataTable" copies the view's visible export columns and visible data rows into a
 * DataTable, then passes it to GridToDataTableProcessor once the user picks and confirms a target
 * table; inside a dock pane the click takes a different export path instead. Bulk updates open a
 * dialog that receives each column's unit settings. An editor-validation handler rejects text
 * already present in a unique column. ConfigureDataTableButton must run before an export, because
 * the export's log messages read the button's Hint.
 */
using System;
using System.Data;
using System.Linq;
using alleBex.Core;
using alleBex.Core.Revit;
using alleBex.Core.Revit.Reporting;
using alleBex.Core.Revit.Reporting.Forms;
using alleBex.Core.Revit.UI.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace alleBex
{
    internal partial class ColumnGridBinder<T> where T : new()
    {
        private NavigatorCustomButton ToDataTableButton
        {
            get { return exportButton; }
            set { exportButton = value; }
        }


        private void ApplyBulkUpdate()
        {
            GridView gridView = View as GridView;

        
            if (gridView != null)
            {
               
                // Each binder column starts with null unit settings; the indexer assignment then
                // overwrites those keys with user-defined settings and adds any user-defined key
                // not already present.
                var columnValues = Columns.ToDictionary(entry => entry.Key, entry => (UnitSettings?)null);

                UserDefinedColumnInfo.ForEach(definition => columnValues[definition.Key] = definition.Value);

                BulkUpdate.ShowBulkUpdate(BulkUpdateText, gridView, BulkUpdateApplyAction,
                    ExcludeFromBulkUpdate, IncludeInBulkUpdate, GetAvailableSelections?.Invoke(), columnValues);

                // Runs once ShowBulkUpdate returns, and only when the view is a GridView.
                AfterBulkUpdateComplete?.Invoke();
            }
        }

        internal ColumnGridBinder<T> ConfigureDataTableButton()
        {
            GridView gridView = View as GridView;
            if (gridView != null)
            {
                // First throws if no custom button carries this tag.
                ToDataTableButton = Grid.EmbeddedNavigator.Buttons.CustomButtons.Cast<NavigatorCustomButton>()
                    .First(btn => btn.Tag != null && btn.Tag.ToString() == "AddToDataTable");
                ToDataTableButton.Visible = true;
                ToDataTableButton.ImageOptions.ImageUri.Uri =
                    "PredefinedReportTemplate;Size16x16;Office2019";



                // The handler is picked once, here, so a later change to InDockPane does not
                // change what the click does.
                Action action = () => ExportSelectedTables();
                if (InDockPane) 
                    action = () => ExportGridToProcessorWhileInDocPane();

                ToDataTableButton.Click += (_,_) => action();


                ToDataTableButton.Visible = false;
            }
            return this;
        }

        private void ExportSelectedTables()
        {
            // Nothing happens if the dialog returns null or no tables; only the first table is
            // used.
            var tables = SelectTableDataDialog.GetTableInfo(Grid?.FindForm());

            if (tables is { Length: > 0 })
            {
                var table = tables.First();
                // An empty table name drops the "Add to" prefix from the question.
                var prefix = table?.DataTableName == "" ? "" : "Add to ".AppendLanguageStringToCurrent(4084);
                var question = GlobalResources.WhatDoYouWantToDo.Language() + table?.DataTableName;

                if (!Logger.Confirm(prefix + question, StringHolder.Text))
                    return;

                // Columns follow on-screen order; columns with an empty FieldName are skipped
                // because FieldName is used as the DataTable column name.
                var columns = View.Columns.Where(c => c.Visible)
                    .Where(IsExportColumn).Where(column => column.FieldName != "")
                    .OrderBy(column => column.VisibleIndex).ToArray();

                var data = new DataTable();

                foreach (GridColumn gridColumn in columns)
                {
                    data.Columns.Add(gridColumn.FieldName, gridColumn.ColumnType);
                    // A column with a display title gets a second, string-typed column that holds
                    // the formatted text shown in the grid.
                    if (HasDisplayTitle(gridColumn))
                        data.Columns.Add(GetColumnTitle(gridColumn), typeof(string));
                }

                (View as GridView)?.ExpandAllGroups();

                // Groups are expanded first so this walk also reaches rows inside collapsed
                // groups; -1 starts at the top, and group rows are skipped by IsDataRow.
                var rowHandle = View.GetNextVisibleRow(-1);
                while (rowHandle != GridControl.InvalidRowHandle)
                {
                    if (View.IsDataRow(rowHandle))
                    {
                        var row = data.NewRow();
                        // Null cells are stored as DBNull.Value, the value DataTable uses for a
                        // missing value.
                        columns.ForEach(column => row[column.FieldName] = View.GetRowCellValue(rowHandle, column) ?? DBNull.Value);
                        columns.Where(HasDisplayTitle).ForEach(column => row[GetColumnTitle(column)] = View.GetRowCellDisplayText(rowHandle, column));
                        data.Rows.Add(row);
                    }

                    rowHandle = View.GetNextVisibleRow(rowHandle);
                }

                try
                {
                    GridToDataTableProcessor.AddData(GlobalResources.StartProcessorIfNotRunning, 
                        table?.DataTableName, null, false, data, StringHolder.Text);
                    // The message gets the exported row count and the table name, for example 12
                    // rows for a named table.
                    var changed = string.Format(GlobalResources.ProcessorProcessChanges(),
                        data.Rows.Count, table?.DataTableName);

                    Logger.Info(changed, ToDataTableButton.Hint);
                }
                catch (Exception ex)
                {
                    // Failures are logged with their message only and are not rethrown.
                    Logger.Error(ex.Message, ToDataTableButton.Hint);
                }
            }
        }

        private void OnEditorValidating(object sender, BaseContainerValidateEditorEventArgs e)
        {
            ColumnBinding info = ResolveColumnInfo(View.FocusedColumn);

            var gridColumn = info.Column;
            // Only columns marked unique are checked.
            if (info.Unique)
            {
                var text = e.Value as string;

                // Null or empty text always passes.
                if (text == null || text.IsNullOrEmpty()) return;

                // Compares the text with the cell's ToString in every other row; for example,
                // typing "A1" fails when another row already holds "A1".
                if (Enumerable.Range(0, View.RowCount)
                    .Where(row => row != View.FocusedRowHandle)
                    .Any(row => Equals(View.GetRowCellValue(row, gridColumn)?.ToString(), text)))
                {
                    e.ErrorText = string.Format(GlobalResources.OperationNotStarted.Language(),
                        gridColumn.Caption,
                        text);
                    e.Valid = false;
                }
            }
        }

       
    }

  
}
