/*
 * Runs an interactive Revit command that repeatedly has the user pick a fixed reference and
 * elements to align, and optionally a line edge or reference plane to transform by, then moves the
 * elements inside one transaction per pass. All picking happens before the transaction starts, so
 * a cancelled pick ends the loop with no change to the model. The settings decide which steps run:
 * transforming the fixed section, aligning the other sections to it, and spacing. When
 * ContinuouslyAlign is set, the same settings object is reused on every pass, and the prompts get
 * an extra suffix.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using alleBex.Core.Revit.RunAlignment;
using alleBex.Core.Revit.Settings;
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    /// <summary>
    /// Derived commands change behaviour only by overriding CreatePreferences and
    /// CreateConfiguration; ExecuteCommand holds the whole pick-and-apply loop.
    /// </summary>
    internal abstract class AlignmentCommandBase : RibbonCommandBase
    {
        protected override bool UsesTransactionGroup => ConstantTable.GetInt(2500) != 0;



        protected override Result FailureResult => (Result)ConstantTable.GetInt(2504);



        /// <summary>
        /// Static, so every instance of every derived command shares it; ExecuteCommand reads it on
        /// each pass to choose the prompt suffix and to decide whether to reload preferences.
        /// </summary>
        internal static bool ContinuouslyAlign
        {
            get;
            set;
        }



        /// <summary>
        /// Gets the alignment and spacing settings.
        /// </summary>
        /// <returns></returns>
        protected virtual AlignmentAndSpacingPreferences CreatePreferences()
        {
            // A null result makes ExecuteCommand leave its loop before any picking, so the command
            // returns without touching the model.
            return SharedHolder402.Invoke(StaticHolder1293.Get());
        }



        /// <summary>
        /// Allows commands to inject data into alignment run
        /// </summary>
        /// <returns></returns>
        protected virtual RunAlignmentConfigurationDataBase CreateConfiguration()
        {
            // The null default is handed unchanged to ApplySpacing; it is created once per run and
            // reused on every pass.
            return null;
        }



        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            // Declared outside the loop, but reset to its default before each use as the
            // comparison tolerance.
            double? offset = null;

            UIDocument uidoc = commandData.Application.ActiveUIDocument;

            Document doc = uidoc.Document;
            View view = uidoc.ActiveView;

            RunAlignmentConfigurationDataBase config_data = CreateConfiguration();

            AlignmentAndSpacingPreferences settings = CreatePreferences();

            // One iteration is one full pick-and-apply round. The loop ends on null settings, a
            // cancelled pick, missing transform-state data, or a Revit invalid-operation error.
            while (true)
            {
                // Cleared on every pass so that picks from an earlier pass never carry into the
                // next one.
                Element fixed_reference = null;
                PlanLayout.Section alignmentData = null;
                List<PlanLayout.Section> alignableData = null;
                Line lineToTransformBy = null;

                if (settings == null)
                    break;

                // Read again on each pass because the settings object may be replaced at the end
                // of the loop.
                bool spacingEnabled = ViewFilterCopier.Invoke(settings);
                bool transformRequested = SocketGate.Invoke(settings);
                bool arrangeRequested = InstanceHolder0211.Invoke(settings);

                try
                {
                    alleBex.Core.Revit.SelectionFilter.SelectionFilter baseFilter;
                    // The configured selection filter is narrowed further by the alignability
                    // check added on the next line.
                    PredicateSelectionFilter filter = ValueHolder111.Invoke(SingletonHolder0811.Get(), doc).GetSelectionFilter((SelectionConfigurationFeatures)ConstantTable.GetInt(2508), out baseFilter);
                    filter.AddFilter(element => RevitExtensions.IsAlignable(element));

                    string promptSuffix = ContinuouslyAlign ? Holder03.Get() : "";

                    bool pickingFirst = ConstantTable.GetInt(2512) != 0;
                    // Repeats until TryCreateSections succeeds. On failure the fixed reference is
                    // cleared, so the user has to pick it again as well.
                    while (pickingFirst)
                    {
                        // A separate fixed pick happens only when arranging, or when transforming
                        // in mode zero; otherwise the first selected element acts as the fixed
                        // reference.
                        if (arrangeRequested || transformRequested && (int)ContextHolder041.Invoke(settings) == 0)
                        {
                            string prompt;
                            if (!transformRequested || (int)ContextHolder041.Invoke(settings) != 0)
                            {
                                prompt = IvyRegistry.Get();
                            }
                            else
                            {
                                prompt = InstanceHolder50.Get();
                            }

                            fixed_reference = doc.GetElement(uidoc.Selection.PickObject((ObjectType)ConstantTable.GetInt(2516), filter, prompt + promptSuffix).ElementId);
                        }

                        IEnumerable<Element> elements_selected;
                        // Re-prompts until at least one element is picked. elements_selected is a
                        // lazy query, so each Any or First call looks the elements up again.
                        do
                        {
                            IList<Reference> references = uidoc.Selection.PickObjects((ObjectType)ConstantTable.GetInt(2520), filter, EmailSender.Get() + promptSuffix);
                            elements_selected = references.Select(reference => doc.GetElement(reference.ElementId));

                            if (!elements_selected.Any())
                            {
                                Logger.ShowWarning(EmptySelectionText.Get(), StringHolder.Text);
                            }
                        }
                        while (!elements_selected.Any());

                        // For example, if the user picks A, B and C with no separate fixed pick, A
                        // becomes the fixed reference.
                        if (fixed_reference == null)
                        {
                            fixed_reference = elements_selected.First();
                        }

                        // On success, alignmentData holds the fixed section and alignableData
                        // holds the rest; on failure both are ignored and picking starts over.
                        if (PlanLayout.TryCreateSections(fixed_reference, elements_selected, spacingEnabled, out alignmentData, out alignableData))
                        {
                            pickingFirst = ConstantTable.GetInt(2524) != 0;
                        }
                        else
                        {
                            Logger.ShowWarning(CommandBus.Get(), StringHolder.Text);
                            fixed_reference = null;
                        }
                    }

                    pickingFirst = ConstantTable.GetInt(2528) != 0;
                    // Runs only when transforming in the line-based mode. It repeats until the
                    // user picks an edge that yields a usable line.
                    while (pickingFirst & transformRequested && (int)ContextHolder041.Invoke(settings) == ConstantTable.GetInt(2560))
                    {
                        Reference pick = uidoc.Selection.PickObject((ObjectType)ConstantTable.GetInt(2532), ObjectHolder110.Get() + promptSuffix);
                        Element element = doc.GetElement(pick);

                        // This element geometry is used to map the picked edge's line from element
                        // coordinates into world coordinates.
                        ElementGeometry followReferencePlane = RevitExtensions.GetElementGeometry(element, view, ConstantTable.GetInt(2536) != 0);

                        Edge edge = EdgeCaster.CastToEdge(element.GetGeometryObjectFromReference(pick));

                        lineToTransformBy = null;

                        // AsLine gives null for a non-linear edge; that leaves lineToTransformBy
                        // null, and the ill-defined flag then comes from the constant table.
                        Line transformByLine = LineCaster.AsLine(edge.AsCurve());
                        if (transformByLine != null)
                        {
                            // With geometry present, the line is rebuilt from a world-space point
                            // and direction; otherwise the edge's own line is used as is.
                            lineToTransformBy = followReferencePlane != null ? SingletonHolder843.Get(followReferencePlane.ToWorld(LinePointReader.Invoke(transformByLine)), followReferencePlane.ToWorldDirection(OakHolder.Invoke(transformByLine))) : transformByLine;
                        }

                        bool illDefined;
                        if (lineToTransformBy == null)
                        {
                            illDefined = ConstantTable.GetInt(2540) != 0;
                        }
                        else
                        {
                            // The line's measured length is compared with a minimum within the
                            // tolerance offset, and whether that comparison matches a table value
                            // decides if the line is rejected.
                            double length = InstanceHolder1324.Invoke(OakHolder.Get(lineToTransformBy));
                            double minimumLength = ConstantTable.GetDouble(2544);
                            NullableDoubleResetter.ResetToDefault(ref offset);
                            illDefined = (NumericExtensions.IsAlmostEqualTo(length, minimumLength, offset) ? 1 : 0) == ConstantTable.GetInt(2552);
                        }

                        if (illDefined)
                        {
                            // Leaving pickingFirst set keeps the loop running, so the user picks
                            // another edge.
                            Logger.ShowWarning("Line is ill defined.", StringHolder.Text);
                        }
                        else
                        {
                            pickingFirst = ConstantTable.GetInt(2556) != 0;
                        }
                    }

                    if (transformRequested)
                    {
                        if ((int)ContextHolder041.Invoke(settings) == ConstantTable.GetInt(2564))
                        {
                            // The plane is picked only while the stored id equals the converted
                            // none id. Once stored back into settings, later passes using the same
                            // settings object skip this pick.
                            if (InstanceHolder1032.Invoke(settings) == ElementIdConverter.Invoke(NoneElementIdProvider.Get()))
                            {
                                Selection selection = uidoc.Selection;

                                int reference_option = ConstantTable.GetInt(2568);

                                Predicate<Element>[] element_filters = ElementPredicateArrayFactory.CreateElementPredicateArray(ConstantTable.GetInt(2572));

                                // An exact type comparison, so elements whose runtime type only
                                // derives from ReferencePlane are rejected.
                                element_filters[ConstantTable.GetInt(2576)] = candidate => candidate.GetType() == typeof(ReferencePlane);

                                Reference fixed_plane = selection.PickObject((ObjectType)reference_option, new PredicateSelectionFilter(element_filters), InstanceHolder0112.Get() + promptSuffix);

                                SelfHolder43.Invoke(settings, ElementIdConverter.Invoke(fixed_plane.ElementId));
                            }
                        }
                    }
                }
                catch (Autodesk.Revit.Exceptions.OperationCanceledException)
                {
                    // Pressing Esc during any pick ends the whole command here, before a
                    // transaction exists.
                    break;
                }

                // Each pass commits its own transaction, named after InternalName.
                Transaction trans = new Transaction(doc, InternalName);
                try
                {
                    TransactionStatus transactionStatus3 = trans.Start();

                    try
                    {
                        #region Transformations

                        // The order matters: the fixed section is transformed first, the others
                        // are aligned to it, and then they are rebuilt because their elements have
                        // moved.
                        if (transformRequested)
                        {
                            if (lineToTransformBy != null)
                            {
                                // A picked line takes precedence over both elevation modes.
                                alignmentData = PlanLayout.TransformToLine(alignmentData, lineToTransformBy, doc, (int)RedwoodHolder.Invoke(settings) == ConstantTable.GetInt(2580), spacingEnabled);
                            }
                            else if ((int)ContextHolder041.Invoke(settings) == ConstantTable.GetInt(2584))
                            {
                                alignmentData = PlanLayout.TransformToElevation(alignmentData, OffsetReader.Invoke(settings), doc, (int)RedwoodHolder.Invoke(settings) == ConstantTable.GetInt(2588), spacingEnabled);
                            }
                            else if ((int)ContextHolder041.Invoke(settings) == ConstantTable.GetInt(2592))
                            {
                                ReferencePlane verticalReferenceLine = ReferencePlaneDirectCaster.CastToReferencePlane(doc.GetElement(InstanceHolder0119.Get(InstanceHolder1032.Invoke(settings)))); //get the vertical reference line

                                XYZ transformMeTo = InstanceHolder137.Invoke(alignmentData);
                                // Only the section's XY is kept; the height is fixed so the
                                // plane's elevation is sampled above that plan point.
                                transformMeTo = new XYZ(transformMeTo.X, transformMeTo.Y, ConstantTable.GetDouble(2596));

                                Level level = RevitExtensions.GetLevel(doc.GetElement(SectionElementIdReader.Invoke(alignmentData)));

                                // Used when the element has no level; otherwise it is replaced by
                                // the value read from the level.
                                double levelOffset = ConstantTable.GetDouble(2604);

                                if (level != null)
                                {
                                    levelOffset = SingletonHolder493.Invoke(level);
                                }

                                // For example, a plane elevation of 12.0 and a level value of 10.0
                                // give an offsetZ of 2.0, so the move is relative to the level.
                                double offsetZ = RevitExtensions.GetElevationOnPlane(SingletonHolder154.Invoke(verticalReferenceLine), transformMeTo) - levelOffset;

                                alignmentData = PlanLayout.TransformToElevation(alignmentData, offsetZ, doc, (int)RedwoodHolder.Invoke(settings) == ConstantTable.GetInt(2612), spacingEnabled);
                            }

                            PlanLayout.AlignSections(alignmentData, alignableData, RedwoodHolder.Invoke(settings), doc, spacingEnabled);

                            // Sections are rebuilt from the elements' current state so that
                            // spacing works from post-alignment positions, not stale ones.
                            List<PlanLayout.Section> refreshedData = new List<PlanLayout.Section>();

                            alignableData.ForEach(alignable =>
                            {
                                refreshedData.Add(PlanLayout.CreateSection(doc.GetElement(SectionElementIdReader.Invoke(alignable)), spacingEnabled));
                            });

                            alignableData = refreshedData;
                        }
                        #endregion

                        if (arrangeRequested)
                        {
                            try
                            {
                                PlanLayout.ApplySpacing(alignmentData, alignableData, doc, config_data, spacingEnabled);
                            }
                            catch (KeyNotFoundException)
                            {
                                // The break skips the commit; the finally block then disposes the
                                // unfinished transaction, which rolls back this pass's changes.
                                Logger.ShowError("It seems that there is missing persistent(transform states) information! Save your file, close Revit and retry", StringHolder.Text);
                                break;
                            }
                        }

                        var tstat = trans.Commit();
                    }
                    catch (Autodesk.Revit.Exceptions.InvalidOperationException exc)
                    {
                        // As with the missing-data case, the pass is abandoned without a commit,
                        // and the loop ends.
                        Logger.ShowError(exc.Message, StringHolder.Text);
                        break;
                    }
                }
                finally
                {
                    if (trans != null)
                        trans.Dispose();
                }

                // In continuous mode the same settings object carries into the next pass;
                // otherwise it is rebuilt, and a null result ends the loop at the top.
                if (!ContinuouslyAlign)
                {
                    settings = CreatePreferences();
                }
            }

            // The only return in this method, so the same table-derived result is reported however
            // the loop ended.
            return (Result)ConstantTable.GetInt(2616);
        }
    }
}
