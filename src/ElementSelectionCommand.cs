/*
 * Lets the user pick one assembly and then re-pick its members in the active view, with the
 * current members preselected. Picked assemblies contribute their members, and FilterElements
 * adjusts the list by connectivity and the subclass's ShouldSelectElement test. Other assemblies
 * that lose members are trimmed or disassembled. All model changes happen inside one transaction,
 * and only after it commits is a spool-sheet task published for each changed assembly. The
 * assembly pick happens before the transaction opens, and view isolation happens inside it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;

using alleBex.Core.Revit.Settings;

namespace alleBex
{
    internal abstract partial class ElementSelectionCommand : RibbonCommandBase
    {
        /// <summary>
        /// Subclass test that decides which elements FilterElements treats as
        /// connectivity-dependent rather than kept as picked.
        /// </summary>
        protected abstract bool ShouldSelectElement(Element element);

        private static bool IsSelectableAssembly(Element element)
        {
            return element is AssemblyInstance;
        }

        protected override string ButtonText => Strings.AutoTagAssemblies_ButtonText;
        protected override string Tooltip => Strings.AutoTagAssemblies_Tooltip;

        /// <summary>
        /// Mutates and returns the list. For each element passing ShouldSelectElement, it is
        /// excluded when none of its connected elements are in the input, unless it is a
        /// FamilyInstance whose super-component is in the input. For each element failing the test,
        /// connected elements not yet in the input are appended when they pass the test and all
        /// their own connections are in the input. Example: pipe P is in the list and fitting G is
        /// not, G passes the test and G connects only to P, so G is added.
        /// </summary>
        private List<Element> FilterElements(List<Element> elements)
        {
            List<Element> result = new List<Element>();

            // Snapshot of the input ids, taken before anything is appended, so appended elements
            // never affect these lookups.
            HashSet<ElementId> selectedIds = CollectionHelper.ToHashSet(from s in elements
                                                                        select s.Id);

            HashSet<ElementId> excludedIds = new HashSet<ElementId>();

            List<Element>.Enumerator enumerator = elements.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    Element current = enumerator.Current;
                    if (ShouldSelectElement(current))
                    {
                        // An element that touches nothing in the selection is dropped, unless the
                        // nested-component check below keeps it.
                        if (CollectionHelper.None(RevitExtensions.GetConnectedElements(current, ConnectorPredicateHolder.ConnectorPredicate), (Element e) => selectedIds.Contains(e.Id)))
                        {
                            FamilyInstance familyInstance = current as FamilyInstance;
                            if (familyInstance != null)
                            {
                                Element superComponent = familyInstance.SuperComponent;
                                ElementId superComponentId;
                                if (superComponent == null)
                                {
                                    // Without a super-component, the cached ElementIdCache.Id is
                                    // looked up instead, so the lookup always has an id.
                                    superComponentId = ElementIdCache.Id;
                                }
                                else
                                {
                                    superComponentId = superComponent.Id;
                                }
                                if (selectedIds.Contains(superComponentId))
                                {
                                    // A nested component whose parent is selected is kept even
                                    // without connected neighbours.
                                    continue;
                                }
                            }
                            excludedIds.Add(current.Id);
                        }
                    }
                    else
                    {
                        result.AddRange(RevitExtensions.GetConnectedElements(current, ConnectorPredicateHolder.ConnectorPredicate).Where(delegate (Element child)
                        {
                            if (selectedIds.Contains(child.Id))
                            {
                                return false;
                            }
                            if (ShouldSelectElement(child))
                            {
                                // None over the negated test means every connection of the child
                                // is already in the selection.
                                return CollectionHelper.None(RevitExtensions.GetConnectedElements(child, ConnectorPredicateHolder.ConnectorPredicate), (Element e) => !selectedIds.Contains(e.Id));
                            }
                            return false;
                        }));
                    }
                }
            }
            finally
            {
                enumerator.Dispose();
            }
            // Appended elements were never in the input, so they cannot be in excludedIds and
            // always survive the final filter.
            elements.AddRange(result);
            return (from s in elements
                    where !excludedIds.Contains(s.Id)
                    select s).ToList<Element>();
        }

        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIDocument activeUIDocument = commandData.Application.ActiveUIDocument;
            Document document = activeUIDocument.Document;
            View activeView = document.ActiveView;
            // Restricts the first pick to assembly instances.
            PredicateSelectionFilter assemblyFilter = new PredicateSelectionFilter(new Predicate<Element>[] { IsSelectableAssembly });
            alleBex.Core.Revit.SelectionFilter.SelectionFilter configuredFilter;
            // Holding the modifier key limits member picking to assemblies only. Otherwise the
            // saved selection configuration for this document builds the filter.
            PredicateSelectionFilter memberFilter = ColumnEditorBinder.IsModifierKeyPressed(activeUIDocument)
                ? assemblyFilter
                : SelectionConfiguration.Load().ForDocument(document).CreateSelectionFilter(SelectionConfigurationFeatures.Default, out configuredFilter);
            // Captured before isolation so the temporary isolate shows what was visible when the
            // command started.
            ICollection<ElementId> visibleElementIds = new FilteredElementCollector(document, activeView.Id).WhereElementIsNotElementType().ToElementIds();
            // Returns false when the user aborts the assembly pick.
            if (!assemblyFilter.TrySelect(activeUIDocument, false, Strings.AutoTagAssemblies_SelectAssemblyPrompt, out IEnumerable<Element> selection, null, false, false))
            {
                return Result.Cancelled;
            }
            // Some assemblies have no spool name. Answering yes shows a warning and continues,
            // while answering no cancels before any change.
            if (selection.Cast<AssemblyInstance>().Any((AssemblyInstance assembly) => StringExtensions.IsNullOrEmpty(SpoolNameReader.GetName(assembly))))
            {
                if (Logger.AskQuestion(Strings.AutoTagAssemblies_NoSpoolNumberQuestion, StringHolder.Text))
                {
                    SpoolSheetManager.ShowSpoolWarning();
                }
                else
                {
                    return Result.Cancelled;
                }
            }

            // Only the first selected assembly is edited.
            AssemblyInstance targetAssembly = (AssemblyInstance)selection.First();
            List<Element> currentMembers = targetAssembly.GetMemberIds().Select(new Func<ElementId, Element>(document.GetElement)).ToList<Element>();

            using (Transaction transaction = new Transaction(document, InternalName))
            {
                transaction.Start();
                activeView.IsolateElementsTemporary(visibleElementIds);
                // Current members are passed as preselection so the user edits the existing set
                // rather than starting empty.
                List<Reference> preselectedReferences = (from q in currentMembers select new Reference(q)).ToList<Reference>();

                List<Element> pickedElements;
                try
                {
                    pickedElements = (from q in activeUIDocument.Selection.PickObjects(ObjectType.Element, memberFilter, Strings.AutoTagAssemblies_PickMembersPrompt, preselectedReferences)
                                      select q.ElementId).Select(new Func<ElementId, Element>(document.GetElement)).ToList<Element>();
                }
                catch (Autodesk.Revit.Exceptions.OperationCanceledException)
                {
                    activeView.DisableTemporaryViewMode(TemporaryViewMode.TemporaryHideIsolate);
                    return Result.Cancelled;
                }
                // Deselecting everything disassembles the target, and that change is committed.
                if (CollectionHelper.None(pickedElements))
                {
                    targetAssembly.Disassemble();
                    activeView.DisableTemporaryViewMode(TemporaryViewMode.TemporaryHideIsolate);
                    transaction.Commit();
                    return Result.Succeeded;
                }
                AssemblyInstance[] pickedAssemblies = pickedElements.OfType<AssemblyInstance>().ToArray<AssemblyInstance>();
                HashSet<ElementId> pickedAssemblyIds = CollectionHelper.ToHashSet(RevitExtensions.GetIds(pickedAssemblies));
                // Non-assembly picks are expanded through GetSubComponents and deduplicated by id.
                // Picked assemblies are removed here and re-added as their members below.
                pickedElements = QueryHelpers.DistinctBy(pickedElements.Where((Element e) => !pickedAssemblyIds.Contains(e.Id)).SelectMany((Element e) => RevitExtensions.GetSubComponents(e, true)), (Element e) => e.Id).ToList<Element>();
                foreach (AssemblyInstance pickedAssembly in pickedAssemblies)
                {
                    pickedElements.AddRange(pickedAssembly.GetMemberIds().Select(new Func<ElementId, Element>(document.GetElement)));
                    if (pickedAssembly.Id != targetAssembly.Id)
                    {
                        // Other picked assemblies are dissolved so their members can join the
                        // target. The target itself is kept.
                        pickedAssembly.Disassemble();
                    }
                }
                pickedElements = this.FilterElements(pickedElements);

                List<AssemblyInstance> changedAssemblies = new List<AssemblyInstance>();
                changedAssemblies.Add(targetAssembly);
                // Picked elements still belonging to another assembly are grouped by that assembly
                // so each one is adjusted once.
                foreach (IGrouping<ElementId, Element> group in pickedElements
                             .Where((Element e) => RevitExtensions.IsValid(e.AssemblyInstanceId))
                             .Where((Element e) => e.AssemblyInstanceId != targetAssembly.Id)
                             .GroupBy((Element e) => e.AssemblyInstanceId))
                {
                    AssemblyInstance otherAssembly = (AssemblyInstance)document.GetElement(group.Key);
                    HashSet<ElementId> movedIds = CollectionHelper.ToHashSet(group.Select((Element e) => e.Id));
                    // The other assembly keeps only members that pass the member filter and were
                    // not moved. It is then re-filtered by connectivity.
                    List<Element> remainingMembers = otherAssembly.GetMemberIds()
                        .Select(new Func<ElementId, Element>(document.GetElement))
                        .Where(new Func<Element, bool>(memberFilter.AllowElement))
                        .Where((Element e) => !movedIds.Contains(e.Id))
                        .ToList<Element>();
                    remainingMembers = this.FilterElements(remainingMembers);
                    if (remainingMembers.Any<Element>())
                    {
                        otherAssembly.SetMemberIds(RevitExtensions.GetIds(remainingMembers).ToList<ElementId>());
                        changedAssemblies.Add(otherAssembly);
                    }
                    else
                    {
                        // An assembly left with no members is disassembled, and it gets no
                        // spool-sheet task.
                        otherAssembly.Disassemble();
                    }
                }
                // Assigned after the other assemblies release the moved elements.
                targetAssembly.SetMemberIds(pickedElements.Select((Element e) => e.Id).ToList<ElementId>());
                activeView.DisableTemporaryViewMode(TemporaryViewMode.TemporaryHideIsolate);
                if (transaction.Commit() == TransactionStatus.Committed)
                {
                    // Tasks are published only on a successful commit, and assemblies that are no
                    // longer valid objects are skipped.
                    QueryHelpers.ForEach(changedAssemblies.Where((AssemblyInstance a) => a.IsValidObject), delegate (AssemblyInstance assembly)
                    {
                        EventSource2<SpoolSheetManager.SpoolSheetTask> taskQueue = SpoolSheetManager.CreateViewSheetEvent;
                        SpoolSheetManager.SpoolSheetTask task = new SpoolSheetManager.SpoolSheetTask();
                        task.DocumentKey = ResourceSource.ActiveDocument.GetDocumentKey();
                        task.SpoolAssemblyId = assembly.Id;
                        // The assembly type name is used as the spool number.
                        task.SpoolNumber = assembly.AssemblyTypeName;
                        task.MessageId = this.InternalName;
                        taskQueue.Publish(task);
                    });
                }
                return Result.Succeeded;
            }
        }
    }
}
