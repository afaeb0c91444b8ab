/*
 * Maintains the box-out side of the sleeves configuration dialog. It checks the sleeve and box-out
 * definition lists, fills the convert-to-box-out combo box from the box-out rule names on every
 * tab change, and re-applies column increment width state through SetColumnIncrementWidth when a
 * cell is edited or the focused row moves.
 */
namespace alleBex.Core.Revit.Sleeves.Forms
{
	using DevExpress.XtraEditors.Controls;
	using DevExpress.XtraGrid.Views.Base;
	using DevExpress.XtraTab;
	using System.Collections.Generic;
	using System.Linq;
	using DevExpress.XtraGrid.Columns;

    internal partial class SleevesConfigurationDialog : ValidatedForm, IConfigurable<SleevesConfigurationData>, ICommandItem
	{
		private bool HasSleevePlacements()
		{
			return ChangeTrackerGridExtensions.ValidateAll<SleevePlacementDefinition>(SleeveDefinitions, StringHolder.Text);
		}

		private bool HasBoxOutPlacements()
		{
			return ChangeTrackerGridExtensions.ValidateAll<BoxOutPlacementDefinition>(BoxOutDefinitions, StringHolder.Text);
		}

		private void OnTabPageChanged(object sender, TabPageChangedEventArgs b)
		{
			// Rebuilding on each tab switch lets rule names edited on the box-out tab show up in
			// the combo box.
			PopulateBoxOutList();
		}

		private void PopulateBoxOutList()
		{
			// A blank entry leads the distinct rule names, so rules "A", "B", "A" yield "", then
			// "A" and "B" once each.
			FillComboBoxItems(SleevesConvertToBoxOutComboBox, CollectionHelper.Prepend<string>(CollectionHelper.Distinct<string>(((IEnumerable<BoxOutPlacementDefinition>)BoxOutDefinitions).Select(x => x.RuleName)), ""), (TextEditStyles)ConstantTable.GetInt32(0x1F70));
		}

		private void OnCellValueChanged(object sender, CellValueChangedEventArgs e)
		{
			// Only the edited column of the edited row is updated here.
			SetColumnIncrementWidth(e.Column, e.RowHandle, ConstantTable.GetInt32(0x1F74) != 0);
		}

		private void OnFocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
		{
			// A focus change updates every column of BoxOutGridView for the newly focused row.
			BoxOutGridView.Columns.ForEach(column => SetColumnIncrementWidth(column, e.FocusedRowHandle, ConstantTable.GetInt32(0x115F4) != 0));
		}

		private void ApplyBoxOutColumnState(GridColumn column)
		{
			SetColumnIncrementWidth(column, ConstantTable.GetInt32(0x1F78), ConstantTable.GetInt32(0x1F7C) != 0);
		}

		private string GetLinkedModelName(int index)
		{
			return LinkedModelsCheckedListBoxControl.GetItemText(index);
		}
	}
}
