using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Autodesk.Revit.DB;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using alleBex.Core.Revit.UI;
using alleBex.Core.Revit.UI.Forms;

namespace alleBex.Core.Revit.Points.Forms
{
    /// <summary>
    /// The pieces that the point manager's handlers hand their work to: the row tests and actions,
    /// the export, the spreadsheet writer, the row validator, the model update and the import.
    /// </summary>
    internal partial class PointManager
    {
        /// <summary>
        /// The coordinate system that the manager's rows are shown in.
        /// </summary>
        private static Transform GetFamilyParameterValue(PointManager manager)
        {
            return manager.CoordinateSystem;
        }

        /// <summary>
        /// True when a row of the model has changes that are not applied yet; with report set the
        /// user is told so.
        /// </summary>
        private bool HasPendingChanges(bool report)
        {
            bool pending = Points != null && Points.Any(point => !point.IsLinked && !point.IsInDefaultState());
            if (pending && report)
            {
                Logger.ShowWarning(Resources.PendingPointChangesMessage, Text);
            }
            return pending;
        }

        /// <summary>
        /// Linked points and points marked for deletion cannot be edited.
        /// </summary>
        private bool HasTrackedChanges(PointManagerData point)
        {
            return point.IsLinked || point.GetChangeState() == ChangeTrackerState.Deleted;
        }

        private void FormatColumn(GridColumn column)
        {
            column.DisplayFormat.FormatType = FormatType.Numeric;
            column.DisplayFormat.FormatString = "0.###";
        }

        /// <summary>
        /// The tests and actions that the handlers pass to the selection and row queries.
        /// </summary>
        internal sealed class PointManagerCache
        {
            internal static readonly PointManagerCache Instance = new PointManagerCache();

            internal bool AnyPointsSelected(PointManagerData[] points) => points.Any();

            internal bool HasSelectedPoints(PointManagerData[] points) => points.Any();

            internal bool ValidateSelection(PointManagerData[] points) => points.Any();

            internal bool IsVisible(PointManagerData point) => point.IsLinked;

            internal bool IsExportable(SurveyPoint2 point) => point != null;

            /// <summary>
            /// An exported point is stamped with the export time.
            /// </summary>
            internal void ResetPoint(PointManagerData point)
            {
                if (point.IsLinked)
                {
                    return;
                }
                point.ExportedDate = DateTime.Now;
            }

            internal bool MatchesColumnHeader(GridColumn column) => column.Visible;

            internal int GetColumnIndex(GridColumn column) => column.VisibleIndex;

            /// <summary>
            /// A column and its 1-based worksheet column.
            /// </summary>
            internal Tuple<GridColumn, int> MakeColumnPair(GridColumn column, int index) => new Tuple<GridColumn, int>(column, index + 1);

            /// <summary>
            /// The input box is laid out like the add-in's other input boxes.
            /// </summary>
            internal void ShowMessage(object sender, XtraMessageShowingArgs e)
            {
                ColumnEditorBinder.ApplyFormLayout((XtraForm)e.Form, (RibbonCommandBase)null, true);
            }

            /// <summary>
            /// A point of the model's own that carries a number.
            /// </summary>
            internal bool IsInCategory(PointManagerData point) => !StringExtensions.IsNullOrEmpty(point.Number);

            internal bool CanBeEdited(PointManagerData point) => !point.IsLinked && !point.IsInDefaultState();

            internal void ApplyChanges(PointManagerData point) => point.HasChanges = true;

            internal bool IsEmpty(PointManagerData point) => !point.HasChanges;

            internal void SetStatus(PointManagerData point) => point.SetChangeState(ChangeTrackerState.NoChange);

            internal bool IsNewPoint(PointManagerData point) => point.Exists && !point.HasChanges;

            internal bool IsMissing(PointManagerData point) => point.Instance != null && !point.Instance.IsValidObject;

            internal bool IsShared(PointManagerData point) => !point.IsLinked;
        }

        /// <summary>
        /// Collects the selected points for the drawing export and writes them.
        /// </summary>
        internal sealed class ExportContext
        {
            public PointManager Owner;
            public List<SurveyPoint2> pointsToExport;

            /// <summary>
            /// Linked points are not exported: they are added as null and dropped later.
            /// </summary>
            internal void AddExportRow(PointManagerData point)
            {
                pointsToExport.Add(point.IsLinked ? null : point.ToSurveyPoint());
            }

            /// <summary>
            /// Writes the points to the comma-separated file that the user names; the path, or an
            /// empty text when the dialog is cancelled.
            /// </summary>
            internal string BuildCsv()
            {
                return pointsToExport.ExportPoints(null, new[] { new PathListExporter().Description });
            }

            internal void ShowExportError(Exception exception)
            {
                Logger.ShowError(exception.Message, Owner.Text);
            }
        }

        /// <summary>
        /// Writes the header and the rows of the grid to the worksheet.
        /// </summary>
        internal sealed class RowWriter
        {
            public PointManager Owner;
            public LateBoundObject worksheet;
            public int row;

            internal bool IsRowVisible(int rowHandle) => Owner.GridView.IsValidRowHandle(rowHandle);

            internal bool IsRowInGroup(int rowHandle) => !Owner.GridView.IsGroupRow(rowHandle);

            internal void WriteHeader(Tuple<GridColumn, int> column)
            {
                worksheet.SetItem(1, column.Item2, column.Item1.Caption);
            }
        }

        internal sealed class CellWriter
        {
            public RowWriter Writer;
            public int rowHandle;

            internal void WriteCell(Tuple<GridColumn, int> column)
            {
                Writer.worksheet.SetItem(Writer.row, column.Item2, Writer.Owner.GridView.GetRowCellDisplayText(rowHandle, column.Item1));
            }
        }

        /// <summary>
        /// The validator of a new row: its number must be given and unique.
        /// </summary>
        internal sealed class ProcessingContext
        {
            public PointManager Owner;
            public PointManagerData row;

            internal string GetLabel() => Owner.GetPointNumberText(row);
        }

        /// <summary>
        /// The rows to write to the model, and what follows the write.
        /// </summary>
        internal sealed class PointProcessor
        {
            public PointManager Owner;
            public PointManagerData[] pointsToProcess;

            /// <summary>
            /// A written point shows the values that the model now holds.
            /// </summary>
            internal void ProcessPoint(PointManagerData point) => point.Refresh();

            /// <summary>
            /// A point deleted from the model leaves the list.
            /// </summary>
            internal void ProcessPointResult(PointManagerData point) => Owner.Points.Remove(point);
        }

        internal sealed class ProcessingState
        {
            public PointProcessor Processor;
            public Transaction transaction;

            internal void RunWithProgress(ProgressTrackerDialog progressDialog)
            {
                new PointProcessor2 { Runner = this, dialog = progressDialog }.ProcessPoints();
            }
        }

        internal sealed partial class PointProcessor2
        {
            public ProcessingState Runner;
            public ProgressTrackerDialog dialog;
        }

        /// <summary>
        /// Reads points from a worksheet into new rows.
        /// </summary>
        internal static class ImportPoints
        {
            internal enum ImportColumns
            {
                Number,
                X,
                Y,
                Z,
                Layer,
                Description,
                Type
            }

            /// <summary>
            /// Each column is found by its header in the first row; each following row up to the
            /// first empty one becomes a new point, its cells written to the grid fields.
            /// </summary>
            internal static void Import(PointManager owner, string title, Dictionary<ImportColumns, (string, string)> columns)
            {
                if (!SpreadsheetDialogs.OpenSpreadsheetWithDialog(owner, title, out ObjectSession session, out ChildEntry workbook, out LateBoundObject sheet))
                {
                    return;
                }
                try
                {
                    Dictionary<string, int> headers = sheet.GetHeaderMap();
                    PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(typeof(PointManagerData));
                    var found = columns.Values.Where(column => headers.ContainsKey(column.Item1)).ToArray();
                    for (int row = 2; ; row++)
                    {
                        var cells = found.Select(column => (field: column.Item2, text: sheet.GetLabel(row, headers[column.Item1]))).ToArray();
                        if (cells.All(cell => StringExtensions.IsNullOrEmpty(cell.text)))
                        {
                            break;
                        }
                        var point = new PointManagerData { Manager = owner.CoordinateSystem };
                        foreach (var cell in cells.Where(cell => !StringExtensions.IsNullOrEmpty(cell.text)))
                        {
                            PropertyDescriptor property = properties[cell.field];
                            property?.SetValue(point, property.Converter.ConvertFromInvariantString(cell.text));
                        }
                        if (StringExtensions.IsNullOrEmpty(point.Number))
                        {
                            point.Number = owner.ApplyNumberForPoint(null);
                        }
                        point.Validators.Add(() => owner.GetPointNumberText(point));
                        point.SetChangeState(ChangeTrackerState.New);
                        owner.Points.Add(point);
                    }
                }
                finally
                {
                    SpreadsheetDialogs.CloseSpreadsheet(session, workbook, true);
                }
                owner.CoordinatesGridControl.RefreshDataSource();
            }
        }
    }
}
