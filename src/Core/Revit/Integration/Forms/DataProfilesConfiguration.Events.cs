using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using alleBex.Core.Revit.ParameterSync.Forms;
using alleBex.Core.Revit.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace alleBex.Core.Revit.Integration.Forms
{
    internal partial class DataProfilesConfiguration
    {
        /// <summary>
        /// The form's validation rule: null when the profiles are valid, otherwise the first
        /// message of the configuration's validation.
        /// </summary>
        private string GetDisplayText()
            => Configuration.GetValidationMessage();

        /// <summary>
        /// Shows the fields of the newly focused profile; HandleLoad calls it once by hand.
        /// </summary>
        private void ProfilesGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e = null)
        {
            ShowProfileFields(ProfilesGridView.FocusedRowHandle);
        }

        /// <summary>
        /// A committed profile row (a new one included) gets its fields panel and caption again.
        /// </summary>
        private void ProfilesGridView_RowUpdated(object sender, RowObjectEventArgs e)
        {
            ShowProfileFields(ProfilesGridView.FocusedRowHandle);
        }

        private void FieldsGridView_RowUpdated(object sender, RowObjectEventArgs e)
        {
            StoreFields();
        }

        private void FieldsGridView_RowDeleted(object sender, RowDeletedEventArgs e)
        {
            StoreFields();
        }

        /// <summary>
        /// The fields grid edits a copy of the focused profile's field list, so added, edited and
        /// removed fields are written back into the profile, which is then marked modified.
        /// </summary>
        private void StoreFields()
        {
            var profile = SelectedProfile;
            if (profile == null)
            {
                return;
            }
            profile.Fields = FieldsData.ToArray();
            profile.SetChangeState(ChangeTrackerState.Modified);
        }

        /// <summary>
        /// Validates each field before the fields grid shows it, so invalid fields show their
        /// message straight away.
        /// </summary>
        private void InitializeField(DataProfileFieldDefinition field)
        {
            field.HasChanges();
        }

        /// <summary>
        /// Editors are refreshed only for the focused row of the fields grid.
        /// </summary>
        private bool IntersectsVisibleAndFocused(int rowHandle)
            => rowHandle == FieldsGridView.FocusedRowHandle;

        /// <summary>
        /// Edits the focused field's PowerShell script in the script dialog; the field and its
        /// profile are marked modified only when the dialog returns OK.
        /// </summary>
        private void PowerShellScriptRepositoryItemButtonEditOnButtonClick(object sender, ButtonPressedEventArgs e)
        {
            var field = SelectedField;
            if (field == null)
            {
                return;
            }
            if (PowerShellScriptInput<DataProfileFieldDefinition>.EditRule(this, ref field, new DataProfilesCommand(),
                    field.ParameterName, SelectedProfile?.Name, null))
            {
                field.SetChangeState(ChangeTrackerState.Modified);
                FieldsGridView.RefreshData();
                StoreFields();
            }
        }

        /// <summary>
        /// The filter decides which categories' parameters are offered, so the cached parameter
        /// names are dropped when the filter is edited.
        /// </summary>
        private void ProfileSelectionEditButtonClick(object sender, ButtonPressedEventArgs e)
        {
            AvailableScopeParameters.Clear();
        }

        // The info buttons of the editors list what the editor offers.

        private void ProfileDirectionButtonClick(object sender, ButtonPressedEventArgs e)
            => ShowLookUpInfo(ProfileDirectionGridColumn, ProfileDirectionRepositoryItemLookUpEdit);

        private void ProfileSelectionScopeThresholdButtonClick(object sender, ButtonPressedEventArgs e)
            => ShowLookUpInfo(ProfileSelectionScope, ProfileSelectionScopeRepositoryItemLookUpEdit);

        private void ProfileExpansionOptionButtonClick(object sender, ButtonPressedEventArgs e)
            => ShowLookUpInfo(ProfileExpansionOptionGridColumn, ProfileExpansionOptionRepositoryItemLookUpEdit);

        /// <summary>
        /// Lists the column names of the selection list that the focused profile uses.
        /// </summary>
        private void ProfileColumnSelectionListButtonClick(object sender, ButtonPressedEventArgs e)
            => ShowColumnInfo(ProfileColumnSelectionListGridColumn,
                CollectionHelper.GetValueOrDefault(API.FieldColumnNamesLookup, SelectedProfile?.ColumnNameSelectionList ?? string.Empty, Array.Empty<string>()));

        /// <summary>
        /// Lists the parameter names offered for the focused profile.
        /// </summary>
        private void FieldParameterRepositoryItemDynamicNameButtonClick(object sender, ButtonPressedEventArgs e)
            => ShowColumnInfo(FieldParameterGridColumn, FieldParameterRepositoryItemDynamicNameEdit.Items);

        /// <summary>
        /// The texts of a lookup filled by PopulateLookUp, whose data source is the dictionary of
        /// values and texts.
        /// </summary>
        private void ShowLookUpInfo(GridColumn column, RepositoryItemLookUpEdit lookUpEdit)
            => ShowColumnInfo(column, ((lookUpEdit.DataSource as IDictionary)?.Values ?? Array.Empty<string>()).Cast<string>());

        private void ShowColumnInfo(GridColumn column, IEnumerable<string> texts)
        {
            Logger.ShowMessage(string.Join(Environment.NewLine, texts), column.Caption);
        }
    }
}
