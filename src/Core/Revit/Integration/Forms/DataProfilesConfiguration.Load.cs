/*
 * Prepares the data profile configuration form when it loads. The profiles grid is bound to
 * ProfilesData and the fields grid to FieldsData, each against the same Document. Each column is
 * tied to one property of its row record, and the lookup and combo editors are filled with their
 * choices. Update, delete and cell-editor handlers are then attached to the grids. The profiles
 * grid is set up fully before the fields grid, and only after both does the focus handler run.
 */
using DevExpress.Utils;
using DevExpress.XtraDialogs;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using alleBex.Core.Revit.SelectionFilter;
using alleBex.Core.Revit.Utility.Extensions;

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
		/// <summary>
		/// Handles the form's load event; neither sender nor e is read, so it can also be called
		/// directly.
		/// </summary>
		private void HandleLoad(
			object? sender,
			EventArgs e)
		{
			// The data source is assigned before Bind configures the columns, so the view is set
			// up against the same list it will display.
			ProfilesGridControl.DataSource = ProfilesData;

			// Each profile column is bound to the profile property it shows.
			_ = ProfilesGridView
				.Bind<DataProfileDefinition>(Document, true, this)

				.WithColumn
				(
					ProfileNameGridColumn,
					static record => record.Name)

				.WithColumn
				(
					ProfileDescriptionGridColumn,
					static record => record.Description)

				.WithColumn
				(
					ProfileSelectionFilterGridColumn,
					static record => record.SelectionFilter)

				.WithColumn
				(
					ProfileDirectionGridColumn,
					static record => record.Direction)

				.WithColumn
				(
					ProfileSelectionScope,
					static record => record.SelectionScope)

				.WithColumn
				(
					ProfileExpansionOptionGridColumn,
					static record => record.ExpansionOption)

				.WithColumn
				(
					ProfileColumnSelectionListGridColumn,
					static profile => profile.ColumnNameSelectionList)

				.WithColumn
				(
					ProfileGroupGridColumn,
					static profile => profile.Group)

				.WithColumn
				(
					ProfileSubGroupGridColumn,
					static profile => profile.SubGroup)
				.ConfigureView();

			ProfileDirectionGridColumn.FormatLabelText
				(HorzAlignment.Center);

			ProfileSelectionScope.FormatLabelText
				(HorzAlignment.Center);

			// Each dictionary key is the enum value kept in the record, and the mapped string is
			// the description shown to the user; only Import and Export are offered.
			ProfileDirectionRepositoryItemLookUpEdit
				.PopulateLookUp
				(
					new Dictionary<ProfileDirection, string>()
					{
						{ ProfileDirection.Import, ProfileDirection.Import.GetDescription() },
						{ ProfileDirection.Export, ProfileDirection.Export.GetDescription() }
					},
					null,
					StringHolder.Text
				);

			// A collection initializer throws on a duplicate key, so each scope can appear only
			// once; the list offers Project, View, Selection and Prompt in that order.
			ProfileSelectionScopeRepositoryItemLookUpEdit
				.PopulateLookUp
				(
					new Dictionary<SelectionScope, string>()
					{
						{ SelectionScope.Project,   SelectionScope.Project  .GetDescription() },
						{ SelectionScope.View,      SelectionScope.View     .GetDescription() },
						{ SelectionScope.Selection, SelectionScope.Selection.GetDescription() },
						{ SelectionScope.Prompt,    SelectionScope.Prompt   .GetDescription() },
					},
					null,
					StringHolder.Text
				);

			// The three expansion choices differ in whether the container itself is kept alongside
			// its expanded members.
			ProfileExpansionOptionRepositoryItemLookUpEdit
				.PopulateLookUp
				(
					new Dictionary<ExpansionOption, string>()
					{
						{ ExpansionOption.NoExpansion,               ExpansionOption.NoExpansion              .GetDescription() },
						{ ExpansionOption.ExpandAndIncludeContainer, ExpansionOption.ExpandAndIncludeContainer.GetDescription() },
						{ ExpansionOption.ExpandAndExcludeContainer, ExpansionOption.ExpandAndExcludeContainer.GetDescription() },
					},
					null,
					StringHolder.Text
				);

			// The Standard style lets the user type a value in the cell as well as pick one from
			// the drop-down list.
			ProfileColumnSelectionListRepositoryItemComboBox
				.SetStyle(DevExpress.XtraEditors.Controls.TextEditStyles.Standard);

			// Clearing first keeps the item list from growing with duplicates if this handler runs
			// more than once.
			ProfileColumnSelectionListRepositoryItemComboBox
				.Items
				.Clear();

			// Names are sorted with the default string comparer, and an empty entry is placed
			// first; for keys "Beta" and "Alpha" the list becomes "", "Alpha", "Beta", so the user
			// can choose no column name.
			ProfileColumnSelectionListRepositoryItemComboBox
				.Items
				.AddRange
				(
					API.FieldColumnNamesLookup.Keys
						.OrderBy(static key => key)
						.Prepend("")
						.ToArray()
				);

			// Subscribing after binding and editor setup means the handler only sees rows edited
			// by the user.
			ProfilesGridView
				.RowUpdated += ProfilesGridView_RowUpdated;

			FieldsGridControl.DataSource = FieldsData;

			// The script column is always read-only in the grid and is edited only through the
			// editor configured below.
			_ = FieldsGridView
				.Bind<DataProfileFieldDefinition>(Document, true, this)
				.WithColumn
				(
					FieldOrderGridColumn,
					static fieldDef => fieldDef.Order
				)
				.WithColumn
				(
					FieldColumnNameGridColumn,
					static fieldDef => fieldDef.ColumnName
				)
				.WithColumn
				(
					FieldDescriptionGridColumn,
					static fieldDef => fieldDef.Description
				)
				.WithColumn
				(
					FieldParameterGridColumn,
					static fieldDef => fieldDef.ParameterName
				)
				.WithColumn
				(
					FieldUseDisplayValueGridColumn,
					static fieldDef => fieldDef.UseDisplayValue
				)
				.WithColumn
				(
					FieldPowerShellScriptGridColumn,
					static fieldDef => fieldDef.PowerShellScriptDisplay,
					isReadOnly:true
				)
				.ConfigureView();

			AlleBexUtilities.ConfigureColumnEditor(FieldPowerShellScriptGridColumn);

			FieldsGridView
				.RowUpdated += FieldsGridView_RowUpdated;

			FieldsGridView
				.RowDeleted += FieldsGridView_RowDeleted;

			// CustomRowCellEdit is raised for each cell, which lets the column-name cell get an
			// editor chosen per row instead of one editor for the whole column.
			FieldsGridView
				.CustomRowCellEdit += FieldColumnNameCustomRowCellEdit;

			// Multicast handlers run in subscription order, so this handler runs after the column
			// name one; each only acts on its own column.
			FieldsGridView
				.CustomRowCellEdit += FieldParameterCustomRowCellEdit;

			// Runs the focus handler once by hand, after both grids are configured, so the fields
			// grid reflects the initially focused profile. The designer's subscription only reacts
			// to later focus changes.
			ProfilesGridView_FocusedRowChanged(ProfilesGridView);
		}
	}
}
