using DevExpress.Utils;
using DevExpress.XtraDialogs;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using alleBex.Core.Revit.Integration.RevitDataManager.DataProfiles;
using alleBex.Core.Revit.Preferences;
using alleBex.Core.Revit.SelectionFilter;

using alleBexAgent;

using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex.Core.Revit.Integration.Forms
{
	internal partial class DataProfilesConfiguration :
		ValidatedForm,
		IConfigurable<DataProfilesConfigurationData>,
		ICommandItem
	{
		private void HandleLoad(
			object? sender,
			EventArgs e)
		{
			ProfilesGridControl.AddHostedProperties(this);

			// Per-profile columns are made read-only or hidden according to mode and permissions.
			// On dispose, each profile's Fields reference is cleared.
			_ = ProfilesGridView
				.SetReadOnlyHidden<DataProfileDefinition>(
					id: !_IsGetMode,
					ota: true,
					host: !_AllowHostProfiles,
					customers: !_AllowCustomerProfiles)

				.WithColumn
				(
					ProfileNameGridColumn,
					static record => record.Name,
					readOnly: WorteByMe,
					customers: AllowCustomerProfiles)

				.WithColumn
				(
					ProfileDescriptionGridColumn,
					static record => record.Description,
					readOnly: WorteByMe,
					customers: AllowCustomerProfiles)

				.WithColumn
				(
					ProfileSelectionFilterGridColumn,
					static record => record.SelectionFilter,
					readOnly: WorteByMe,
					customers: AllowCustomerProfiles)

				.WithColumn
				(
					ProfileDirectionGridColumn,
					static record => record.Direction,
					readOnly: WorteByMe,
					customers: AllowCustomerProfiles)

				.WithColumn
				(
					ProfileSelectionScope,
					static record => record.SelectionScope,
					readOnly: WorteByMe,
					customers: AllowCustomerProfiles)

				.WithColumn
				(
					ProfileExpansionOptionGridColumn,
					static record => record.ExpansionOption,
					readOnly: WorteByMe,
					customers: AllowCustomerProfiles)

				.WithColumn
				(
					ProfileColumnSelectionListGridColumn,
					static profile => profile.ColumnNameSelectionList,
					readOnly: WorteByMe,
					customers: AllowCustomerProfiles)

				.WithColumn
				(
					ProfileGroupGridColumn,
					static profile => profile.Group,
					readOnly: WorteByMe,
					customers: AllowCustomerProfiles)

				.WithColumn
				(
					ProfileSubGroupGridColumn,
					static profile => profile.SubGroup,
					readOnly: WorteByMe,
					customers: AllowCustomerProfiles)

				.OnDispose
				(
					static (profile, _) => profile.Fields = null
				);

			ProfileDirectionGridColumn.FormatLabelText
				(HorzAlignment.Center);

			ProfileSelectionScope.FormatLabelText
				(HorzAlignment.Center);

			ProfileSelectionFilterEditButton
				.SetOnClick(OnProfileSelectionFilterEditButtonClick);

			ProfileSelectionFilterEditButton
				.SetDisabled(false);

			// The lookup stores the enum value and displays its description. Adding a new
			// direction needs an entry here, or it has no display text.
			ProfileDirectionRepositoryItemLookUpEdit
				.PopulateLookUp
				(
					new Dictionary<ProfileDirection, string>()
					{
						{ ProfileDirection.In,    ProfileDirection.In   .GetDescription() },
						{ ProfileDirection.Out,   ProfileDirection.Out  .GetDescription() }
					},
					null,
					StringHolder.Text
				);

			// The same rule applies here: any scope value missing from this dictionary cannot be
			// picked in the grid.
			ProfileSelectionScopeRepositoryItemLookUpEdit
				.PopulateLookUp
				(
					new Dictionary<SelectionScope, string>()
					{
						{ SelectionScope.Element,         SelectionScope.Element        .GetDescription() },
						{ SelectionScope.ElementId,       SelectionScope.ElementId      .GetDescription() },
						{ SelectionScope.Reference,       SelectionScope.Reference      .GetDescription() },
						{ SelectionScope.ElementIdPerView, SelectionScope.ElementIdPerView.GetDescription() },
					},
					null,
					StringHolder.Text
				);

			// Every value of the BuiltInCategory enum is offered by its category name, so the list
			// follows whatever the referenced Revit API version defines.
			ProfileExpansionOptionGridColumn.SetComboBox
				(
					Enum.GetValues(typeof(Autodesk.Revit.DB.BuiltInCategory))
						.Cast<Autodesk.Revit.DB.BuiltInCategory>()
						.Select(static x => x.ToCategoryName())
				);

			// ElementIdPerView is shown bold to make it stand out among the scope choices.
			ProfileSelectionScopeRepositoryItemLookUpEdit
				.SetItemBold
				(
					ProfileSelectionScope .FieldName,
					SelectionScope.ElementIdPerView
				);

			ProfileExpansionOptionRepositoryItemLookUpEdit
				.PopulateLookUp
				(
					new Dictionary<ExpansionOption, string>()
					{
						{ ExpansionOption.All,      ExpansionOption.All     .GetDescription() },
						{ ExpansionOption.OnlyHost, ExpansionOption.OnlyHost.GetDescription() },
						{ ExpansionOption.OnlyLinks,ExpansionOption.OnlyLinks.GetDescription() },
					},
					null,
					StringHolder.Text
				);

			ProfileColumnSelectionListGridColumn
				.SetComboBox
				(
					ProfileColumnSelectionListRepositoryItemComboBox.GetItemLongText
					(
						FieldColumnNameGridColumn.FieldName
					)
				);

			ProfileColumnSelectionListRepositoryItemComboBox
				.SetStyle(DevExpress.XtraEditors.Controls.TextEditStyles.Standard);

			// The items are cleared before adding, so running this handler again does not
			// duplicate the entries.
			ProfileColumnSelectionListRepositoryItemComboBox
				.Items
				.Clear();

			// The keys are sorted, and an empty entry is placed first so a profile can be left
			// with no column selection list.
			ProfileColumnSelectionListRepositoryItemComboBox
				.Items
				.AddRange
				(
					ColumnsSelectionList.Keys
						.OrderBy(static key => key)
						.Prepend("")
						.ToArray()
				);

			ProfilesGridView
				.FocusedRowChanged += ProfilesGridView_FocusedRowChanged;

			ProfilesGridView
				.RowUpdated += ProfilesGridView_RowUpdated;

			ProfilesGridView
				.RowCellStyle += fDefaultGridView_RowCellStyle;

			_ = FieldsGridControl
				.AddHostedProperties(this);

			// Field columns follow the same mode and permission flags as the profile grid. The
			// script column is always read-only in the grid and is edited only through the editor
			// configured below.
			_ = FieldsGridView
				.SetReadOnlyHidden<DataProfileFieldDefinition>
				(
					id:!_IsGetMode,
					ota:true,
					host:!_AllowHostProfiles,
					customers:!_AllowCustomerProfiles
				)
				.WithColumn
				(
					FieldOrderGridColumn,
					static fieldDef => fieldDef.Order,
					customers: AllowCustomerProfiles
				)
				.WithColumn
				(
					FieldColumnNameGridColumn,
					static fieldDef => fieldDef.ColumnName,
					customers:AllowCustomerProfiles
				)
				.WithColumn
				(
					FieldDescriptionGridColumn,
					static fieldDef => fieldDef.Description,
					customers:AllowCustomerProfiles
				)
				.WithColumn
				(
					FieldParameterGridColumn,
					static fieldDef => fieldDef.ParameterName,
					readOnly:WorteByMe,
					customers: AllowCustomerProfiles
				)
				.WithColumn
				(
					FieldUseDisplayValueGridColumn,
					static fieldDef => fieldDef.UseDisplayValue,
					readOnly:WorteByMe,
					customers: AllowCustomerProfiles
				)
				.WithColumn
				(
					FieldPowerShellScriptGridColumn,
					static fieldDef => fieldDef.PowerShellScriptDisplay,
					readOnly:true,
					customers:AllowCustomerProfiles
				)
			;

			// Hooks up the dedicated editor for scripts, since the cell itself cannot be typed
			// into.
			AlleBexUtilities.ConfigureColumnEditor(FieldPowerShellScriptGridColumn);

			FieldsGridView
				.RowUpdated += FieldsGridView_RowUpdated;

			FieldsGridView
				.RowDeleted += FieldsGridView_RowDeleted;

			FieldsGridView
				.CustomRowCellEdit += fDefaultGridView_CustomRowCellEdit;

			// Multicast handlers run in subscription order, so this field-specific handler runs
			// after the default one and can override the editor it assigned.
			FieldsGridView
				.CustomRowCellEdit += FieldsGridView_CustomRowCellEdit;

			// Visibility is applied only after setup, so the form is never shown with unconfigured
			// grids.
			Visible = _Visible;

			// Runs the focus handler once by hand, after both grids are configured, so the fields
			// grid reflects the initially focused profile. The subscription above only reacts to
			// later focus changes.
			ProfilesGridView_FocusedRowChanged(ProfilesGridView);
		}
	}
}
