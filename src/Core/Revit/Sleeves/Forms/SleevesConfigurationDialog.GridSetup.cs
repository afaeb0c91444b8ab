/*
 * Part of the sleeves configuration dialog that links its grids and controls to a
 * SleevesConfigurationData object and exposes command metadata. The Configuration getter builds a
 * fresh snapshot from the two definition collections, check boxes, the linked-model list and the
 * status combo. The setter pushes a snapshot back into those same controls. Execute refreshes both
 * grid views' trackers against the definition collections.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using System.Collections.Generic;
using System;
using System.Linq;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;

namespace alleBex.Core.Revit.Sleeves.Forms
{
    partial class SleevesConfigurationDialog : ValidatedForm,
        ConfigurationFormModel<SleevesConfigurationData>,
        ICommandItem
    {
        /// <summary>
        /// Only acts when isVisible is true, and bandIndex is used as a row handle. Passing
        /// SleevesIncrementWidthByOptionGridColumn sets SleevesIncrementWidthValueGridColumn to 0
        /// in that row. Any other column matches no dictionary entry by FieldName, so nothing is
        /// written.
        /// </summary>
        private void SetColumnIncrementWidth(GridColumn relationColumn, int bandIndex = -1, bool isVisible = false)
        {
            var column = relationColumn;

            if (!isVisible)
                return;

            // With the default of -1, the row currently focused in the column's view is the one
            // changed.
            bandIndex = bandIndex == -1 ? relationColumn.View.FocusedRowHandle : bandIndex;

            var propertiesTups = new Dictionary<GridColumn, (GridColumn propertiesColumn, object value)>
            {
                [SleevesIncrementWidthByOptionGridColumn] = (SleevesIncrementWidthValueGridColumn, 0)
            }.Where(x => Equals(x.Key.FieldName, column.FieldName));

            foreach ((var parentColumn, (var propertyColumn, var value)) in propertiesTups)
            {
                column.View.SetRowCellValue(bandIndex, propertyColumn, value);
            }
        }

        private static void FillComboBoxItems(RepositoryItemComboBox comboBox, IEnumerable<string> newItems, TextEditStyles textEditStyle = TextEditStyles.Standard)
        {
            // newItems is enumerated once here, so a lazy sequence is not evaluated twice.
            var lefts = newItems.ToArray();
            var rights = comboBox.Items.Cast<string>();

            // Clears and refills the items only when they differ in content or order, so an
            // unchanged list is left alone. The edit style is applied either way.
            if (!lefts.SequenceEqual(rights))
            {
                comboBox.Items.Clear();
                comboBox.Items.AddRange(lefts);
            }
            comboBox.TextEditStyle = textEditStyle;
        }

        public SleevesConfigurationData Configuration
        {
            get
            {
                // Every get returns a new object, and ToArray copies both definition collections,
                // so later grid edits do not change the returned arrays.
                return new SleevesConfigurationData
                {
                    PlacementDefinitions = SleeveDefinitions.ToArray(),
                    BoxOutPlacementDefinitions = BoxOutDefinitions.ToArray(),
                    UseSourceElementLevelForSleeve = UseSourceElementLevelCheckEdit.Checked,
                    PlaceAlignmentLocks = PlaceAlignmentLocksCheckEdit.Checked,
                    IncludePrimaryModelAsSource = IncludePrimaryModelAsSourceCheckEdit.Checked,
                    LinkedModelSources = LinkedModelsCheckedListBoxControl.CheckedIndices.Cast<int>().Select<int, string>(GetLinkedModelName).ToArray(),
                    PlacementStatus = StatusOnPlacementComboBoxEdit.Text,
                };
            }
            set
            {
                SleeveDefinitions.Clear();
                CollectionHelper.AddRange(SleeveDefinitions, value.PlacementDefinitions);
                BoxOutDefinitions.Clear();
                CollectionHelper.AddRange(BoxOutDefinitions, value.BoxOutPlacementDefinitions);

                UseSourceElementLevelCheckEdit.Checked = value.UseSourceElementLevelForSleeve;
                PlaceAlignmentLocksCheckEdit.Checked = value.PlaceAlignmentLocks;
                IncludePrimaryModelAsSourceCheckEdit.Checked = value.IncludePrimaryModelAsSource;

                // Checks each item whose value text equals one of the saved names. Items that are
                // already checked are never unchecked, and saved names with no matching item are
                // ignored.
                LinkedModelsCheckedListBoxControl.Items.Cast<CheckedListBoxItem>()
                    .Select((item, index) => new { Name = item.Value?.ToString(), Index = index })
                    .Where(item => value.LinkedModelSources.Any(name => Equals(name, item.Name)))
                    .ForEach(item => LinkedModelsCheckedListBoxControl.SetItemChecked(item.Index, true));

                StatusOnPlacementComboBoxEdit.EditValue = value.PlacementStatus;
            }
        }

        /// <summary>
        /// Each read creates a new SleevesCommand; the same applies to HelpLink and IconResource.
        /// </summary>
        public string Title => new SleevesCommand().InternalName;

        public string HelpLink => new SleevesCommand().HelpTopic;

        public System.IO.Stream IconResource => new SleevesCommand().IconResource;

        public Action SaveToRevit { get; set; }

        public void Execute()
        {
            SleevesGridView.RefreshTrackers<SleevePlacementDefinition>(SleeveDefinitions);
            BoxOutGridView.RefreshTrackers<BoxOutPlacementDefinition>(BoxOutDefinitions);
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only during explicit disposal and only if it was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
