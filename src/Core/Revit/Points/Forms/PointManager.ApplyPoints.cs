/*
 * Handles the point grid's data flow: it seeds new rows from the last point in the category,
 * commits edited points to the Revit document, and checks point numbers. ApplyPoints first saves
 * the coordinate-system settings. It then applies cached changes to editable points and runs them
 * through a cancellable progress dialog inside a transaction. Afterwards it post-processes new and
 * missing shared points and stores the next starting number. Toolbar setting changes are copied
 * into the coordinate-system data before the origin is reapplied.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using alleBex.Core.Revit.UI.Forms;
using Autodesk.Revit.DB;

namespace alleBex.Core.Revit.Points.Forms
{
    internal partial class PointManager : ValidatedForm
    {
        private void OnInitNewRow(object sender, InitNewRowEventArgs e)
        {
            var context = new ProcessingContext();
            context.Owner = this;
            // previousRow is the last point in the category; if there is none, the number is
            // derived from an empty string and the name is left empty.
            PointManagerData previousRow = Points2.LastOrDefault(PointManagerCache.Instance.IsInCategory);

            context.row = GridView.GetRow(e.RowHandle) as PointManagerData;
            context.row.Number = ApplyNumberForPoint(previousRow != null ? previousRow.Number : string.Empty);
            context.row.Name = previousRow?.Name ?? "";
            context.row.Manager = CoordinateSystem;
            // Registers the context's check as a validator on the new row.
            context.row.Validators.Add(context.GetLabel);
        }

        private bool ApplyPoints()
        {
            var processor = new PointProcessor();
            processor.Owner = this;
            try
            {
                // A failure to store the settings is only logged, so the point updates still go
                // ahead.
                ResourceSource.Document.StoreConfigurationData(CoordinateSystemData);
                LastSavedCoordinateSystemData = CoordinateSystemData.Instance;
            }
            catch (Exception e)
            {
                Logger.Error(string.Format("Point Manager: {0}", e.Message), string.Empty);
            }

            processor.pointsToProcess = Points
                .Where(PointManagerCache.Instance.CanBeEdited)
                .ToArray();

            // When nothing is editable the method returns at once, skipping the post-processing,
            // the stored starting number and the grid refresh below.
            if (!processor.pointsToProcess.Any())
            {
                return true;
            }

            processor.pointsToProcess.Do(PointManagerCache.Instance.ApplyChanges);

            var operation = new ProcessingState();
            operation.Processor = processor;
            operation.transaction = new Transaction(ResourceSource.Document, GetType().Name);

            try
            {
                // Status is set on empty points only when the dialog reports Finished; any other
                // outcome leaves them unchanged.
                if (new ProgressTrackerDialog()
                        .WithOwner(this)
                        .WithCancelEnabled(true)
                        .WithTitle("Update Points")
                        .WithInfo(Holder007.GetString())
                        .WithProgress(operation.Processor.pointsToProcess.Length)
                        .Run(operation.RunWithProgress) == ProgressDialogState.Finished)
                {
                    Points.Where(PointManagerCache.Instance.IsEmpty).ToArray().Do(PointManagerCache.Instance.SetStatus);
                }
            }
            finally
            {
                // Disposing in finally releases the transaction even when the run throws.
                operation.transaction?.Dispose();
            }

            // Each filtered set is materialised with ToArray before the per-point action runs.
            Points.Where(PointManagerCache.Instance.IsNewPoint)
                .ToArray()
                .Do(processor.ProcessPoint);

            Points.Where(PointManagerCache.Instance.IsMissing).Where(PointManagerCache.Instance.IsShared)
                .ToArray()
                .Do(processor.ProcessPointResult);

            var generation = ResourceSource.Document.GetConfiguration<PointGenerationData>();
            // An empty previous number makes ApplyNumberForPoint produce the starting number,
            // which is saved for later point generation.
            generation.StartingPointNumber = ApplyNumberForPoint(string.Empty);
            ResourceSource.Document.StoreConfigurationData(generation);
            CoordinatesGridControl.RefreshDataSource();

            return true;
        }
        
        private string GetPointNumberText(PointManagerData point)
        {
            // Returns a formatted message naming the Number column when the number lacks trailing
            // digits or is duplicated, and null when it is acceptable.
            var filter = new PointFilter();
            filter.point = point;
            // A number without trailing digits counts as missing.
            if (filter.point.Number.GetTrailingDigits().IsNullOrEmpty())
            {
                return string.Format(InstanceHolder939.GetString(), NumberGridColumn.Caption);
            }
            // The number counts as duplicated when any entry in Points2 passes both IsSamePoint
            // and HasSameKey.
            return Points2
                .Where(filter.IsSamePoint)
                .Any(filter.HasSameKey)
                ? string.Format(StaticHolder0303.GetString(), NumberGridColumn.Caption)
                : null;
        }

        private void OnSettingsChanged(object sender, EventArgs e)
        {
            CoordinateSystemData.OriginPoint = (OriginPoint)OriginBarEditItem.EditValue;
            CoordinateSystemData.UseTrueNorth = UseTrueNorthBarCheckItem.Checked;
            // Both settings are written first so ApplyOrigin works from the current toolbar
            // values.
            ApplyOrigin();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
