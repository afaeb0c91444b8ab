/*
 * Builds the detail part of an assembly sheet. On construction it turns each enabled orientation,
 * and each element context of that orientation, into one AssemblyDetailViewCreator. PopulateSheet
 * then fills a sheet for the assembly instance found from the view id, in three stages in fixed
 * order: 3D views, schedules, then section views. Through the object returned by
 * InstanceHolder10510.Invoke(this) it calls the abstract hooks that AssemblySheetBuilder declares.
 * Those hooks record or register each view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal abstract partial class AssemblySheetBuilder
    {
        /// <summary>
        /// Nested builder that AssemblySheetBuilder.CollectSheetNames creates with the owning
        /// builder passed as owner.
        /// </summary>
        public class AssemblyDetailSheetBuilder : PlacementViewBase<
            AssemblySheetBuilder, AssemblyDetailSheetBuilder>
        {
            /// <summary>
            /// Detail view creators exposed through AssemblyDetails.
            /// </summary>
            private readonly List<AssemblyDetailViewCreator> assemblyDetails =
                new List<AssemblyDetailViewCreator>();

            public AssemblyDetailSheetBuilder(AssemblySheetBuilder owner) :
                base(owner, ParameterIds.GetString(22149))
            {
                // The query runs in order Where, then SelectMany, then Select, and is materialized
                // before anything is added. For example, two enabled orientations that yield three
                // contexts each produce six creators.
                QueryHelpers.ForEach<AssemblyDetailViewCreator>(CollectionHelper
                    .Materialize<AssemblyDetailViewCreator>(SingletonHolder1044.Invoke()
                        .Where(IsOrientationEnabled)
                        .SelectMany(GetOrientationPairs)
                        .Select(CreateDetailCreator)),
                        SharedValueHolder31.Invoke(this).Add);
            }

            internal List<AssemblyDetailViewCreator> AssemblyDetails
            {
                get { return assemblyDetails; }
            }

            /// <summary>
            /// The context is ignored, so every element gets a fresh Assembly3DViewFactory.
            /// </summary>
            protected override Func<ElementContext, ViewBuilderBase> GetOrtho3dFactory()
            {
                return context => new Assembly3DViewFactory();
            }

            protected override ScheduleBuilder CreateScheduleView(ElementContext element)
            {
                // The assembly-specific schedule creator is used only when the element's name
                // matches the looked-up string. Every other element gets the generic
                // ScheduleViewBuilder.
                if (NameMatcher.Invoke(HoverCard.Run(element), ParameterIds.GetString(22885)))
                {
                   return new AssemblyScheduleViewCreator(OwnerFlagHolder.Run(InstanceHolder10510.Invoke(this)));
                }

                return new ScheduleViewBuilder(OwnerFlagHolder.Run(InstanceHolder10510.Invoke(this)));
            }

            /// <summary>
            /// Needs a sheet whose document contains viewId and an element that casts to an
            /// AssemblyInstance. The member elements are read once and reused by every schedule
            /// below.
            /// </summary>
            public void PopulateSheet(ViewSheet sheet, ElementId viewId, string sheetName, IEnumerable<ElementId> elementIds)
            {
                var document = InstanceHolder216.Run(sheet);
                var assemblyInstance = AssemblyInstanceCaster2.CastToAssemblyInstance(DualHolder72.Run(document, viewId));
                var elements = RevitExtensions.GetMemberElements(assemblyInstance).ToArray();

                // A null id list becomes empty, so AddDetailViews always receives a sequence.
                elementIds = elementIds ?? Array.Empty<ElementId>();
                var viewName = sheetName;
                // The first 3D view takes the plain sheet name. After each view, the name changes
                // for the next one: a suffix is appended while appendSuffix is true, and the flag
                // is reread after each append. Once the flag is false, every later name goes
                // through PadRightDigits instead.
                var appendSuffix = ConstantTable.GetValue(70320) != 0;
                foreach (var cats in Holder0514.Invoke(this).Cast<Assembly3DViewFactory>())
                {
                    var view = cats.Create3DView(document, assemblyInstance, viewName, OwnerFlagHolder.Run(InstanceHolder10510.Invoke(this)));
                    // The scale result is computed before registration and is passed to
                    // CanPlaceViewport below.
                    var viewportIndex = cats.ComputeViewScale(view, DefaultUvHolder.DefaultUv);

                    if (SingletonHolder885.Run(cats))
                    {
                       InstanceHolder10510.Invoke(this).AddAssemblyView(view, cats, assemblyInstance);
                    }

                    // TryPlaceOnSheet is attempted only when CanPlaceViewport reports false for
                    // this view.
                    if (!InstanceHolder10510.Invoke(this).CanPlaceViewport(view, cats, viewportIndex))
                    {
                        var viewPlacedOnSheet = cats.TryPlaceOnSheet(sheet, view, StaticHolder0872.Run(InstanceHolder10510.Invoke(this)));
                    }

                    // UpdateAssemblyViews and AddDetailViews run for every 3D view, whether or not
                    // it was placed.
                    InstanceHolder10510.Invoke(this).UpdateAssemblyViews(view, cats, assemblyInstance);

                    InstanceHolder10510.Invoke(this).AddDetailViews(view, cats, assemblyInstance, ConstantTable.GetValue(70324) != 0, elementIds);

                    if (appendSuffix)
                    {
                        viewName = SentinelHolder058.Invoke(viewName, ParameterIds.GetString(138473));
                        appendSuffix = ConstantTable.GetValue(70328) != 0;
                    }
                    else
                    {
                        viewName = StringExtensions.PadRightDigits(viewName);
                    }
                }

                var schedules = ValueHolder135.Invoke(this);
                // Start index and step both come from the constant table, so not every schedule
                // entry need be visited.
                for (int index = ConstantTable.GetValue(70332); index < ColumnInfoCounter.GetLength(schedules); index += ConstantTable.GetValue(70336))
                {
                    var detail = schedules[index];
                    // Each schedule gets its own transaction, named from the schedule name set
                    // between two looked-up strings.
                    using (var tx = StaticHolder051.Invoke(document,
                        Holder104.Invoke(ParameterIds.GetString(237636), detail.ScheduleName, ParameterIds.GetString(237651))))
                    {
                        Holder0104.Run(tx);
                        var detailSchedule = detail.CreateSchedule(document, viewId, elements);
                        // When no schedule is created, continue skips naming, sheet placement and
                        // the closing call on tx for this entry. The using block still disposes
                        // tx.
                        if (detailSchedule == null)
                        {
                            continue;
                        }

                        EagerLantern.Run(detailSchedule, StaticHolder0472.Run(detail));

                        // A schedule is put on the sheet only when the detail's flag allows it. It
                        // is placed at the position the detail supplies.
                        if (Holder842.Run(detail))
                        {
                            ScheduleSheetInstance viewPlacedOnSheet = InstanceHolder866.Invoke(document, SharedHolder8.Run(sheet),
                                SharedHolder8.Run(detailSchedule), InstanceHolder0576.Run(detail));
                        }

                        var op = SingletonHolder66.Run(tx);
                    }
                }

                // Starts empty, so the hiding, registration and placement steps do nothing unless
                // the first transaction assigns it.
                var sections = Array.Empty<(AssemblyDetailViewCreator Detail, ViewSection View)>();

                // Sections are created in one transaction and have elements hidden in a second.
                // Registration and sheet placement run after both transactions.
                RevitExtensions.RunInTransaction(document, ParameterIds.GetString(237670),
                    () => {
                        sections = SharedValueHolder31.Invoke(this).Select(dt => (dt, dt.CreateSectionView(document, viewId))).ToArray();
                    });

                RevitExtensions.RunInTransaction(document, ParameterIds.GetString(237709),
                    () => {
                        QueryHelpers.ForEach(sections, tuple => HideElementsInView(tuple.View));
                    });

                // The two filters are independent, so one section can be passed to both
                // AddSectionView and AddAssemblyView.
                QueryHelpers.ForEach(sections.Where(tuple => YardHolder.Run(tuple.Detail)), tuple => InstanceHolder10510.Invoke(this).AddSectionView(tuple.View, tuple.Detail, assemblyInstance));
                QueryHelpers.ForEach(sections.Where(tuple => SingletonHolder885.Run(tuple.Detail)), tuple => InstanceHolder10510.Invoke(this).AddAssemblyView(tuple.View, tuple.Detail, assemblyInstance));

                // Placement is attempted for every section, whether or not it passed either filter
                // above.
                QueryHelpers.ForEach(sections, tuple =>
                {
                    var result = tuple.Detail.TryPlaceOnSheet(sheet, tuple.View, StaticHolder0872.Run(InstanceHolder10510.Invoke(this)));
                });
            }

            /// <summary>
            /// Passes the orientation entry by reference to a settings check and returns that
            /// check's answer.
            /// </summary>
            private bool IsOrientationEnabled(
                KeyValuePair<AssemblyDetailViewOrientation, string> orientation)
            {
                return
                    SharedHolder1262.Run(SettingsHolder.Invoke(this),
                        SentinelHolder98.Invoke(
                            ref orientation));
            }

            /// <summary>
            /// Yields one pair per value that ContextHolder098 returns for this orientation. Each
            /// pair combines two parts read from the entry with that value.
            /// </summary>
            private IEnumerable<OrientationPair<AssemblyDetailViewOrientation, string, ElementContext>>
                GetOrientationPairs(KeyValuePair<AssemblyDetailViewOrientation, string> orientation)
            {
                return ContextHolder098.Run(
                    SettingsHolder.Invoke(this),
                    SentinelHolder98.Invoke(ref orientation))
                    .Select(v => new OrientationPair<
                        AssemblyDetailViewOrientation, string, ElementContext>(
                        InstanceHolder262.Invoke(
                            ref orientation),
                        SentinelHolder98.Invoke(
                            ref orientation), v));
            }

            /// <summary>
            /// Wraps the creator in a CreateView factory. The factory ignores its context argument,
            /// and a flag from the constant table is passed along.
            /// </summary>
            private AssemblyDetailViewCreator CreateDetailCreator(
                OrientationPair<AssemblyDetailViewOrientation, string, ElementContext> detail)
            {
                return CreateView<AssemblyDetailViewCreator>(context =>
                        new AssemblyDetailViewCreator(
                            InstanceHolder264.Run(
                                detail),
                            OwnerFlagHolder.Run(InstanceHolder10510.Invoke(this))),
                    SharedHolder503.Run(
                        detail), ConstantTable.GetValue(70340) != 0);
            }
        }
    }
}
