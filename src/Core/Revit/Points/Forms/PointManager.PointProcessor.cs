/*
 * Applies the changes tracked on each point to the Revit document inside a single transaction,
 * updating a progress dialog as it goes. Each point's change state decides what happens: its
 * element is deleted, a new family instance is placed, only its ID parameter is rewritten, or the
 * existing instance is updated. A failure on one point is caught so the remaining points still
 * run, and the distinct error messages are shown together after the commit. PointFilter holds one
 * point and offers two comparisons against it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.UI;

namespace alleBex.Core.Revit.Points.Forms
{
    internal partial class PointManager : ValidatedForm
    {
        #region Create
        internal sealed partial class PointProcessor2
        {
            internal void ProcessPoints()
            {
                int progress = 0;
                // This is a set, so a message raised by many points appears only once in the
                // report.
                var errors = new HashSet<string>();

                //Begin transaction
                Runner.transaction.Start();

                PointManagerData[] pointsToProcess = Runner.Processor.pointsToProcess;
                for (int i = 0; i < pointsToProcess.Length; i++)
                {
                    PointManagerData point = pointsToProcess[i];

                    try
                    {
                        switch (ChangeTrackerGridExtensions.GetChangeState(point))
                        {
                            case ChangeTrackerState.Deleted:
                                ActiveUiDocument.Document.Delete(point.Instance.Id);
                                break;

                            case ChangeTrackerState.New:
                                string errorMessage;
                                // A new point needs a family symbol. When none is returned, the
                                // exception is caught below, so this point is skipped and the loop
                                // continues.
                                FamilySymbol selectedSymbol = RevitFamilyHelper.GetOrLoadFamilySymbol(ActiveUiDocument.Document, ResourceStrings.GetString(106523), out errorMessage);
                                if (selectedSymbol == null) throw new InvalidOperationException(errorMessage);

                                point.PrepareForSave();
                                // The instance argument is null here, and the returned instance is
                                // stored on the point.
                                point.Instance = RevitFamilyHelper.PlaceOrUpdatePoint(ActiveUiDocument.Document, null, point.Location,
                                    point.Number, point.Name, selectedSymbol, point.Description,
                                    point.UseIdParameter ? RevitFamilyHelper.ParameterNames.PointIdName : RevitFamilyHelper.ParameterNames.PointDescriptionName,
                                    point.ParameterValue);
                                break;

                            case ChangeTrackerState.Modified:
                                // In this state only the ID parameter is written. Location,
                                // number, name and description are left as they are.
                                point.TargetParameter = RevitFamilyHelper.ParameterNames.PointIdName;
                                RevitFamilyHelper.SetPointParameters(point.Element, RevitFamilyHelper.ParameterNames.PointIdName, point.ParameterValue);
                                break;

                            default:
                                point.PrepareForSave();
                                // Location is passed only when it changed, and no family symbol is
                                // given. The target is the ID name when UseIdParameter is set.
                                // Otherwise it is the description name if TargetParameter already
                                // holds it, and the layer name in every other case. For example, a
                                // TargetParameter of the ID name without UseIdParameter sends the
                                // value to the layer parameter.
                                RevitFamilyHelper.PlaceOrUpdatePoint(ActiveUiDocument.Document, point.Instance,
                                    point.IsLocationChanged ? point.Location : null,
                                    point.Number, point.Name, null, point.Description,
                                    point.UseIdParameter
                                        ? RevitFamilyHelper.ParameterNames.PointIdName
                                        : string.Equals(point.TargetParameter, RevitFamilyHelper.ParameterNames.PointDescriptionName)
                                            ? point.TargetParameter
                                            : RevitFamilyHelper.ParameterNames.PointLayerName,
                                    point.ParameterValue);
                                break;
                        }

                        // HasChanges is cleared only when the step above finished without
                        // throwing.
                        point.HasChanges = false;

                        dialog.UpdateElapsedTime();
                    }
                    catch (Exception ex)
                    {
                        errors.Add(ex.Message);
                    }

                    // Progress also advances for failed points, so the count still reaches the
                    // total.
                    dialog.Advance(++progress);
                }

                dialog.Advance(Runner.Processor.pointsToProcess.Length, ParameterGrouper.GetCompletedText());

                //End transaction
                Runner.transaction.Commit();

                // The messages are joined by a resource separator and shown after a header and
                // lead-in text.
                if (errors.Any())
                {
                    SuppressibleMessageBox.ShowSuppressibleMessage(Runner.Processor.Owner, new ErrorDialogSettings().DialogStyle,
                        string.Concat(ReportExporter.GetHeader(), ResourceStrings.GetString(4084), string.Join(ResourceStrings.GetString(4664), errors)),
                        SharedValueHolder38.GetCaption(), null, null, false, SuppressibleMessageBox.MessageIconKind.Error);
                }
            }
        }
        #endregion

        internal sealed class PointFilter
        {
            public PointManagerData point;

            internal bool IsSamePoint(PointManagerData other)
            {
                // Uses the == operator, so the result depends on how PointManagerData defines it.
                return other == point;
            }

            internal bool HasSameKey(PointManagerData other)
            {
                // Passes the other point's number first and the stored point's number second to
                // ContainsInvariant.
                return StringExtensions.ContainsInvariant(other.Number, point.Number);
            }
        }
    }
}
