/*
 * Supports the point manager form by turning Revit point family instances into grid rows and
 * managing edits to them. Rows come from the active document and, through GetLinkedSource, from
 * linked documents, where they are flagged IsLinkedPoint. Edits are written through GridView cell
 * setters, and rows from linked documents are skipped there and in change tracking. Deleted rows
 * are dropped from Points if new, or marked Deleted if they exist, and toolbar handlers store
 * settings in CoordinateSystemData or reload the rows.
 */
namespace alleBex.Core.Revit.Points.Forms
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Autodesk.Revit.DB;
    using DevExpress.XtraBars;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using alleBex.Core.Revit.UI;

    internal partial class PointManager : ValidatedForm
    {
        // Local functions.
        internal static BasePoint GetBasePointForCategory(BuiltInCategory pointCategory)
        {
            // First throws when the document has no BasePoint of the requested category; the
            // integer comparison checks the category again after the OfCategory filter.
            return new FilteredElementCollector(ActiveUiDocument.Document)
                .OfClass(typeof(BasePoint))
                .OfCategory(pointCategory)
                .Cast<BasePoint>()
                .First(x => x.Category.Id.IntegerValue == (int)pointCategory);
        }

        private PointManagerData CreatePointData(FamilyInstance generic)
        {
            // Differs from CreatePointDataWithVisibility only in leaving IsLinkedPoint unset, so
            // rows built here count as local points.
            return new PointManagerData(generic, GetFamilyParameterValue(this));
        }

        private IEnumerable<PointManagerData> GetLinkedPointData()
        {
            // The query is lazy, so linked documents are read only when the result is enumerated;
            // the instances collected for each source are flattened into a single sequence and the
            // returned names are discarded.
            return ActiveUiDocument.Document
                .GetLinkedSource()
                .Values
                .SelectMany(x =>
                {
                    RevitFamilyHelper.CollectPointInstances(x.Item2, RevitFamilyHelper.CollectionScope.All, out FamilyInstance[] instances, out string[] _);

                    return instances;
                })
                .Select(this.CreatePointDataWithVisibility);
        }

        private PointManagerData CreatePointDataWithVisibility(FamilyInstance generic)
        {
            var item = new PointManagerData(generic, GetFamilyParameterValue(this));

            item.IsLinkedPoint = true;

            return item;
        }

        private void AssignOwner(PointManagerData instance)
        {
            instance.Manager = GetFamilyParameterValue(this);
        }

        private void ApplyColumnValue(GridColumn column, object value)
        {
            // Each selected row handle is kept with its row because SetRowCellValue needs the
            // handle; linked rows are skipped, as are cells whose value already equals the new
            // one.
            this.GridView.GetSelectedRows()
                .Select(this.GetIndexedPointData)
                .Where(x => !x.Item2.Document.IsLinked)
                .Where(x => !Equals(this.GridView.GetRowCellValue(x.Item1, column), value))
                .ForEach(x => this.GridView.SetRowCellValue(x.Item1, column, value));
        }

        private (int, PointManagerData) GetIndexedPointData(int index)
        {
            return (index, (PointManagerData)this.GridView.GetRow(index));
        }

        private Dictionary<GridColumn, IEnumerable<string>> GetDescriptionOptions()
        {
            var manager = (PointManagerData)this.GridView.GetFocusedRow();
            // With no focused row, manager is null and a null element is passed to
            // GetParameterNames.
            var uniqueTypes = RevitFamilyHelper.GetParameterNames(manager?.Element);
            var values = new Dictionary<GridColumn, IEnumerable<string>>();

            // Only the Description column gets options, sorted alphabetically.
            values.Add(this.DescriptionGridColumn, uniqueTypes.OrderBy(x => x).Select(x => x));

            return values;
        }

        private void CheckPointState()
        {
            this.ApplyPoints();
        }

        private void TrackPointChange(PointManagerData data)
        {
            // Rows from linked documents are never marked, and only the first edit renumbers a row
            // and sets Modified; later edits keep that number.
            if (!data.Document.IsLinked)
            {
                if (!data.IsModified)
                {
                    data.Number = this.ApplyNumberForPoint(null);
                    ChangeTrackerGridExtensions.SetChangeState(data, ChangeTrackerState.Modified);
                }
            }

            return;
        }

        private void UpdatePointState(PointManagerData data)
        {
            // A new row has nothing in the model to delete, so it is just taken out of Points; an
            // existing row stays listed and is marked Deleted, and a row that is neither is left
            // unchanged.
            if (data.IsNew)
            {
                this.Points.Remove(data);

                return;
            }

            if (data.Exists)
            {
                ChangeTrackerGridExtensions.SetChangeState(data, ChangeTrackerState.Deleted);
            }

            return;
        }

        // Local Event Listeners.
        private void ValidateRowHandler(object sender, ValidateRowEventArgs e)
        {
            var value = e.Row as PointManagerData;

            // A null row gets no error text and so passes; any other row is valid only when
            // GetPointNumberText returns null or empty.
            e.ErrorText = value is null ? null : this.GetPointNumberText(value);
            e.Valid = string.IsNullOrEmpty(e.ErrorText);
        }

        private void CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (e.IsForGroupRow)
            {
                // Only group rows of the nested column get Yes or No, and the cast needs their
                // value to be a bool.
                if (e.Column.Equals(this.IsNestedGridColumn))
                {
                    e.DisplayText = (bool)e.Value ? Resources.Yes : Resources.No;
                }
            }
        }

        private void ImportPointsClick(object sender, ItemClickEventArgs e)
        {
            var self = this;
            // The button caption is the title of the dialog that asks for the worksheet.
            var sourcePath = this.ImportPointsButtonItem.Caption;
            // Each import column maps to a pair of header label and the grid field that receives
            // it.
            var importColumns = new Dictionary<ImportPoints.ImportColumns, (string, string)>();
            importColumns[ImportPoints.ImportColumns.Number] = ("Point Number", this.NumberGridColumn.FieldName);
            importColumns[ImportPoints.ImportColumns.X] = ("Point X", this.XGridColumn.FieldName);
            importColumns[ImportPoints.ImportColumns.Y] = ("Point Y", this.YGridColumn.FieldName);
            importColumns[ImportPoints.ImportColumns.Z] = ("Point Z", this.ZGridColumn.FieldName);
            importColumns[ImportPoints.ImportColumns.Layer] = ("Point Layer", this.LayerGridColumn.FieldName);
            importColumns[ImportPoints.ImportColumns.Description] = ("Point Description", this.DescriptionGridColumn.FieldName);
            importColumns[ImportPoints.ImportColumns.Type] = ("Point Type", this.TypeNameGridColumn.FieldName);

            ImportPoints.Import(self, sourcePath, importColumns);

            return;
        }

        private void ExportGridClick(object sender, ItemClickEventArgs e) => this.GridView.ShowPrintPreview();

        private void RefreshOnEvent(object sender, EventArgs e) => this.RefreshPoints();

        /// <summary>
        /// Only the flag is stored; no refresh follows, unlike the linked-points toggle.
        /// </summary>
        private void IncludeDwgExportClick(object sender, ItemClickEventArgs e) => this.CoordinateSystemData.IncludeDwgBackground = this.IncludeDwgExportCheckItem.Checked;

        private void ShowLinkedPointsClick(object sender, ItemClickEventArgs e)
        {
            // The setting is stored before the reload so RefreshPoints sees it.
            this.CoordinateSystemData.IncludeLinkedDocuments = this.ShowLinkedPointsBarCheckItem.Checked;
            this.RefreshPoints();

            return;
        }

        // Predicates.
        private bool AllPointsValid(PointManagerData[] changed)
        {
            // When no changed row is placed, including an empty array, the user's answer decides
            // the result; with one placed row out of three, the result is true with no prompt.
            if (!changed.Any(x => x.IsPlaced))
            {
                return Logger.Confirm(string.Format(Resources.NoPointNumberMessage, this.NumberGridColumn.FieldName), null);
            }

            return true;
        }
    }
}
