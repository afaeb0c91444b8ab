/*
 * Gathers small helper objects for Revit code: projecting points onto lines and planes, building
 * parameter bindings from category sets and storing them in a binding map, looking up parameters
 * on elements, and collecting the parameter ids available to a category. The binding helpers chain
 * together: a BindingInserter reaches the registry through its DefinitionBinder and that binder's
 * CategoryFilter, so all three must be wired before a binding is written.
 * CategoryParameterCollector hands out its ids in up to three groups through BatchIterator. Its
 * MoveNext steps through type, instance and category-wide sources, depending on the parameter
 * scope and on whether a matching element was found.
 */
namespace alleBex
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using Autodesk.Revit.DB;

    internal static partial class RevitExtensions
    {
        private sealed partial class LineProjection
        {
            /// <summary>
            /// Returns the input point together with the nearest point that Line.Project finds and
            /// its distance, so callers keep each source point paired with its result.
            /// </summary>
            internal (XYZ Point, XYZ Projected, double Distance) ProjectPoint(XYZ point)
            {
                IntersectionResult result = Line.Project(point);
                return (point, result.XYZPoint, result.Distance);
            }
        }

        private sealed class PlaneLineProjector
        {
            public Plane Plane;
            public Line Line;

            /// <summary>
            /// Only the UV coordinates on the plane are kept; the distance from the plane that
            /// Plane.Project also reports is discarded.
            /// </summary>
            internal UV ToUV(XYZ point)
            {
                Plane.Project(point, out UV projectedPoint, out double _);
                return projectedPoint;
            }

            internal double DistanceToLine(XYZ point)
            {
                IntersectionResult result = Line.Project(point);
                return result.Distance;
            }
        }

        private sealed class GroupFilter<T> where T : ElementBinding
        {
            public Dictionary<string, IEnumerable<BuiltInCategory>> categoriesByGroup;
            public Func<DefinitionGroup, bool> groupPredicate;

            /// <summary>
            /// A group matches when its name is a key in categoriesByGroup; the category lists
            /// stored as values play no part here.
            /// </summary>
            internal bool IsMatch(DefinitionGroup group)
            {
                return categoriesByGroup.ContainsKey(group.Name);
            }
        }

        private sealed class BindingRegistry<T> where T : ElementBinding
        {
            public Autodesk.Revit.ApplicationServices.Application application;
            /// <summary>
            /// Takes the category set to bind and returns the binding. BindDefinition and
            /// InsertBinding create bindings only through this delegate, so it decides whether they
            /// are instance or type bindings, for example by pointing at CreateInstanceBinding or
            /// CreateTypeBinding.
            /// </summary>
            public Func<CategorySet, ElementBinding> bindingFactory;
            public BindingMap bindingMap;
            public List<Action> pendingActions;

            internal ElementBinding CreateInstanceBinding(CategorySet categorySet)
            {
                return application.Create.NewInstanceBinding(categorySet);
            }

            internal ElementBinding CreateTypeBinding(CategorySet categorySet)
            {
                return application.Create.NewTypeBinding(categorySet);
            }

            /// <summary>
            /// Runs the queued actions in list order; if one throws, List.ForEach stops and the
            /// later ones do not run.
            /// </summary>
            internal void ApplyPendingActions()
            {
                pendingActions.ForEach(action => action());
            }
        }

        private sealed class CategoryFilter<T> where T : ElementBinding
        {
            public IEnumerable<BuiltInCategory> categories;
            public CategorySet categorySet;
            public BindingRegistry<T> registry;

            /// <summary>
            /// A null category list means no restriction, so every category is included; otherwise
            /// the category's built-in category must appear in the list.
            /// </summary>
            internal bool IsCategoryIncluded(Category category)
            {
                IEnumerable<BuiltInCategory> included = categories;
                if (included == null)
                {
                    return true;
                }
                return included.Contains(GetBuiltInCategory(category));
            }

            internal void AddCategory(Category category)
            {
                categorySet.Insert(category);
            }
        }

        private sealed class DefinitionBinder<T> where T : ElementBinding
        {
            public Definition definition;
            public HashSet<ElementId> boundIds;
            public CategoryFilter<T> inserter;

            /// <summary>
            /// The filter's category set must already be filled, since the factory builds the
            /// binding from it at this moment.
            /// </summary>
            internal void BindDefinition()
            {
                ElementBinding binding = inserter.registry.bindingFactory(inserter.categorySet);
                inserter.registry.bindingMap.Insert(definition, binding);
            }

            /// <summary>
            /// Returns true when the category's id is not in boundIds and false when it is.
            /// </summary>
            internal bool IsBoundTo(Category category)
            {
                return !boundIds.Contains(category.Id);
            }
        }

        private sealed class BindingInserter<T> where T : ElementBinding
        {
            public CategorySet categorySet;
            public DefinitionBinder<T> binder;

            internal void AddCategory(Category category)
            {
                categorySet.Insert(category);
            }

            /// <summary>
            /// Uses ReInsert rather than Insert, so the definition's entry in the map is replaced
            /// by a binding over this inserter's own category set.
            /// </summary>
            internal void InsertBinding()
            {
                ElementBinding binding = binder.inserter.registry.bindingFactory(categorySet);
                binder.inserter.registry.bindingMap.ReInsert(binder.definition, binding);
            }
        }

        private sealed class BuiltInParameterLookup
        {
            public BuiltInParameter parameter;

            /// <summary>
            /// A null element yields a null parameter instead of an exception; the definition-based
            /// lookup below does the same.
            /// </summary>
            internal Parameter GetParameter(Element element)
            {
                if (element == null) { return null; }

                return element.get_Parameter(parameter);
            }
        }

        private sealed class DefinitionParameterLookup
        {
            public InternalDefinition definition;

            internal Parameter GetParameter(Element element)
            {
                if (element == null) { return null; }

                return element.get_Parameter(definition);
            }
        }

        private sealed class SharedParameterGuidMatcher
        {
            public Guid guid;

            internal bool HasGuid(SharedParameterElement element)
            {
                return element.GuidValue == guid;
            }
        }

        private sealed partial class CategoryParameterCollector
        {
            public Document document;
            public Category category;
            public bool skipFilter;
            /// <summary>
            /// Flags that decide which parameter sources are collected and which ids ShouldInclude
            /// lets through.
            /// </summary>
            public Asti.Autodesk.Revit.PublicDefinitions.ParameterScope scope;

            /// <summary>
            /// Runs the caller's filter over a new collector for the whole document, narrows it to
            /// this category and takes the first element. When that element exists and is still
            /// valid, found is set to true and the ids of all its parameters are returned lazily;
            /// otherwise found is left unchanged and the result is empty.
            /// </summary>
            internal IEnumerable<ElementId> CollectIds(Func<FilteredElementCollector, FilteredElementCollector> filter, ref bool found)
            {
                Element bindingElement = filter(new FilteredElementCollector(document))
                    .OfCategoryId(category.Id)
                    .FirstElement();

                if (bindingElement != null && bindingElement.IsValidObject)
                {
                    found = true;
                    IEnumerable<Parameter> parms = Enumerable.Cast<Parameter>(bindingElement.Parameters);
                    return parms.Select(parm => parm.Id);
                }
                return Enumerable.Empty<ElementId>();
            }

            /// <summary>
            /// Yields at most three id groups, in the order MoveNext sets out.
            /// </summary>
            internal IEnumerable<IEnumerable<ElementId>> EnumerateIdGroups()
            {
                return new BatchIterator(-2) { owner = this };
            }

            /// <summary>
            /// Built-in parameters pass only when the scope has Type, and other parameters only
            /// when it has Instance. With scope Type alone, a non-built-in id returns false; with
            /// Type and Instance, every id returns true.
            /// </summary>
            internal bool ShouldInclude(ElementId id)
            {
                BuiltInParameter builtInParameter;
                if (!scope.HasFlag(Asti.Autodesk.Revit.PublicDefinitions.ParameterScope.Type) || !IsBuiltInParameter(id, out builtInParameter))
                {
                    if (scope.HasFlag(Asti.Autodesk.Revit.PublicDefinitions.ParameterScope.Instance))
                    {
                        return !IsBuiltInParameter(id, out builtInParameter);
                    }
                    return false;
                }
                return true;
            }

            private sealed partial class BatchIterator : IEnumerable<IEnumerable<ElementId>>, IEnumerable, IEnumerator<IEnumerable<ElementId>>, IDisposable, IEnumerator
            {
                /// <summary>
                /// Position in the sequence: 0 starts it, 1 and 2 follow the type and instance
                /// groups, 3 follows the category-wide group, and -1 is held while a step runs and
                /// after the end.
                /// </summary>
                private int state;
                private IEnumerable<ElementId> current;
                private int initialThreadId;
                public CategoryParameterCollector owner;
                /// <summary>
                /// Set by CollectIds once a type or instance element of the category is found;
                /// while it stays false, the category-wide group is produced as a fallback.
                /// </summary>
                private bool hasSharedResult;

                /// <summary>
                /// Stores the starting state and the managed id of the creating thread.
                /// </summary>
                [DebuggerHidden]
                public BatchIterator(int state)
                {
                    this.state = state;
                    initialThreadId = Environment.CurrentManagedThreadId;
                }

                [DebuggerHidden]
                void IDisposable.Dispose()
                {
                }

                bool IEnumerator.MoveNext()
                {
                    CategoryParameterCollector collector = owner;

                    // Produces the parameters that ParameterFilterUtilities reports as filterable
                    // for the category, then moves to state 3, the last step.
                    bool YieldCategoryParameters()
                    {
                        current = ParameterFilterUtilities.GetFilterableParametersInCommon(
                            collector.document,
                            CollectionHelper.eca85452524b7502379983b816e15116640<ElementId>(collector.category.Id).ToList());
                        state = 3;
                        return true;
                    }

                    // With Instance in the scope, collects ids from the first non-type element.
                    // Without it, goes straight to the fallback, which runs only if the type step
                    // found nothing.
                    bool YieldInstanceParameters()
                    {
                        if (collector.scope.HasFlag(Asti.Autodesk.Revit.PublicDefinitions.ParameterScope.Instance))
                        {
                            current = collector.CollectIds(fec => fec.WhereElementIsNotElementType(), ref hasSharedResult);
                            state = 2;
                            return true;
                        }
                        return !hasSharedResult && YieldCategoryParameters();
                    }

                    switch (state)
                    {
                        // With skipFilter the element lookups are bypassed and only the
                        // category-wide group is produced. Otherwise hasSharedResult is cleared,
                        // and with Type in the scope the ids come from the first element type of
                        // the category. For example, scope Type and Instance with no elements
                        // yields two empty groups and then the category-wide group.
                        case 0:
                            state = -1;
                            if (collector.skipFilter)
                            {
                                return YieldCategoryParameters();
                            }
                            hasSharedResult = false;
                            if (collector.scope.HasFlag(Asti.Autodesk.Revit.PublicDefinitions.ParameterScope.Type))
                            {
                                current = collector.CollectIds(fec => fec.OfClass(typeof(ElementType)), ref hasSharedResult);
                                state = 1;
                                return true;
                            }
                            return YieldInstanceParameters();
                        case 1:
                            state = -1;
                            return YieldInstanceParameters();
                        // Reached after the instance group; the fallback runs only when neither
                        // lookup found an element.
                        case 2:
                            state = -1;
                            return !hasSharedResult && YieldCategoryParameters();
                        case 3:
                            state = -1;
                            return false;
                        // Any other state, including -1 after the end, reports no further group.
                        default:
                            return false;
                    }
                }

                IEnumerable<ElementId> IEnumerator<IEnumerable<ElementId>>.Current
                {
                    [DebuggerHidden]
                    get
                    {
                        return current;
                    }
                }

                /// <summary>
                /// Restarting is not supported, so a new iterator is needed to enumerate again.
                /// </summary>
                [DebuggerHidden]
                void IEnumerator.Reset()
                {
                    throw new NotSupportedException();
                }

                object IEnumerator.Current
                {
                    [DebuggerHidden]
                    get
                    {
                        return current;
                    }
                }
            }
        }
    }
}
