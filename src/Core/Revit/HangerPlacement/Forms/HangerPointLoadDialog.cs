/*
 * Shows the point-load figures gathered by a command and lets the user enter a fractional
 * adjustment to the average weight. TryEditPointLoads first collects the counts and average from
 * the command. It then fills the read-only fields, shows the modal dialog and, on OK, reads the
 * adjusted average back. While the dialog is open, the change handler recomputes the adjusted
 * average from the average field each time the adjustment changes.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.UI;

namespace alleBex.Core.Revit.HangerPlacement.Forms
{
    /// <inheritdoc />
    internal sealed partial class HangerPointLoadDialog : DialogFormBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HangerPointLoadDialog" /> class.
        /// </summary>
        private HangerPointLoadDialog()
        {
            InitializeComponent();
            ColumnEditorBinder.SetDecimalPlacesDisplay(AverageWeightValueTextEdit.Properties, ResourceSource.DoubleNumberFormat, CultureInfo.CurrentCulture);
            ColumnEditorBinder.SetDecimalPlacesDisplay(AdjustedAverageValueTextEdit.Properties, ResourceSource.DoubleNumberFormat, CultureInfo.CurrentCulture);
            // Seeded with 0.0 before the handler is attached, so setting it here does not trigger
            // a recalculation, and later conversions always start from a number.
            AdditionalAdjustmentValueTextEdit.EditValue = 0.0;
            AdditionalAdjustmentValueTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            AdditionalAdjustmentValueTextEdit.Properties.Mask.EditMask = Strings.AdditionalAdjustmentValueTextEdit_EditMask;
            AdditionalAdjustmentValueTextEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            AdditionalAdjustmentValueTextEdit.EditValueChanged += AdditionalAdjustmentValueTextEdit_EditValueChanged;
        }

        /// <summary>
        /// Shows the dialog and returns the adjusted result.
        /// </summary>
        /// <param name='actionForm'>
        /// The current command.
        /// </param>
        /// <param name='selectedElements'>
        /// The selected elements.
        /// </param>
        /// <param name='adjustedAverage'>
        /// The adjusted average.
        /// </param>
        /// <returns></returns>
        internal static bool TryEditPointLoads(PointLoadCommandBase actionForm, out Element[] selectedElements, out double adjustedAverage)
        {
            adjustedAverage = 0.0;
            actionForm.CollectPointLoads(out int elementsWithWeight, out int elementsWithoutWeight, out selectedElements, out int selectedPoints, out double average);
            // A null selection ends the call without showing the dialog, leaving adjustedAverage
            // at 0.0.
            if (selectedElements == null)
            {
                return false;
            }

            using (HangerPointLoadDialog dialog = new HangerPointLoadDialog())
            {
                dialog.Text = actionForm.InternalName;
                ColumnEditorBinder.ApplyFormLayout(dialog, actionForm, true);
                dialog.ElementsWithWeightTextEdit.Text = elementsWithWeight.ToString();
                dialog.ElementsWithoutWeightTextEdit.Text = elementsWithoutWeight.ToString();
                dialog.SelectedPointsTextEdit.Text = selectedPoints.ToString();
                dialog.AverageWeightValueTextEdit.EditValue = average;
                // Starts equal to the average to match the zero adjustment, so pressing OK without
                // editing returns the unadjusted average.
                dialog.AdjustedAverageValueTextEdit.EditValue = average;
                if (dialog.ShowDialog(ResourceSource.RevitWindow) != DialogResult.OK)
                {
                    return false;
                }

                // The cast relies on EditValue holding a double, which both this method and the
                // change handler store.
                adjustedAverage = (double)dialog.AdjustedAverageValueTextEdit.EditValue;
                return true;
            }
        }

        private void AdditionalAdjustmentValueTextEdit_EditValueChanged(object sender, EventArgs e)
        {
            // The adjustment is a fraction of the average: an average of 200 with an adjustment of
            // 0.15 gives (1 + 0.15) × 200 = 230, and -1 gives 0.
            AdjustedAverageValueTextEdit.EditValue =
                (1.0 + Convert.ToDouble(AdditionalAdjustmentValueTextEdit.EditValue)) *
                (double)AverageWeightValueTextEdit.EditValue;
        }
    }
}
