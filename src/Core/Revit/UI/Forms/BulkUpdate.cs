/*
 * Lets the user set one value across a grid column, one pick at a time. ShowBulkUpdate turns the
 * grid's columns into BulkUpdateField entries and then opens a new dialog over and over until it
 * is cancelled. In each dialog the user picks a field by caption. OnFieldNameSelected fills the
 * value list, and ValueValidationRule checks the typed text through ConvertValue. With an OK
 * result, FormClosing validates first and FormClosed then writes the converted value into a local
 * that every field shares. ShowBulkUpdate reads that local after ShowDialog returns and passes it
 * to updateAction.
 */
namespace alleBex.Core.Revit.UI.Forms;

using Autodesk.Revit.DB;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using alleBex.Core.Extensions;
using alleBex.Core.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

internal sealed partial class BulkUpdate : ValidatedForm
{
    /// <summary>
    /// Keyed by column caption, so the caption chosen in FieldNameComboBoxEdit maps straight to its
    /// field definition.
    /// </summary>
    private readonly Dictionary<string, BulkUpdateField> UpdateFieldDefinitions;

    private BulkUpdate(IEnumerable<BulkUpdateField> fields)
    {
        InitializeComponent();
        // Duplicate captions are reduced to one entry first; otherwise ToDictionary would throw on
        // a repeated key.
        UpdateFieldDefinitions = QueryHelpers.DistinctBy(fields, x => x.FieldName).ToDictionary(x => x.FieldName, x => x);
        // With the text editor disabled, the field name can only be one of the listed keys, which
        // GetField relies on.
        FieldNameComboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        FieldNameComboBoxEdit.Properties.Items.AddRange(UpdateFieldDefinitions.Keys.ToArray());

        // The selection handler and validation rule are attached in OnShown, not here.
        Shown += OnShown;
        FormClosing += OnFormClosing;
        FormClosed += OnFormClosed;
    }

    /// <summary>
    ///     Displays dialog to update <see cref="BulkUpdateField.FieldName"/> for
    ///     <paramref name="grid"/>. <see cref="BulkUpdateField.FieldName"/> is derived from
    ///     columns within <paramref name="grid"/>, which will exclude any column
    ///     within <paramref name="excludeColumns"/> if set. The dialog is shown
    ///     again after each update until it is cancelled.
    /// </summary>
    /// <param name="title">Caption of the dialog.</param>
    /// <param name="grid">Collection of columns to be updated.</param>
    /// <param name="updateAction">
    ///     Method responsible for updating the value of the selected columns.
    ///     If no method is provided, no update is applied.
    /// </param>
    /// <param name="excludeColumns">Columns to be excluded when deriving the fields.</param>
    /// <param name="includeColumns">Columns to be included even if they would otherwise be considered unsupported.</param>
    /// <param name="supportedValues">Value specifications on what is considered valid.</param>
    /// <param name="units">Value specifications on units of measure.</param>
    public static void ShowBulkUpdate(
        string title,
        GridView grid,
        Action<GridColumn, object> updateAction,
        IEnumerable<GridColumn> excludeColumns = null,
        IEnumerable<GridColumn> includeColumns = null,
        Dictionary<GridColumn, IEnumerable<string>> supportedValues = null,
        Dictionary<GridColumn, UnitSettings?> units = null)
    {
        // An empty grid ends the call with a message before any dialog is built.
        if (grid.RowCount == 0)
        {
            Logger.ShowMessage(Resources.Message_BulkUpdate_GridMustContainRow, string.Empty);
            return;
        }

        // Every field's UpdateAction lambda captures this one local, so OnFormClosed sets it
        // before ShowDialog returns and the loop below reads it.
        object newValue = null;

        if (excludeColumns is null)
        {
            excludeColumns = Array.Empty<GridColumn>();
        }

        if (includeColumns is null)
        {
            includeColumns = Array.Empty<GridColumn>();
        }

        if (supportedValues is null)
        {
            supportedValues = new Dictionary<GridColumn, IEnumerable<string>>();
        }

        // A column counts as unsupported when its type is outside the five handled types, unless
        // includeColumns names it.
        var unsupportedColumns = CollectionHelper.ToHashSet(grid.Columns
            .Where(x => !includeColumns.Contains(x))
            .Where(IsUnsupportedColumn));

        var fields = new List<BulkUpdateField>();

        // Exclusion is applied last, so a column in both excludeColumns and includeColumns is left
        // out; includeColumns also lifts the read-only filter.
        foreach (var column in grid.Columns
            .Where(x => !unsupportedColumns.Contains(x))
            .Where(x => !x.ReadOnly || includeColumns.Contains(x))
            .Where(x => !excludeColumns.Contains(x)))
        {
            // The caption is both the displayed field name and the key used later to find the
            // column again.
            var field = new BulkUpdateField
            {
                FieldName = column.Caption,
                UpdateAction = x => newValue = x,
                UnitType = units?.ContainsKey(column) == true ? units[column] : null
            };

            // The storage type sets how ConvertValue parses text. A double or decimal column with
            // a unit keeps the default String type, so its text goes through unit-aware parsing
            // rather than double.TryParse. A bool column also stays String and is only flagged
            // IsBoolean.
            if (column.ColumnType == typeof(int))
            {
                field.DataType = StorageType.Integer;
            }
            else if (field.UnitType is null && (column.ColumnType == typeof(decimal) || column.ColumnType == typeof(double)))
            {
                field.DataType = StorageType.Double;
            }
            else if (column.ColumnType == typeof(bool))
            {
                field.IsBoolean = true;
            }

            // Editing stays allowed alongside a list only when the caller supplied the list; if no
            // entry exists, TryGetValue leaves values null.
            field.AllowEditWhenSelectionsAreAvailable = supportedValues.TryGetValue(column, out IEnumerable<string> values);

            // Without caller values, the list comes from a combo box repository editor or, for
            // yes/no columns, from the two boolean strings.
            if (values is null)
            {
                if (column.ColumnEdit is RepositoryItemComboBox comboBox)
                {
                    values = comboBox.Items.Cast<string>();
                }
                else if (field.IsBoolean)
                {
                    values = new string[] { bool.TrueString, bool.FalseString };
                }
            }

            // Null entries and duplicates are removed; if there are no values, SelectionValues
            // stays an empty array and the value box acts as free text.
            if (values is not null && values.Any())
            {
                field.SelectionValues = CollectionHelper.WhereNotNull(values).Distinct().ToArray();
            }

            fields.Add(field);
        }

        // Each pass builds a fresh dialog from the same field list; the loop ends on any result
        // other than OK.
        while (true)
        {
            using (var dialog = new BulkUpdate(fields))
            {
                dialog.Text = title;

                if (dialog.ShowDialog(grid.GridControl.Parent) != DialogResult.OK)
                {
                    break;
                }

                // The column is found again by caption, and First takes the earliest column with
                // that caption.
                updateAction?.Invoke(
                    grid.Columns.First(x => x.Caption == dialog.FieldNameComboBoxEdit.Text),
                    newValue);

                // Refreshing here lets the grid show the change before the next dialog opens.
                grid.GridControl.RefreshDataSource();
            }
        }
    }

    /// <summary>
    /// The field-name rule rejects a blank choice, and its message is built from the label's text.
    /// </summary>
    private void OnShown(object sender, EventArgs e)
    {
        FieldNameComboBoxEdit.SelectedIndexChanged += OnFieldNameSelected;
        ColumnEditorBinder.ApplyFormLayout(this, (RibbonCommandBase)null, false);
        ValidationProvider.SetValidationRule(FieldNameComboBoxEdit, new ConditionValidationRule
        {
            ConditionOperator = ConditionOperator.IsNotBlank,
            ErrorText = string.Format(Resources.Validation_SelectionRequired, FieldNameLabelControl.Text)
        });
    }

    /// <summary>
    /// Closing is blocked only for an OK result that fails validation; any other result closes
    /// without checks. On failure the first invalid control gets focus and its rule's ErrorText is
    /// shown, which for the value box is the message ValueValidationRule stored.
    /// </summary>
    private void OnFormClosing(object sender, FormClosingEventArgs e)
    {
        e.Cancel = DialogResult == DialogResult.OK && !ValidationProvider.Validate();

        if (!e.Cancel)
        {
            return;
        }

        var control = ValidationProvider.GetInvalidControls().First();
        control.Focus();
        Logger.ShowError(ValidationProvider.GetValidationRule(control).ErrorText, string.Empty);
    }

    /// <summary>
    /// Conversion runs again here, and the field's UpdateAction stores the result in
    /// ShowBulkUpdate's shared local.
    /// </summary>
    private void OnFormClosed(object sender, FormClosedEventArgs e)
    {
        if (DialogResult != DialogResult.OK)
        {
            return;
        }

        var field = GetField();
        field.UpdateAction?.Invoke(field.ConvertValue(ValueComboBoxEdit.Text));
    }

    /// <summary>
    /// Runs on each field change and rebuilds the value list for the new field.
    /// </summary>
    private void OnFieldNameSelected(object sender, EventArgs e)
    {
        var field = GetField();
        ValueComboBoxEdit.Properties.Items.Clear();
        var items = ValueComboBoxEdit.Properties.Items;
        items.AddRange(field.SelectionValues);

        var repo = ValueComboBoxEdit.Properties;
        // Free typing is turned off only when a list exists and the caller did not allow editing.
        // For example, a bool column without supportedValues gets True and False and a locked text
        // box.
        repo.TextEditStyle = field.SelectionValues.Any() && !field.AllowEditWhenSelectionsAreAvailable
            ? TextEditStyles.DisableTextEditor
            : TextEditStyles.Standard;
        // The dropdown button is hidden when there is nothing to choose from.
        repo.Buttons[0].Visible = field.SelectionValues.Any();

        // Text typed for the earlier field is kept unless the new field has a list that does not
        // contain it.
        if (!StringExtensions.IsNullOrEmpty(ValueComboBoxEdit.Text) && field.SelectionValues.Any())
        {
            if (!field.SelectionValues.Contains(ValueComboBoxEdit.Text))
            {
                ValueComboBoxEdit.Text = string.Empty;
            }
        }

        // The rule is set again for each selection, replacing the earlier one on the same control.
        ValidationProvider.SetValidationRule(ValueComboBoxEdit, new ValueValidationRule());
    }

    private BulkUpdateField GetField()
    {
        // Throws KeyNotFoundException if the combo text is not a key, such as before any field is
        // chosen.
        return UpdateFieldDefinitions[FieldNameComboBoxEdit.Text];
    }

    /// <summary>
    ///     A column whose values are not text, whole or real numbers or yes/no cannot take a
    ///     value that <see cref="BulkUpdateField.ConvertValue"/> gives.
    /// </summary>
    private static bool IsUnsupportedColumn(GridColumn column)
    {
        // The test compares exact types, so nullable forms such as int? count as unsupported.
        return column.ColumnType != typeof(string)
            && column.ColumnType != typeof(int)
            && column.ColumnType != typeof(double)
            && column.ColumnType != typeof(decimal)
            && column.ColumnType != typeof(bool);
    }

    /// <summary>
    /// Holds the parsing rules for one column and the callback that receives its converted value.
    /// </summary>
    public class BulkUpdateField
    {
        private string _FieldName;
        private UnitSettings? _UnitType;
        private Action<object> _UpdateAction;

        public StorageType DataType { get; set; } = StorageType.String;
        public string[] SelectionValues { get; set; } = Array.Empty<string>();

        public BulkUpdateField()
        { }

        public string FieldName
        {
            get => _FieldName;
            set => _FieldName = value;
        }

        public UnitSettings? UnitType
        {
            get => _UnitType;
            set => _UnitType = value;
        }

        public bool IsBoolean { get; set; }
        public bool AllowEditWhenSelectionsAreAvailable { get; set; }
        public Action<object> UpdateAction
        {
            get => _UpdateAction;
            set => _UpdateAction = value;
        }

        /// <summary>
        ///     Parses <paramref name="value"/> to the types supported by the object
        ///     instance.
        /// </summary>
        /// <param name="value">Value to validate and parse.</param>
        /// <returns>Object instance in the appropriate type.</returns>
        /// <exception cref="ApplicationException"></exception>
        /// <exception cref="NotSupportedException"></exception>
        public object ConvertValue(object value)
        {
            // Null and empty input are rejected for every data type.
            var str = value is null ? string.Empty : value.ToString();

            if (StringExtensions.IsNullOrEmpty(str))
            {
                throw new ApplicationException(Resources.Exception_ValueCannotBeEmptyOrNull);
            }

            switch (DataType)
            {
                case StorageType.Integer:
                    // Uses the current culture, so "12.5" fails for an Integer field and falls
                    // through to NotSupportedException.
                    if (int.TryParse(str, out int integer))
                    {
                        return integer;
                    }
                    break;
                case StorageType.Double:
                    if (double.TryParse(str, out double real))
                    {
                        return real;
                    }
                    break;
                case StorageType.String:
                    // Yes/no fields first try boolean parsing of the text.
                    if (IsBoolean && RevitExtensions.TryParseBoolean(str, out bool boolean))
                    {
                        return boolean;
                    }

                    if (UnitType is not null)
                    {
                        // Unit fields parse display text against the active document's units, and
                        // a failed parse falls through to the exception.
                        if (RevitExtensions.TryParseDisplayValue(str, ResourceSource.ActiveDocument, UnitType.Value, out double measured))
                        {
                            return measured;
                        }
                    }
                    else
                    {
                        // Plain text fields return the text unchanged.
                        return str;
                    }
                    break;
            }

            // The message names the storage type, or the unit-of-measure label when a unit is set.
            throw new NotSupportedException(
                string.Format(Resources.Exception_SpecifiedValueAndTypeRequirmentMismatch, value,
                    UnitType is null ? RevitExtensions.GetDisplayName(DataType) : Resources.Label_UnitOfMeasure));
        }
    }

    /// <summary>
    /// Validates by attempting the conversion; the exception message becomes ErrorText, which
    /// OnFormClosing shows.
    /// </summary>
    private sealed class ValueValidationRule : ValidationRule
    {
        public override bool Validate(Control control, object value)
        {
            try
            {
                var dialog = control.Parent as BulkUpdate;
                // A control whose parent is not a BulkUpdate dialog passes without checks.
                if (dialog is not null)
                {
                    _ = dialog.GetField().ConvertValue(value);
                }
                return true;
            }
            catch (Exception e)
            {
                ErrorText = e.GetFullMessage();
                return false;
            }
        }
    }
}
