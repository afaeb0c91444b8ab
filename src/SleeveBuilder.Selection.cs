/*
 * Handles the user-facing steps of Revit sleeve placement. It prompts for host and passage
 * elements through filtered picks, runs a placement inside a transaction and reports the messages
 * it gathers. It also turns a family instance toward a host normal and chooses a level for a
 * point. SelectSleeveElements and PickSleeveElements return picked elements without converting
 * them. WriteSleeveReport hands its inputs to a PlacementContext and groups the resulting messages
 * into one text, which is stored and then shown. Each method reads SleevesConfigurationData from
 * the document it is given.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using alleBex.Core.Revit;
using alleBex.Core.Revit.SelectionFilter;
using alleBex.Core.Revit.Settings;
using alleBex.Core.Revit.Sleeves;
using alleBex.Core.Revit.Sleeves.Forms;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace alleBex
{
    internal partial class SleeveBuilder
    {
        /// <summary>
        /// Select prompt and get sleevePlacement if not preview.
        /// </summary>
        /// <remarks>Just returns collection of selected elements, no conversion.</remarks>
        public Element[] SelectSleeveElements(Document doc, bool preview)
        {

            UIDocument uidoc = new UIDocument(doc);
            var customConfig = doc.GetConfiguration<SleevesConfigurationData>();

            IEnumerable<Element> selectedItems;
            // Repeats the pick until TryPickElements succeeds. A failed pick with null items ends
            // the method with null; any other failed pick shows a notice and prompts again.
            while(true)
            {
                SelectionFilter filter;
                // The filter is rebuilt on every pass, so predicates added below never stack up
                // across retries.
                var selection = ValueHolder111.Invoke(SingletonHolder0811.Get(), doc)
                    .GetSelectionFilter(SelectionConfigurationFeatures.Sleeves, out filter);
                selection.AddFilter(DelegateCache.Instance.IsSleeveCandidate);

                if(!preview)
                {
                    // Builds a chain of predicates starting from CanHostSleeve. Each link captures
                    // the previous predicate, so the last link wraps every earlier one. With
                    // definitions A then B, the final predicate is B's MatchesDefinition over A's
                    // over CanHostSleeve. With no definitions, only CanHostSleeve applies.
                    var hostFilter = new ElementPredicateHolder();
                    hostFilter.Predicate = DelegateCache.Instance.CanHostSleeve;
                    foreach(var definition in SharedHolder128.Invoke(customConfig))
                    {
                        var c = new ChainedFilterLink();
                        c.Definition = definition;
                        c.Predicate = hostFilter.Predicate;
                        hostFilter.Predicate = c.MatchesDefinition;
                    }
                    selection.AddFilter(hostFilter.Evaluate);
                }

                // The three boolean arguments come from ConstantTable entries compared with zero.
                if(SelectionFilterExtensions.TryPickElements(selection, uidoc, ConstantTable.ReadInt32(6128) != 0, "Select host and/or passage levels...", out selectedItems, null, ConstantTable.ReadInt32(6132) != 0, ConstantTable.ReadInt32(6136) != 0))
                {
                    break;
                }

                if(selectedItems == null)
                {
                    return null;
                }

                Logger.DisplayInformation(InstanceHolder0134.Get(), StringHolder.Text);
            }

            return selectedItems.ToArray();
        }

        /// <summary>
        /// Gets a collection of selected items used for the sleeve placement.
        /// </summary>
        public static Element[] PickSleeveElements(Document doc, bool preview, bool includeLinks)
        {
            // ElementBuffer holds the document, configuration and candidate list, so its methods
            // can serve as delegates in the selection pipeline below.
            var command = new ElementBuffer();
            command.Document = doc;
            command.UseSleeveDefinitions = includeLinks;
            command.Configuration = command.Document.GetConfiguration<SleevesConfigurationData>();

            UIDocument uidoc = new UIDocument(command.Document);
            command.Candidates = new List<Element>();

            if(preview)
            {
                while(true)
                {
                    try
                    {
                        var filter = new PredicateSelectionFilter(new Predicate<Element>[] { DelegateCache.Instance.IsFaceWallHost });
                        Holder0245.Invoke(filter, DelegateCache.Instance.IsFaceHitValid);
                        // The prompt text changes once earlier passes have gathered candidates.
                        var references = uidoc.Selection.PickObjects(ObjectType.Element, filter, command.HasElements() ? StaticHolder40.Get() : "Select host and level/passage...");
                        // Each picked reference is resolved through its link, mapped to the linked
                        // element, and kept only if it has a sleeve definition.
                        var selection = references.Select(command.ResolveLinkReference).Select(DelegateCache.Instance.ResolveLinkedElement).Where(command.HasSleeveDefinition).ToArray();

                        // A pick with matches appends them and stops. A pick with no matches still
                        // stops if earlier candidates exist; otherwise a notice is shown and the
                        // prompt repeats.
                        if(selection.Any())
                        {
                            command.AppendMatching(selection);
                            uidoc.Selection.ClearSelection();
                            break;
                        }

                        if(command.HasElements())
                        {
                            break;
                        }

                        Logger.DisplayInformation(StaticInstanceHolder075.Get(), StringHolder.Text);
                    }
                    catch(Autodesk.Revit.Exceptions.OperationCanceledException)
                    {
                        // Cancelling keeps what was already gathered. With nothing gathered, the
                        // method returns an empty array, not null as SelectSleeveElements does.
                        if(command.Candidates.Any()) break;

                        uidoc.Selection.ClearSelection();

                        return new Element[0];
                    }
                }

                return command.Candidates.ToArray();
            }

            // Outside preview no prompt appears; elements come from GetSleeveElements using the
            // document and configuration.
            return GetSleeveElements(command.Document, command.Configuration).ToArray();
        }

        /// <summary>
        /// Creates the sleeve placement.
        /// </summary>
        public void WriteSleeveReport(Document doc, SleevePlacement[] sleevePlacements, ManualSleeveParameters sleeveParameters, string sleeveType, bool preview, bool quiet)
        {
            PlacementContext command = new PlacementContext();
            command.Document = doc;
            command.Targets = sleevePlacements;
            // quiet maps to IncludeAllTargets and preview to CountTargetsOnly. sleeveType names
            // the transaction and also titles the final message.
            command.IncludeAllTargets = quiet;
            command.CountTargetsOnly = preview;
            command.Owner = this;
            command.ManualParameters = sleeveParameters;
            command.ErrorContext = sleeveType;
            command.Configuration = command.Document.GetConfiguration<SleevesConfigurationData>();
            command.Messages = new List<string>();
            // HasError starts from a ConstantTable flag and is checked again after the transaction
            // to choose how the message is shown.
            command.HasError = ConstantTable.ReadInt32(6152) != 0;
            // RunWithProgress runs inside a transaction named by ErrorContext and is the step that
            // can add to Messages.
            command.Document.RunInTransaction(command.ErrorContext, command.RunWithProgress);

            // Identical messages collapse to one line each with their count. Three copies of one
            // text and one of another give two lines, with counts 3 and 1, formatted by the string
            // from ParameterIds 35261.
            var groupedBySleeveMarker = command.Messages.GroupBy(s => s).ToArray();
            var stringBuilder = ObjectHolder082.Invoke(Holder0903.Get());
            if(groupedBySleeveMarker.Any())
            {
                for(int i = 0; i < groupedBySleeveMarker.Count(); i += 1)
                {
                    var g = groupedBySleeveMarker[i];
                    var text = string.Format(ParameterIds.ReadString(35261), g.Key, g.Count());
                    stringBuilder.Append(text);
                }
            }
            else
            {
                // With no messages, the text is a character read from ConstantTable followed by
                // Holder0985's text.
                stringBuilder.Append((char)ConstantTable.ReadInt32(6164)).Append(Holder0985.Get());
            }

            var message = stringBuilder.ToString();
            // The text is handed to Holder0335 before any dialog appears.
            Holder0335.Get().SetText(message);

            if(command.HasError)
            {
                // Errors use the always-on-top dialog so the result is not hidden behind other
                // windows.
                Logger.DisplayInformationAlwaysOnTop(message, command.ErrorContext);
                return;
            }
            Logger.DisplayInformation(message, command.ErrorContext);
        }

        /// <summary>
        /// Rotates the family instance towards the given direction.
        /// </summary>
        private static void RotateFamilyInstance(FamilyInstance familyInstance, XYZ hostNormal)
        {
            // The pivot is the instance's location point. For a curve location it is the curve
            // evaluated at a ConstantTable parameter, and otherwise XyzHolder.Origin.
            var location = familyInstance.Location;

            XYZ familyLocationPoint;

            var point = location as LocationPoint;
            if(point is null)
            {
                var curve = location as LocationCurve;
                if(curve is null)
                {
                    familyLocationPoint = XyzHolder.Origin;
                }
                else
                {
                    var locationCurve = curve.Curve;
                    if(locationCurve is null)
                    {
                        familyLocationPoint = XyzHolder.Origin;
                    }
                    else
                    {
                        familyLocationPoint = locationCurve.Evaluate(ConstantTable.ReadDouble(6172), ConstantTable.ReadInt32(6180) != 0);
                    }
                }
            }
            else
            {
                familyLocationPoint = point.Point;
            }

            var transform = familyInstance.GetTotalTransform();
            // AngleTo gives radians, which ConvertToMetric converts before the comparison.
            // Rotation happens only when the converted value lies strictly between the two
            // ConstantTable bounds.
            var angle = transform.BasisZ.AngleTo(hostNormal);
            var degrees = RevitExtensions.ConvertToMetric(angle);

            if(degrees > ConstantTable.ReadDouble(6184) && degrees < ConstantTable.ReadDouble(6192))
            {
                // The cross product of the current Z axis and the normal is perpendicular to both.
                // Rotating about it by the angle turns Z onto the normal under the right-hand
                // rule.
                var axis = transform.BasisZ.CrossProduct(hostNormal).Normalize();

                // The line runs from the pivot along the unit axis, so its direction sets the
                // sense of rotation; the angle stays in radians.
                ElementTransformUtils.RotateElement(familyInstance.Document, familyInstance.Id, Line.CreateBound(familyLocationPoint, familyLocationPoint + axis), angle);
            }
        }

        /// <summary>
        /// Gets the host and passage sleeve levels.
        /// </summary>
        private (Level, XYZ) GetSleeveLevelAndPoint(SleevesConfigurationData customConfig, XYZ point, IEnumerable<Element> elements)
        {
            var levels = Holder0082.Get(this);
            if(customConfig.UseSourceElementLevelForSleeve)
            {
                // When the setting is on, each element's level is gathered with nulls dropped. The
                // candidate list is replaced only when the helper yields a level keyed by Id.
                var additionalLevel = CollectionHelper.SingleDistinctOrDefault(CollectionHelper.WhereNotNull(elements.Select(DelegateCache.Instance.GetElementLevel)), l => l.Id);

                if(additionalLevel != null)
                {
                    levels = new Level[] { additionalLevel };
                }
            }
            // elements must be non-empty, because its first item supplies the document. The error
            // kind from FindNearestLevel is discarded.
            var (level, topLevelPosition, errorKind) = RevitExtensions.FindNearestLevel(elements.First().Document, point, levels);
            return (level, topLevelPosition);
        }
    }
}
