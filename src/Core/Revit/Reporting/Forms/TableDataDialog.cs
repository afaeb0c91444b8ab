using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using alleBex.Core.Revit.UI.Forms;

namespace alleBex.Core.Revit.Reporting.Forms
{
    /// <summary>
    /// A form to display and edit table data.
    /// </summary>
    internal partial class TableDataDialog : ValidatedForm
    {
        /// <summary>
        /// A lookup of type names associated with table data types.
        /// </summary>
        internal static Dictionary<Type, string> TypeNamesLookup { get; } = new Dictionary<Type, string>()
        {
            { typeof(string), nameof(String) },
            { typeof(int), nameof(Int32) },
            { typeof(decimal), nameof(Decimal) },
            { typeof(bool), nameof(Boolean) }
        };

        /// <summary>
        /// Create a form with a data grid that displays the data in the given <see cref="TableInfo"/>.
        /// </summary>
        /// <param name="data">The table whose data is to be displayed.</param>
        /// <param name="isReadOnly">Whether the table should be read-only.</param>
        public TableDataDialog(TableInfo data, bool isReadOnly)
        {
            InitializeComponent();

            this.Text = this.Text + " - " + data.Name;
            // The metadata button's tag holds the working copy of the description until the dialog
            // is accepted.
            this.MetadataBarButtonItem.Tag = data.Metadata;
            this.DataGridControl.DataSource = data.DataTable;
            // The read-only flag is stored in the grid's tag because Form_Load reads it from there
            // instead of taking a parameter.
            this.DataGridControl.Tag = isReadOnly;

            if (isReadOnly)
            {
                this.Text = this.Text + " (Read Only)";
                this.ConfigurationFormAction.SaveConfiguration = true;
            }

            // The table and metadata are written back only when the dialog closes with OK and is
            // not read-only; cancelling or closing any other way leaves the original data
            // untouched.
            this.FormClosed += (sender, e) =>
            {
                if (this.DialogResult == DialogResult.OK)
                {
                    if (!isReadOnly)
                    {
                        // The grid's data source is assigned back, so any columns added, removed
                        // or imported during the session replace the original table.
                        data.DataTable = this.gridTable;
                        data.Metadata = this.MetadataBarButtonItem.Tag as string;
                    }
                }
            };

            // The snapshot is taken once, before any edits, so every later comparison is made
            // against the table as it was opened.
            var currentTableData = StringExtensions.EncryptAes(data.Data, string.Empty, string.Empty);
            this.DirtyTracker = new DirtyStateTracker(this);
            // Changes are detected by comparing the current grid table, run through the same
            // compress-and-encrypt steps, against the snapshot taken at construction; the metadata
            // in the button tag is compared separately, so editing only the description also
            // counts as a change.
            this.DirtyTracker.CustomEvaluations.Add(() =>
                StringExtensions.EncryptAes(TableInfo.CompressTable(this.gridTable), string.Empty, string.Empty) != currentTableData
                || (this.MetadataBarButtonItem.Tag as string) != data.Metadata);
        }

        /// <summary>
        /// The table data displayed in the grid.
        /// </summary>
        private DataTable gridTable => (DataTable)this.DataGridControl.DataSource;

        /// <summary>
        /// Configure the data grid and the toolbar.
        /// </summary>
        /// <param name="sender">The <see cref="object"/> that raised the event.</param>
        /// <param name="e">Arguments provided by the event.</param>
        private void Form_Load(object sender, EventArgs e)
        {
            // The read-only flag set in the constructor controls adding rows, deleting rows and
            // editing through the grid and binder options.
            bool isReadonly = (bool)this.DataGridControl.Tag;
            this.DataGridView.OptionsBehavior.Editable = true;
            this.DataGridView.OptionsBehavior.AllowAddRows =
                isReadonly ? DefaultBoolean.False : DefaultBoolean.True;
            this.DataGridView.OptionsBehavior.AllowDeleteRows =
                isReadonly ? DefaultBoolean.False : DefaultBoolean.True;
            this.DataGridView.OptionsBehavior.ReadOnly = isReadonly;

            var binder = GridBinder.Bind<object>(this.DataGridView, null, true, null, true, true)
                .ConfigureView()
                .WithRowActions(null, null, null, null, null, CallbackCache.Callback)
                .CustomDuplicateAction(this.DuplicateRow);

            if (isReadonly)
            {
                binder.AsReadOnly();
            }

            // Captions are set to the raw field names so the headers match the table's column
            // names.
            foreach (GridColumn column in this.DataGridView.Columns)
            {
                column.Caption = column.FieldName;
            }

            this.AddColumnBarButtonItem.ImageOptions.Image = ImageResources.Image58619;
            this.RemoveColumnBarButtonItem.ImageOptions.Image = ImageResources.Image58646;
            this.ColumnInfoBarButtonItem.ImageOptions.Image = ImageResources.Image58679;
            this.ImportFromExcelBarButtonItem.ImageOptions.Image = ImageResources.Image59544;
            this.MetadataBarButtonItem.ImageOptions.Image = ImageResources.Image59651;

            ColumnEditorBinder.ConfigureBarManager(this.BarManager);
        }

        /// <summary>
        /// Add a column with the given name and data type.
        /// </summary>
        /// <param name="newName">The name of the column.</param>
        /// <param name="newType">The data <see cref="Type"/> of the column.</param>
        private void AddColumn(string newName, Type newType)
        {
            //Add table column.
            var dataColumn =
                this.gridTable.Columns.Add(newName, newType);

            //Add view column.
            var viewColumn =
                this.DataGridView.Columns.AddVisible(newName, newName);
        }

        /// <summary>
        /// Add a column with a unique name and selectable data type.
        /// </summary>
        /// <param name="sender">The <see cref="object"/> that raised the event.</param>
        /// <param name="e">Arguments provided by the event.</param>
        private void AddColumnBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            var result = TableDataAddColumnDialog.TryAddColumn(this, this.Text + " - " + this.AddColumnBarButtonItem.Caption,
                string.Empty, typeof(string), out var name, out var type);

            if (!result)
            {
                return;
            }

            // The new name is rejected when any existing column name matches it under the
            // invariant containment check, before the column is created.
            if (this.gridTable.Columns.Cast<DataColumn>().Any(column => StringExtensions.ContainsInvariant(column.ColumnName, name)))
            {
                Logger.ShowError("A column with the name already exists.", this.AddColumnBarButtonItem.Caption);
                return;
            }

            this.AddColumn(name, type);

            // Columns are resized so the new column is visible with a sensible width.
            this.DataGridView.BestFitColumns();
        }

        /// <summary>
        /// Remove the selected column.
        /// </summary>
        /// <param name="sender">The <see cref="object"/> that raised the event.</param>
        /// <param name="e">Arguments provided by the event.</param>
        private void RemoveColumnBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Grid columns are grouped by field name so the dictionary cannot fail on a duplicate
            // key; only the first column for each name is removed from the view.
            var columns = this.DataGridView.Columns
                .Cast<GridColumn>()
                .GroupBy(column => column.FieldName)
                .Select(group => group.First())
                .ToDictionary(column => column.FieldName, column => column);

            var combo = new ComboBoxEdit();
            combo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            combo.Properties.Items.AddRange(columns.Select(column => column.Key).OrderBy(key => key).ToArray());

            var removeArgs = new XtraInputBoxArgs(this, "Remove Column", this.RemoveColumnBarButtonItem.Caption, ObjectHolder.Value)
            {
                Editor = combo,
            };

            removeArgs.Showing += (showingSender, showingArgs) =>
                ColumnEditorBinder.ApplyFormLayout((XtraForm)showingArgs.Form, (RibbonCommandBase)null, false);

            var columnName = XtraInputBox.Show(removeArgs) as string;
            // A null result means the input box was dismissed without a choice.
            if (columnName is null)
            {
                return;
            }

            // Both the view column and the table column are removed so the grid and table stay in
            // step.
            if (columns.ContainsKey(columnName))
            {
                this.DataGridView.Columns.Remove(columns[columnName]);
                this.gridTable.Columns.Remove(columnName);
            }
        }

        /// <summary>
        /// Import from Excel.
        /// </summary>
        /// <param name="sender">The <see cref="object"/> that raised the event.</param>
        /// <param name="e">Arguments provided by the event.</param>
        private void ImportFromExcelBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The confirmation is asked only when the table already has rows or columns. Either
            // declining it or cancelling the spreadsheet picker returns before anything is
            // cleared.
            if ((this.gridTable.Rows.Count > 0
                || this.gridTable.Columns.Count > 0)
                && !Logger.Confirm(
                    "Importing from Excel will overwrite this table's existing content completely.\n\nAre you sure you want to import?\n",
                    StringHolder.Text)
                || !SpreadsheetDialogs.OpenSpreadsheetWithDialog(this, this.Text, out ObjectSession application, out ChildEntry workbook, out LateBoundObject worksheet))
            {
                return;
            }

            var excelRow = 0;

            try
            {
                // Headers come from row 1 and are parsed into name and type. Names differing only
                // in case are collapsed to the first occurrence, because DataTable column names
                // are case-insensitive and a duplicate would throw when added.
                var headers = worksheet
                    .GetHeaderMap(1, true, false)
                    .Select(pair =>
                    {
                        (string name, Type type) = ParseColumnSpec(pair.Key);
                        return (index: pair.Value, name, type);
                    })
                    .GroupBy(header => header.name.ToUpperInvariant())
                    .Select(group => group.First())
                    .ToDictionary(header => header.name, header => (header.index, header.type));

                // The row count is the largest value returned for any header's column, so every
                // column is read up to the longest one.
                int maxRows = headers.Max(pair => worksheet.IndexOf(pair.Value.index));

                // The existing rows, table columns and view columns are all cleared before the
                // imported columns are added, so the grid and table stay in step.
                this.gridTable.Clear();
                this.gridTable.Columns.Clear();
                this.DataGridView.Columns.Clear();

                foreach (var pair in headers)
                {
                    this.AddColumn(pair.Key, pair.Value.type);
                }

                var result = new ProgressTrackerDialog()
                    .WithTitle(string.Format("Reading from Excel - {0}", this.Text))
                    .WithInfo(string.Format("Reading {0} rows.", maxRows))
                    .WithProgress(maxRows)
                    .Run(progress =>
                    {
                        // excelRow is a field of the enclosing method rather than a loop local so
                        // that the catch block can report the row that failed.
                        for (excelRow = 2; excelRow <= maxRows; excelRow++)
                        {
                            var dataRowHasValue = false;
                            var dataRow = this.gridTable.NewRow();

                            foreach (var pair in headers)
                            {
                                (int index, Type type) = pair.Value;
                                object value = ObjectHolder.Value;

                                // Each cell read and conversion is retried with the arguments 2
                                // and 1000; if every attempt fails, the exception reaches the
                                // outer catch and the import stops at that row.
                                RetryHelper.Retry(
                                    () => value = Convert.ChangeType(worksheet.GetItem(excelRow, index), type),
                                    null,
                                    null,
                                    2,
                                    1000);

                                // Null values are stored as DBNull because a DataRow cannot hold
                                // null.
                                if (value is null)
                                {
                                    value = DBNull.Value;
                                }

                                // A row counts as having a value when at least one cell is neither
                                // DBNull nor text that is empty. For example, a row whose cells
                                // are all blank is skipped, so the imported row count can be lower
                                // than maxRows.
                                dataRowHasValue |= value != DBNull.Value && !StringExtensions.IsNullOrEmpty(value.ToString());

                                dataRow[pair.Key] = value;
                            }

                            if (dataRowHasValue)
                            {
                                this.gridTable.Rows.Add(dataRow);
                            }

                            progress.Advance(excelRow);
                        }
                    });

                // On cancel, rows already added are cleared, but the imported columns stay in
                // place.
                if (result != ProgressDialogState.Canceled)
                {
                    Logger.ShowInfo(string.Format("{0} rows were imported.", this.gridTable.Rows.Count), this.Text);
                }
                else
                {
                    this.gridTable.Clear();
                    Logger.ShowInfo("The import was cancelled." + Environment.NewLine + "No rows were imported.", StringHolder.Text);
                }
            }
            catch (Exception ex)
            {
                // The row number is added to the message only once reading has started; failures
                // while reading headers report no row.
                Logger.ShowError(ex.Message + (excelRow > 0
                    ? Environment.NewLine + "Excel row: " + excelRow.ToString()
                    : string.Empty), StringHolder.Text);
            }
            finally
            {
                // The spreadsheet is closed in every case, including errors and cancellation, with
                // false passed as the final argument.
                this.DataGridView.BestFitColumns();
                SpreadsheetDialogs.CloseSpreadsheet(application, workbook, false);
            }
        }

        /// <summary>
        /// View details of the columns.
        /// </summary>
        /// <param name="sender">The <see cref="object"/> that raised the event.</param>
        /// <param name="e">Arguments provided by the event.</param>
        private void ColumnInfoBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            var columns = this.gridTable.Columns.Cast<DataColumn>().ToArray();

            // A table with no columns shows an error instead of an empty message.
            if (columns == null || columns.Length <= 0)
            {
                Logger.ShowError("This table has no columns.", StringHolder.Text);
                return;
            }

            Logger.ShowInfo(
                string.Join("\n\n", columns.Select(GetColumnInfoText)),
                this.ColumnInfoBarButtonItem.Caption);
        }

        /// <summary>
        /// Get a description of the given column.
        /// </summary>
        /// <param name="column">The column to describe.</param>
        /// <returns>The name, type and expression of the column.</returns>
        private static string GetColumnInfoText(DataColumn column)
        {
            // Types not in TypeNamesLookup fall back to the CLR type name.
            var typeName = TypeNamesLookup.TryGetValue(column.DataType, out var name)
                ? name
                : column.DataType.Name;

            return $"{column.ColumnName}: Database type = {typeName}"
                + (!StringExtensions.IsNullOrEmpty(column.Expression)
                    ? "\n" + string.Format("Expression = {0}", column.Expression)
                    : string.Empty);
        }

        /// <summary>
        /// Edit the description of the table.
        /// </summary>
        /// <param name="sender">The <see cref="object"/> that raised the event.</param>
        /// <param name="e">Arguments provided by the event.</param>
        private void MetadataBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            var args = new XtraInputBoxArgs(this, "Edit Table Database", this.MetadataBarButtonItem.Caption,
                this.MetadataBarButtonItem.Tag)
            {
                Editor = new MemoEdit(),
            };

            args.Showing += (showingSender, showingArgs) =>
                ColumnEditorBinder.ApplyFormLayout((XtraForm)showingArgs.Form, (RibbonCommandBase)null, false);

            var metadata = XtraInputBox.Show(args) as string;
            // A null result means the input box was cancelled; the existing description is kept.
            if (metadata != null)
            {
                this.MetadataBarButtonItem.Tag = metadata;
            }
        }

        /// <summary>
        /// Add a copy of the row with the given handle.
        /// </summary>
        /// <param name="rowHandle">The handle of the row to copy.</param>
        private void DuplicateRow(int rowHandle)
        {
            // The item array is cloned so the new row does not share the source row's array.
            var dataRow = this.gridTable.Rows.Add((object[])this.DataGridView.GetDataRow(rowHandle).ItemArray.Clone());
        }

        /// <summary>
        /// Split a column header into its name and data type.
        /// </summary>
        /// <param name="header">The column header.</param>
        /// <returns>The column name and its data type.</returns>
        internal static (string, Type) ParseColumnSpec(string header)
        {
            // Headers that match none of the type markers are kept whole and treated as string
            // columns.
            if (StringExtensions.EndsWithInvariant(header, "(String)"))
            {
                return (RemoveTypeSuffix(header, "(String)"), typeof(string));
            }

            if (StringExtensions.EndsWithInvariant(header, "(Int32)"))
            {
                return (RemoveTypeSuffix(header, "(Int32)"), typeof(int));
            }

            if (StringExtensions.EndsWithInvariant(header, "(Decimal)"))
            {
                return (RemoveTypeSuffix(header, "(Decimal)"), typeof(decimal));
            }

            if (StringExtensions.EndsWithInvariant(header, "(Boolean)"))
            {
                return (RemoveTypeSuffix(header, "(Boolean)"), typeof(bool));
            }

            return (header, typeof(string));
        }

        /// <summary>
        /// Remove a type suffix from a column header.
        /// </summary>
        /// <param name="header">The column header.</param>
        /// <param name="suffix">The type suffix.</param>
        /// <returns>The column header without the suffix.</returns>
        internal static string RemoveTypeSuffix(string header, string suffix)
        {
            // The header is cut to its length minus the suffix length and trimmed. For example,
            // cutting a 7-character suffix from a 12-character header keeps its first 5
            // characters.
            return header.Substring(0, header.Length - suffix.Length).Trim();
        }
    }
}
