using Talnelia.Autodesk.Revit.PublicDefinitions;
using Autodesk.Revit.DB;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using alleBex.Core.Revit.SelectionFilter;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace alleBex.Core.Revit.Integration.Forms
{
    internal partial class DataProfilesConfiguration : ValidatedForm, IConfigurable<DataProfilesConfigurationData>, ConfigurationFormModel<DataProfilesConfigurationData>, ICommandItem
    {
        private DataProfileDefinition SelectedProfile
            => ProfilesGridView.GetFocusedRow() as DataProfileDefinition;
        private DataProfileFieldDefinition SelectedField
            => FieldsGridView.GetFocusedRow() as DataProfileFieldDefinition;
        private string ProfileFileFilter => string.Format(SR.ProfileFileFilterFormat, SR.ProfileFileDescription, SR.RevitProfileExtension);
        /// <summary>
        /// Shows fields of the profile at the given row handle
        /// </summary>
        private void ShowProfileFields(int rowHandle)
        {
            // Cached parameter names are cleared on every profile switch because they depend on
            // the profile's filter, not only on its scope key.
            AvailableScopeParameters.Clear();
            // Both the invalid handle and the new-item row have no backing profile, so the fields
            // panel is disabled and bound to the shared placeholder list instead of dereferencing
            // SelectedProfile.
            if (CollectionHelper.IsOneOf(rowHandle, new[] { GridControl.InvalidRowHandle, GridControl.NewItemRowHandle }))
            {
                FieldsGroupControl.Text = SR.NoProfileSelected;
                FieldsGroupControl.Enabled = false;
                FieldsData = DataProfileFieldBindingListHolder.DataProfileFieldBindingList;
            }
            else
            {
                FieldsGroupControl.Text = string.Format(FieldsGroupControl.Tag as string, SelectedProfile.Name);
                FieldsGroupControl.Enabled = true;
                // Fields are copied into a new binding list after InitializeField runs on each, so
                // the grid edits the same field objects the profile holds.
                FieldsData = new BindingList<DataProfileFieldDefinition>(QueryHelpers.Each(SelectedProfile.Fields, InitializeField).ToList());
                ChangeTrackerGridExtensions.HasChanges(SelectedProfile);
            }
            FieldsGridControl.DataSource = FieldsData;
        }
        /// <summary>
        /// Refreshes available parameter names upon cell edit focus
        /// </summary>
        private void FieldParameterCustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            if (!e.Column.Equals(FieldParameterGridColumn) || !IntersectsVisibleAndFocused(e.RowHandle))
            {
                return;
            }
            var parameterScope = SelectedProfile.ParameterScope;
            string[] parameterNames;
            // Names are looked up once per parameter scope and cached until the next profile
            // switch; querying the document on every cell focus would repeat the category scan.
            if (!AvailableScopeParameters.TryGetValue(parameterScope, out parameterNames))
            {
                var filter = new SelectionFilter.SelectionFilter(SelectedProfile.SelectionFilterData);
                parameterNames = RevitExtensions.GetParameterNames(Document, filter.CategoryIds.Select(id => (BuiltInCategory)id), parameterScope, false).ToArray();
                AvailableScopeParameters[parameterScope] = parameterNames;
            }
            // Import profiles write each value to one parameter, so they get a plain combo box of
            // names, while export profiles read values through the dynamic name editor.
            if (SelectedProfile.Direction == ProfileDirection.Import)
            {
                FieldParameterRepositoryItemComboBoxEdit.Items.Clear();
                FieldParameterRepositoryItemComboBoxEdit.Items.AddRange(parameterNames);
                e.RepositoryItem = FieldParameterRepositoryItemComboBoxEdit;
                return;
            }
            FieldParameterRepositoryItemDynamicNameEdit.LoadItems(parameterNames);
            e.RepositoryItem = FieldParameterRepositoryItemDynamicNameEdit;
        }
        /// <summary>
        /// Refreshes available column names upon cell edit focus
        /// </summary>
        private void FieldColumnNameCustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            if (!e.Column.Equals(FieldColumnNameGridColumn) || !IntersectsVisibleAndFocused(e.RowHandle))
            {
                return;
            }
            var newItems = CollectionHelper.GetValueOrDefault(API.FieldColumnNamesLookup, SelectedProfile.ColumnNameSelectionList ?? string.Empty, Array.Empty<string>());
            // Items are rebuilt only when the profile's column selection list differs, avoiding
            // clearing the editor's list on every focus; an unknown list name yields an empty list.
            if (!newItems.SequenceEqual(FieldColumnNamesRepositoryItemComboBox.Items.Cast<string>())) // Update items upon change
            {
                FieldColumnNamesRepositoryItemComboBox.Items.Clear();
                FieldColumnNamesRepositoryItemComboBox.Items.AddRange(newItems);
            }
        }
        /// <summary>
        /// Imports a profile from a file
        /// </summary>
        private void ImportPathFromFile(object sender, ItemClickEventArgs e)
        {
            using (var open = ColumnEditorBinder.ConfigureDialog<XtraOpenFileDialog>(new XtraOpenFileDialog { Filter = ProfileFileFilter + ResourceStrings.GetString(79799) }, ImportBarButtonItem.Caption))
            {
                if (open.ShowDialog(this) == DialogResult.OK)
                {
                    try
                    {
                        // The deserialized profile is appended as is; a file that fails to parse
                        // is reported and nothing is added.
                        ProfilesData.Add(JsonHelper.Deserialize<DataProfileDefinition>(open.FileName, true, true));
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(string.Format(SR.ErrWhileLoadingFile, ImportBarButtonItem.Caption, ex.Message), StringHolder.Text);
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Exports the selected profile to a file
        /// </summary>
        private void ExportPathToFile(object sender, ItemClickEventArgs e)
        {
            // Export works on a single profile, so an empty selection is reported instead of
            // opening the dialog.
            if (SelectedProfile == null)
            {
                Logger.Error(SR.WarnNoProfileSelected, StringHolder.Text);
                return;
            }
            // Export is refused while any profile or any field of the shown profile still has
            // tracked changes, so the written file always matches the saved state rather than
            // unsaved edits.
            if (ProfilesData.Any(p => ChangeTrackerGridExtensions.HasChanges(p)) ||
                FieldsData.Any(f => ChangeTrackerGridExtensions.HasChanges(f)))
            {
                Logger.Warning(SR.WarnDataProfilesNotPresent, StringHolder.Text);
                return;
            }
            using (var save = ColumnEditorBinder.ConfigureDialog<XtraSaveFileDialog>(new XtraSaveFileDialog { Filter = ProfileFileFilter }, ExportBarButtonItem.Caption))
            {
                if (save.ShowDialog(this) == DialogResult.OK)
                {
                    JsonHelper.Serialize(SelectedProfile, save.FileName);
                }
            }
        }
        /// <summary>
        /// Property of configuration data
        /// </summary>
        public DataProfilesConfigurationData Configuration
        {
            get
            {
                // A fresh configuration object is built on each read, so callers get a snapshot of
                // the current profile list.
                var result = new DataProfilesConfigurationData();
                result.Definitions = ProfilesData.ToArray();
                return result;
            }
            set
            {
                // Assigning replaces the whole list rather than merging into it.
                ProfilesData.Clear();
                CollectionHelper.AddRange(ProfilesData, value.Definitions);
            }
        }
        /// <summary>
        /// Gets tab text
        /// </summary>
        public string Title => new DataProfilesCommand().InternalName;
        /// <summary>
        /// Gets title icon resource
        /// </summary>
        public System.IO.Stream IconResource => new DataProfilesCommand().IconResource;
        /// <summary>
        /// Gets documentation note url
        /// </summary>
        public string HelpLink => new DataProfilesCommand().HelpTopic;
        /// <summary>
        /// Gets or sets delegate for saving date to revit
        /// </summary>
        public Action SaveToRevit { get; set; }
        /// <summary>
        /// Refreshes change tracking of the profiles
        /// </summary>
        public void Execute()
        {
            // Trackers are reset so the saved profiles start with no pending changes.
            ChangeTrackerGridExtensions.RefreshTrackers(ProfilesGridView, ProfilesData);
        }
        /// <summary>
        /// Cleans any used resources
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
