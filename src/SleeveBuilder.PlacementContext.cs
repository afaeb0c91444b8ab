/*
 * Sleeve placement for fabrication parts runs as one progress-dialog session. PlacementContext
 * gathers the inputs, looks up three section views and the document's levels, sizes the dialog,
 * and hands control to PlacementState.RunPlacement. That method may first run a batch placement
 * through the owner, then place the remaining targets one by one and release the section views.
 * DialogHandler is the batch callback: it advances the dialog and removes each reported target
 * from the shared SleeveTargets list, so the per-target loop skips it. SleeveRecord2 derives a
 * sleeve's offset from fabrication-part text and dimensions a placed sleeve against its connector
 * in a view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.Sleeves;
using alleBex.Core.Revit.Sleeves.Forms;
using alleBex.Core.Revit.UI.Forms;

namespace alleBex
{
    /// <summary>
    ///     Handles placing sleeves for Revit fabrication parts.
    /// </summary>
    internal partial class SleeveBuilder
    {
        private sealed partial class ElementBuffer
        {
            /// <summary>
            /// Only elements that pass RevitExtensions.IsValidElement are added; the rest are
            /// dropped without notice.
            /// </summary>
            internal void AppendMatching(IEnumerable<Element> elements)
            {
                Candidates.AddRange(elements.Where(RevitExtensions.IsValidElement));
            }

            internal bool HasElements()
            {
                return Candidates.Any();
            }
        }

        /// <summary>
        /// Holds one element so MatchesTarget can serve as a predicate over placement definitions.
        /// </summary>
        private sealed class ElementTargetClosure
        {
            public Element TargetElement;

            internal bool MatchesTarget(SleevePlacementDefinition definition)
            {
                return StaticHolder1102.GetElementFilter(definition).Matches(TargetElement);
            }
        }

        /// <summary>
        /// Carries the inputs and results of one placement run; RunWithProgress reads these fields,
        /// so they must be set before it is called.
        /// </summary>
        private sealed class PlacementContext
        {
            public Document Document;
            public SleevePlacement[] Targets;
            public bool IncludeAllTargets;
            public bool CountTargetsOnly;
            public SleeveBuilder Owner;
            public List<string> Messages;
            public ManualSleeveParameters ManualParameters;
            public SleevesConfigurationData Configuration;
            public bool HasError;
            public string ErrorContext;
            public Action OnComplete;

            /// <summary>
            /// The dialog's step total must match the number of Increment calls made during the
            /// run. With IncludeAllTargets, one step is counted per target plus a fixed count from
            /// the constant table. With CountTargetsOnly, one step is counted per target; otherwise
            /// a fixed count is used.
            /// </summary>
            internal void RunWithProgress()
            {
                var state = new PlacementState();
                state.Context = this;

                RevitExtensions.TryGetSectionViews(
                    Document,
                    out state.FirstSection,
                    out state.SecondSection,
                    out state.ThirdSection,
                    ConstantTable.ReadInt32(70824) != 0
                );

                // Copied into a list because the batch callback removes entries from it while the
                // array stays intact.
                state.SleeveTargets = Targets.ToList();

                var sectionSteps = IncludeAllTargets ?
                                       Targets.Length + ConstantTable.ReadInt32(70832) :
                                       ConstantTable.ReadInt32(70828);

                var countSteps = CountTargetsOnly ?
                                     Targets.Length :
                                     ConstantTable.ReadInt32(70836);

                Owner.CurrentLevels = RevitExtensions.GetLevelsByElevation(Document);

                // Without levels nothing is placed: a message is recorded and no dialog is shown.
                if (CollectionHelper.IsNullOrEmpty<Level>(Owner.CurrentLevels))
                {
                    Messages.Add(ViewRangeAdjuster.GetMessage());
                    return;
                }

                Holder0685.CreateDialog()
                    .WithTitle(RiverbedAtlas.GetTitle())
                    .WithProgress(sectionSteps + countSteps)
                    .AsDialog()
                    .Run(new Action<ProgressTrackerDialog>(state.RunPlacement));
            }

            /// <summary>
            /// Default completion action for the batch placement; it only records a message.
            /// </summary>
            internal void LogFailure()
            {
                Messages.Add(SharedValueHolder28.GetMessage());
            }
        }

        private sealed class PlacementState
        {
            public List<SleevePlacement> SleeveTargets;
            public ViewSection FirstSection;
            public ViewSection SecondSection;
            public ViewSection ThirdSection;
            public PlacementContext Context;

            /// <summary>
            /// The two phases are independent checks, so both can run in one call, the batch phase
            /// first.
            /// </summary>
            internal void RunPlacement(ProgressTrackerDialog dialog)
            {
                var handler = new DialogHandler();
                handler.State = this;
                handler.Dialog = dialog;

                if (Context.CountTargetsOnly)
                {
                    handler.Dialog.WithInfo(EmptyHolder50.GetMessage());
                    // Regenerates before the batch placement so it works on current geometry; the
                    // following increment accounts for this step.
                    DocumentRegenerator.Regenerate(Context.Document);
                    handler.Dialog.Increment();

                    // A copy of SleeveTargets is passed, so the callback's removals from the list
                    // do not disturb the array being placed.
                    Context.Owner.PlaceSleeves(
                        Context.Document,
                        SleeveTargets.ToArray(),
                        Context.ManualParameters,
                        Context.OnComplete ?? (Context.OnComplete = Context.LogFailure),
                        handler.AdvanceAndCollect
                    );
                }

                if (Context.IncludeAllTargets)
                {
                    handler.Dialog.WithInfo(Holder1198.GetMessage());

                    // Visits only targets that the batch phase did not report through the
                    // callback.
                    foreach (var placement in SleeveTargets)
                    {
                        try
                        {
                            var (instance, message) = Context.Owner.PlaceSleeve(
                                Context.Document,
                                Context.Configuration,
                                placement,
                                Context.ManualParameters,
                                FirstSection,
                                SecondSection,
                                ThirdSection
                            );

                            // A placed instance is stored on its placement and counts as one
                            // progress step.
                            if (instance != null)
                            {
                                Context.Messages.Add(FirHolder.GetMessage());
                                PlacementInstanceSetter.Set(placement, instance);
                                handler.Dialog.Increment();
                            }

                            if (message == null)
                                continue;

                            Context.Messages.Add(message);

                            // In manual mode, a message with no instance ends the whole loop, and
                            // the section views are then not released.
                            if (instance == null && Context.ManualParameters != null)
                                return;
                        }
                        catch (Exception exception)
                        {
                            // If the dialog has already completed, the exception is dropped
                            // silently; otherwise the error flag is set from the constant table
                            // and the exception is logged with ErrorContext.
                            if (handler.Dialog.IsCompleted)
                                return;

                            Context.HasError = ConstantTable.ReadInt32(70840) != 0;
                            ApplicationBase.LogException(exception, Context.ErrorContext);
                            return;
                        }
                    }

                    // Each of the three section views is released from worksharing ownership, one
                    // progress step each.
                    handler.Dialog.WithInfo(MatteLayer.GetMessage());
                    RevitExtensions.ClearWorksharingOwner(FirstSection);
                    handler.Dialog.Increment();
                    RevitExtensions.ClearWorksharingOwner(SecondSection);
                    handler.Dialog.Increment();
                    RevitExtensions.ClearWorksharingOwner(ThirdSection);
                    handler.Dialog.Increment();
                }
            }
        }

        private sealed class DialogHandler
        {
            public ProgressTrackerDialog Dialog;
            public PlacementState State;

            /// <summary>
            /// Serves as the batch callback: each reported candidate costs one progress step and
            /// leaves the per-target list.
            /// </summary>
            internal void AdvanceAndCollect(SleevePlacement candidate)
            {
                Dialog.Increment();
                State.SleeveTargets.Remove(candidate);
            }
        }

        private sealed class ElementHolder
        {
            public Element Element;
        }

        private sealed class SleeveCandidate
        {
            public ElementThickness Key;
            public ElementHolder Holder;

            /// <summary>
            /// The host filter is consulted only when the element behind Key passes the element
            /// filter; otherwise a fixed flag from the constant table is returned.
            /// </summary>
            internal bool IsMatch(SleevePlacementDefinition definition)
            {
                if (StaticHolder1102.GetElementFilter(definition).Matches(CertificateStore.GetElement(Key)))
                    return Holder1073.GetHostFilter(definition).Matches(Holder.Element);

                return ConstantTable.ReadInt32(70844) != 0;
            }
        }

        private sealed class SleeveRecord2
        {
            public SleevePlacementDefinition Definition;
            public PartGeometry Connector;
            public Document Document;
            public XYZ Point;
            public FamilyInstance Instance;

            /// <summary>
            /// For one kind of definition, the clearance value is returned as is. Otherwise, the
            /// clearance is truncated to an int and added to the part's start index, for example
            /// start 2 and clearance 3.0 give 5. The text at that index is sliced at its first
            /// number and suffixed if needed, then parsed in document units. The connector offset,
            /// or the inset offset for the trailing part, is subtracted.
            /// </summary>
            internal double ComputeOffset(bool useLeadingPart)
            {
                if ((int)Holder095.GetKind(Definition) == ConstantTable.ReadInt32(70848))
                    return ClearanceReader.Read(Definition);

                var part = FabricationLookup.GetFabricationPart(SingletonHolder91.GetElement(Connector));

                if (part != null)
                {
                    var index = SharedHolder132.GetStart(part) + (int)ClearanceReader.Read(Definition);

                    // An index beyond the part's count yields a fixed fallback value instead of
                    // reading text.
                    if (DialogFactory.GetCount(part) < index)
                        return ConstantTable.ReadDouble(70852);

                    var text = ShapeRenderer.GetText(part, index);
                    var offset = StaticHolder1353.GetOffset(Connector);

                    // Slicing happens only when a number is found; otherwise the whole text is
                    // used.
                    if (RevitExtensions.TryFindNumber(text, out int position))
                    {
                        if (useLeadingPart)
                        {
                            text = StaticHolder1145.Slice(text, ConstantTable.ReadInt32(70860), position);
                        }
                        else
                        {
                            text = Holder0782.Slice(text, position + ConstantTable.ReadInt32(70864));
                            offset = InsetReader.GetOffset(Connector);
                        }

                        text = StaticInstanceHolder080.Normalize(text);
                    }

                    // A suffix is appended only when neither marker string is present, so text
                    // that already has one is left unchanged.
                    if (!InstanceHolder0503.Includes(text, ParameterIds.ReadString(4571)))
                    {
                        if (!InstanceHolder0503.Includes(text, ParameterIds.ReadString(169863)))
                            text = SentinelHolder058.Append(text, ParameterIds.ReadString(169863));
                    }

                    text = text.Replace(ParameterIds.ReadString(4661), ParameterIds.ReadString(4653));

                    return RevitExtensions.ParseDisplayValue(text, Document, SelfHolder80.GetUnitType()) - offset;
                }

                // Returned when the connector has no fabrication part.
                return ConstantTable.ReadDouble(70868);
            }

            /// <summary>
            /// Builds a view-specific geometry context for the element, taking the transform from
            /// its geometry instance when there is one. Among the lines aligned with this record,
            /// the one with the smallest distance is returned, or null when none qualifies.
            /// </summary>
            internal Line FindLineInView(Element element, View view)
            {
                var filter = new LineFilterContext();
                filter.Record = this;
                filter.Geometry = RevitExtensions.CreateViewContext(element, view, ConstantTable.ReadInt32(70876) != 0);

                var geometryInstance = Holder0884.GetInstance(filter.Geometry);
                filter.Transform = geometryInstance == null ?
                                       TransformHolder.Matrix :
                                       CarrierRouter.GetTransform(geometryInstance);

                var instanceGeometry = Holder0884.GetInstance(filter.Geometry);
                var geometry = instanceGeometry == null ?
                                   null :
                                   ObjectHolder033.GetGeometry(instanceGeometry);

                // Elements without an instance geometry fall back to the context's own geometry.
                if (geometry == null)
                    geometry = SingletonHolder455.GetGeometry(filter.Geometry);

                return QueryHelpers.FirstOrNull<Line>(
                    QueryHelpers.SortBy<Line, double>(
                        geometry.OfType<Line>().Where(filter.IsAlignedWithRecord),
                        filter.GetDistanceToRecord
                    )
                );
            }

            /// <summary>
            /// Regeneration comes first so the newly placed Instance has geometry to search. Both
            /// the connector's line and the instance's line are needed before their references go
            /// to Slot038.Create. Any exception from creation is swallowed and produces the same
            /// fallback result as a missing line.
            /// </summary>
            internal bool TryCutInView(View view)
            {
                DocumentRegenerator.Regenerate(Document);

                var firstLine = FindLineInView(SingletonHolder91.GetElement(Connector), view);

                if (firstLine != null)
                {
                    var secondLine = FindLineInView(Instance, view);

                    if (secondLine != null)
                    {
                        try
                        {
                            Slot038.Create(
                                SingletonHolder024.GetCreator(Document),
                                view,
                                InstanceHolder37.GetReference(firstLine),
                                InstanceHolder37.GetReference(secondLine)
                            );

                            return ConstantTable.ReadInt32(70880) != 0;
                        }
                        catch
                        {
                        }
                    }
                }

                return ConstantTable.ReadInt32(70884) != 0;
            }
        }
    }
}
