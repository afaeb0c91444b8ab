/*
 * Places point family instances in a Revit model and gives each new instance a name built from a
 * stored starting number. ExecuteCommand optionally lets the user pick an existing instance, shows
 * the placement dialog, loads the family symbol and collects the point instances already in the
 * model. It then hands off to grid-intersection placement or to Revit's own placement prompt,
 * depending on the dialog's mode. Both paths advance pointGenerationData.StartingPointNumber in
 * place through BuildUniqueName. They return null when nothing was placed, or otherwise whether
 * any naming call reported a change, and the updated configuration is written back to the document
 * at the end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using alleBex.Core.Revit.Points;
using alleBex.Core.Revit.Points.Forms;
using alleBex.Core.Revit.UI.Forms;

namespace alleBex
{
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    internal class PlacePointCommand : RibbonCommandBase
    {
        protected override string ButtonText
        {
            get
            {
                return Properties.Resources.EX_PlacePoint_RibbonLabel;
            }
        }

        protected override string Tooltip => Properties.Resources.EX_PlacePoint_CommandLabel;

        internal static string HelpLinkUrl { get; set; }

        public override string HelpTopic => UiLinkUrls.CommandUrl;

        public override Stream IconResource =>
            IconLoader.GetIconStream(Properties.Resources.PlacePointIconPath, Properties.Resources.PlacePointIcon);

        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message,
            ElementSet elements)
        {
            UIDocument uiDoc = commandData.Application.ActiveUIDocument;

            Document doc = uiDoc.Document;

            // With the modifier key held, the user first picks an element whose FamilyInstance is
            // handed to the dialog; cancelling that pick ends the command before the dialog opens.
            bool lDR = ColumnEditorBinder.IsModifierKeyPressed(uiDoc);

            FamilyInstance midPointFamilyInstance = null;
            if (lDR)
            {
                Reference r;
                try
                {
                    r = uiDoc.Selection.PickObject(ObjectType.Element, Properties.Resources.EX_PlacePoint_Line_Select);
                    if (r != null)
                    {
                        // The as cast yields null for a picked element that is not a
                        // FamilyInstance, so the dialog then receives null just as in the
                        // unmodified case.
                        midPointFamilyInstance = doc.GetElement(r) as FamilyInstance;
                    }
                }
                catch (Autodesk.Revit.Exceptions.OperationCanceledException)
                {
                    return Result.Cancelled;
                }
            }

            // This one configuration object is read here, mutated by whichever placement path
            // runs, and stored again at the end of the command.
            PointGenerationData pointGenerationData = DocumentStorageExtensions.GetConfiguration<PointGenerationData>(doc);
            PointPlacementResult pointform = PlacePointDialog.ShowPlacementDialog(this, pointGenerationData, midPointFamilyInstance);
            // A null dialog result means the user dismissed it, and nothing in the document has
            // been touched yet.
            if (pointform == null)
            {
                return Result.Cancelled;
            }

            // The symbol always comes from the stored DefaultPumpType, whatever was chosen in the
            // dialog; on failure the helper's error message is shown.
            FamilySymbol placementFamilySymbol = RevitFamilyHelper.GetOrLoadFamilySymbol(doc, pointGenerationData.DefaultPumpType, out string errorMessage);
            if (placementFamilySymbol == null)
            {
                Logger.ShowError(errorMessage, null);
                return Result.Failed;
            }

            // This snapshot is taken before any placement; PlaceOnHosts uses the instance array to
            // tell new instances from old ones, and both paths pass the values list to
            // BuildUniqueName.
            RevitFamilyHelper.CollectPointInstances(doc, RevitFamilyHelper.CollectionScope.All,
                out FamilyInstance[] generationEquipment,
                out string[] val);
            List<string> paramValues = val.ToList();

            bool? transDone;
            if (pointform.Mode == PointType.Grid)
                transDone = PlaceAtGridIntersections(uiDoc, pointGenerationData, pointform,
                    paramValues, placementFamilySymbol);
            else
                transDone = PlaceOnHosts(uiDoc, pointGenerationData, pointform,
                    generationEquipment, paramValues, placementFamilySymbol);

            // When something was placed, the starting number goes through BuildUniqueName once
            // more with increment set, and only the name part of the result is kept.
            if (transDone.HasValue)
            {
                PointGenerationData ppointGenerationData = pointGenerationData;
                var newTupleValues = RevitFamilyHelper.BuildUniqueName(pointGenerationData.StartingPointNumber, paramValues, true);
                ppointGenerationData.StartingPointNumber = newTupleValues.Item1;
                if (transDone == true)
                {
                    Logger.ShowInformation(Properties.Resources.EXLContainNamingInPlace, InternalName);
                }
            }

            // The configuration is stored even when nothing was placed, keeping any dialog-driven
            // changes to pointGenerationData.
            DocumentStorageExtensions.StoreConfigurationData(doc, pointGenerationData);

            return Result.Succeeded;
        }

        /// <summary>
        /// Repeats picking until the user cancels or a pick has no grid line through it, placing
        /// one group of instances per pick. It returns null if no grids exist or nothing was ever
        /// placed.
        /// </summary>
        private bool? PlaceAtGridIntersections(UIDocument uiDoc, PointGenerationData pointData, PointPlacementResult dialog,
            List<string> parameterNames, FamilySymbol symbol)
        {
            Document document = uiDoc.Document;
            View view = document.ActiveView;

            // Host grids are limited to the active view, while grids from linked documents are
            // taken from the whole link with no view filter.
            IEnumerable<Grid> allGrids = new FilteredElementCollector(document, view.Id)
                .OfClass(typeof(Grid))
                .OfCategory(BuiltInCategory.OST_Grids)
                .Cast<Grid>();

            var links = RevitExtensions.GetLinkedDocuments(document)?.Values;
            if (links != null)
            {
                allGrids = allGrids.Concat(links.SelectMany(link => new FilteredElementCollector(link.Item2)
                    .OfClass(typeof(Grid))
                    .OfCategory(BuiltInCategory.OST_Grids)
                    .Cast<Grid>()));
            }

            Grid[] grids = allGrids.ToArray();
            if (grids == null || grids.Length < 1)
            {
                Logger.ShowError(Properties.Resources.GridLineAddedToModelOrLinkNoLongerRequired, InternalName);
                return null;
            }

            bool isAborted = false;
            bool hasChanges = false;
            bool isMirrored = true;
            while (true)
            {
                XYZ point;
                // The pick runs inside a started transaction; on cancel, break leaves the using
                // block without Commit, so disposal rolls the transaction back.
                using (Transaction transaction = new Transaction(document, Properties.Resources.EX_PlacePoint_PickTransaction))
                {
                    transaction.Start();
                    try
                    {
                        point = uiDoc.Selection.PickPoint(ObjectSnapTypes.Intersections, Properties.Resources.EX_PlacePoint_Intersection_Select);
                    }
                    catch (Autodesk.Revit.Exceptions.OperationCanceledException)
                    {
                        break;
                    }
                    transaction.Commit();
                }

                List<Grid> transactionLines = new List<Grid>();
                foreach (Grid gridLine in grids)
                {
                    XYZ p0 = gridLine.Curve.GetEndPoint(0);
                    XYZ p1 = gridLine.Curve.GetEndPoint(1);

                    XYZ projectedXYZ = new XYZ(point.X, point.Y, p0.Z);
                    // This is the distance from the pick, moved to the grid's elevation, to the
                    // infinite line through both endpoints: the cross-product area divided by the
                    // base length. For p0=(0,0), p1=(10,0) and a pick at (5,0.01), 0.1/10=0.01 is
                    // under 0.015, so the grid matches, as would a pick beyond the grid's ends.
                    if ((p0 - projectedXYZ).CrossProduct(p1 - projectedXYZ).GetLength() / (p1 - p0).GetLength() < 0.015)
                    {
                        transactionLines.Add(gridLine);
                    }
                }

                // A pick with no grid line within tolerance shows an error and ends the whole
                // loop, not just this pick.
                if (transactionLines.Count < 1)
                {
                    Logger.ShowError(Properties.Resources.LineNotFoundModel, InternalName);
                    break;
                }

                // Every matched grid offers its forward direction; the reversed direction is added
                // only when the pick lies on neither endpoint in plan, so a grid ending at the
                // pick offers one direction.
                List<XYZ> gridPoints = transactionLines.Select(gridLine => ((Line)gridLine.Curve).Direction).ToList();
                gridPoints.AddRange(transactionLines
                    .Where(gridLine => !RevitExtensions.GetEndPoints(gridLine.Curve).Item1.IsAlmostEqualTo(new XYZ(point.X, point.Y, RevitExtensions.GetEndPoints(gridLine.Curve).Item1.Z)))
                    .Where(gridLine => !RevitExtensions.GetEndPoints(gridLine.Curve).Item2.IsAlmostEqualTo(new XYZ(point.X, point.Y, RevitExtensions.GetEndPoints(gridLine.Curve).Item2.Z)))
                    .Select(gridLine => -((Line)gridLine.Curve).Direction));

                List<XYZ> resultPoints = new List<XYZ>();
                // Directions are resolved in East, North, West, South order, and each chosen
                // candidate is removed, so earlier directions get first claim and no candidate is
                // used twice.
                AddPointIfRelevant(Direction.East, view.RightDirection);
                AddPointIfRelevant(Direction.North, view.UpDirection);
                AddPointIfRelevant(Direction.West, -view.RightDirection);
                AddPointIfRelevant(Direction.South, -view.UpDirection);

                RevitExtensions.RunInTransaction(document, Properties.Resources.EX_PlacePoint_PlaceTransaction, PlaceInstances);
                // After the first pick, every placed point increments the number; only the very
                // first point of the first pick keeps the stored starting number unincremented.
                isMirrored = false;

                // Returns the candidate with the smallest angle to the view direction, with no
                // upper limit. An exact match returns at once. On a tie, a later candidate
                // replaces the current one unless it is more than 90 degrees away. For
                // East=(1,0,0) with candidates (0,1,0) at 90 degrees and (-1,0,0) at 180 degrees,
                // (0,1,0) wins.
                XYZ FindNearestGridPoint(XYZ viewDirection)
                {
                    double bestAngle = double.MaxValue;
                    XYZ nearest = XYZ.Zero;
                    if (CollectionHelper.IsNullOrEmpty(gridPoints))
                    {
                        return null;
                    }

                    foreach (XYZ candidate in gridPoints)
                    {
                        double angle = viewDirection.AngleTo(candidate);
                        if (NumericExtensions.IsAlmostEqualTo(angle, 1e-6, null))
                        {
                            return candidate;
                        }

                        bool isOpposite = angle > Math.PI / 2;
                        angle = Math.Abs(angle);
                        if (angle > bestAngle)
                        {
                            continue;
                        }

                        if (NumericExtensions.IsAlmostEqualTo(angle, bestAngle, null) && isOpposite)
                        {
                            continue;
                        }

                        bestAngle = angle;
                        nearest = candidate;
                    }

                    return nearest;
                }

                // A direction is used only if its flag is set in the dialog. With Offset 2 and a
                // chosen direction (0,1,0), the point is placed at pick + (0,2,0).
                void AddPointIfRelevant(Direction direction, XYZ viewDirection)
                {
                    if (dialog.Directions.HasFlag(direction))
                    {
                        XYZ nearest = FindNearestGridPoint(viewDirection);
                        if (nearest == null)
                        {
                            return;
                        }

                        gridPoints.Remove(nearest);
                        resultPoints.Add(point + dialog.Offset * nearest.Normalize());
                    }
                }

                // isAborted becomes true once any instance is placed and decides the return value
                // below. Each name is built from the previous one stored back into pointData.
                void PlaceInstances()
                {
                    for (int i = 0; i < resultPoints.Count; i++)
                    {
                        isAborted = true;
                        bool increment = !isMirrored || i > 0;
                        (string name, bool changed) = RevitFamilyHelper.BuildUniqueName(pointData.StartingPointNumber, parameterNames, increment);
                        pointData.StartingPointNumber = name;
                        hasChanges |= changed;
                        RevitFamilyHelper.PlaceOrUpdatePoint(document, null, resultPoints[i], pointData.StartingPointNumber,
                            pointData.Layer, symbol, pointData.Description,
                            RevitFamilyHelper.ParameterNames.PointDescriptionName, "");
                    }
                }
            }

            // Across all picks, null means no instance was placed, so the caller neither advances
            // the number nor shows the naming message.
            if (isAborted)
            {
                return hasChanges;
            }

            return null;
        }

        /// <summary>
        /// Lets the user place instances with Revit's own prompt and then names every instance that
        /// was not in hostInstances. It returns null when no new instance is found or the prompt
        /// fails with anything but a cancel.
        /// </summary>
        private bool? PlaceOnHosts(UIDocument uiDoc, PointGenerationData pointData, PointPlacementResult dialog,
            FamilyInstance[] hostInstances, List<string> parameterNames, FamilySymbol symbol)
        {
            Document document = uiDoc.Document;
            try
            {
                PromptForFamilyInstancePlacementOptions options = new PromptForFamilyInstancePlacementOptions();
                // Single mode places on the work plane; every other mode places on a face.
                options.FaceBasedPlacementType = dialog.Mode != PointType.Single
                    ? FaceBasedPlacementType.PlaceOnFace
                    : FaceBasedPlacementType.PlaceOnWorkPlane;
                // Cancelling this prompt is the normal way to finish placing, so its exception is
                // swallowed and naming still runs.
                uiDoc.PromptForFamilyInstancePlacement(symbol, options);
            }
            catch (Autodesk.Revit.Exceptions.OperationCanceledException)
            {
            }
            catch (Exception ex)
            {
                Logger.ShowError(ex.Message, InternalName);
                return null;
            }

            FamilyInstance[] matchedInstances = Array.Empty<FamilyInstance>();
            bool hasChanges = false;
            // The progress dialog runs the lambda, which fills matchedInstances and hasChanges
            // through captured variables read after Run returns.
            new ProgressTrackerDialog()
                .WithTitle(Properties.Resources.EX_PlacePoint_ProgressTitle)
                .WithInfo(Properties.Resources.EX_PlacePoint_ProgressCollecting)
                .Run(progressDialog =>
                {
                    RevitFamilyHelper.CollectPointInstances(document, RevitFamilyHelper.CollectionScope.All,
                        out FamilyInstance[] instances, out _);
                    HashSet<ElementId> existingIds = CollectionHelper.ToHashSet(RevitExtensions.GetElementIds(hostInstances));
                    // New instances are identified by ElementId as those absent from the snapshot
                    // taken before the prompt.
                    matchedInstances = instances.Where(instance => !existingIds.Contains(instance.Id)).ToArray();
                    progressDialog.WithProgress(matchedInstances.Length);
                    progressDialog.WithInfo(Properties.Resources.EX_PlacePoint_ProgressUpdating);
                    RevitExtensions.RunInTransaction(document, Properties.Resources.EX_PlacePoint_UpdateTransaction, () =>
                    {
                        for (int i = 0; i < matchedInstances.Length; i++)
                        {
                            (string name, bool changed) = RevitFamilyHelper.BuildUniqueName(pointData.StartingPointNumber, parameterNames, i > 0);
                            pointData.StartingPointNumber = name;
                            hasChanges |= changed;
                            RevitFamilyHelper.PlaceOrUpdatePoint(document, matchedInstances[i], null, pointData.StartingPointNumber,
                                pointData.Layer, null, pointData.Description,
                                RevitFamilyHelper.ParameterNames.PointDescriptionName, "");
                            progressDialog.Increment();
                        }
                    });
                });

            // Finding no new instances, such as when the user placed nothing, yields null.
            if (!CollectionHelper.IsNullOrEmpty(matchedInstances))
            {
                return hasChanges;
            }

            return null;
        }
    }
}
