/*
 * Builds the contents of a sheet from a set of elements. It first computes one world-space box
 * around the elements, seen through a shared 3D view. It then creates 3D views, assembly sections
 * and plans that use that box. Elements are hidden in the sections and plans in one transaction.
 * Schedules are created in a second transaction and placed on the sheet in a third. Finally the 3D
 * views, sections and plans are placed as viewports, each through the creator that made it.
 */
#region Namespaces
using Talnelia.Autodesk.Revit.PublicDefinitions;
using Autodesk.Revit.DB;
using System;
using System.Linq;
#endregion

namespace alleBex
{
    /// <summary>
    /// Supplies the 3D view factory and the schedule builder to the base class; PopulateSheet then
    /// works through the creators the base class holds.
    /// </summary>
    internal class SheetViewCreator : PlacementViewBase<SheetCreator, SheetViewCreator>
    {
        public SheetViewCreator(SheetCreator owner, string name = "View Name") : base(owner, name)
        {
        }

        /// <summary>
        /// Every 3D slot gets a new ThreeDViewCreator, and the context is ignored.
        /// </summary>
        protected override Func<ElementContext, ViewBuilderBase> GetOrtho3dFactory()
        {
            return context => new ThreeDViewCreator();
        }

        protected override ScheduleBuilder CreateScheduleView(ElementContext context)
        {
            return new ParameterFilteredSchedule();
        }

        internal void PopulateSheet(ViewSheet sheet, Element[] elements, string sheetName, bool shouldRefresh)
        {

            // This one view is passed to the envelope step, so every bounding box there is read
            // through the same view.
            var view3d = Generator.Document.GetOrCreate3DView(ViewFilterCache.ViewFilter);
            var envelope = Sheet_Envelope(elements, view3d);

            // Member ids of assemblies are joined with the ids of elements that have any 3D view;
            // Union and the hash set remove duplicates.
            var elementIds = CollectionHelper.ToHashSet((from a in elements.OfType<AssemblyInstance>()
                              from b in a.GetMemberIds()
                              select b).Union(elements.Where(x => x.Views_3D().Any()).ToElementIds()));

            // ToArray creates the views now, and each creator stays paired with its view so that
            // the same creator places that view at the end.
            var views3d = Ortho3d.Cast<ThreeDViewCreator>()
                .Select(x => (view: x.CreateView(Generator.Document, envelope, sheetName, elementIds, shouldRefresh), creator: x))
                .ToArray();

            TryGetViews<AssemblySectionCreator>(ParameterIds.ReadString(22193),
                context => new AssemblySectionCreator(sheetName, elementIds),
                ConstantTable.ReadInt32(3736) != 0, out AssemblySectionCreator[] sectionCreators);
            var sections = sectionCreators
                .Select(x => (creator: x, view: x.CreateSection(Generator.Document, envelope)))
                .ToArray();

            TryGetViews<PlanViewCreator>(ParameterIds.ReadString(22218),
                context => new PlanViewCreator(),
                ConstantTable.ReadInt32(3740) != 0, out PlanViewCreator[] planCreators);
            var plans = planCreators
                .Select(x => (creator: x, view: x.CreatePlan(Generator.Document, sheetName, elements, elementIds, envelope, shouldRefresh)))
                .ToArray();

            // Hiding runs only after all sections and plans exist, and is grouped in a single
            // transaction.
            Generator.Document.RunInTransaction(ParameterIds.ReadString(22237), () =>
            {
                sections.ForEach(x => HideElementsInView(x.view));

                plans.ForEach(x => HideElementsInView(x.view));
            });

            // Starts empty so placement has nothing to work on if the transaction body does not
            // assign it.
            var schedules = Array.Empty<(FilteredScheduleBuilder builder, ViewSchedule schedule)>();

            Generator.Document.RunInTransaction(ParameterIds.ReadString(22296), () =>
            {
                // ToArray inside the lambda makes the schedules inside this transaction; a lazy
                // Select would defer creation until after the transaction.
                schedules = ScheduleViews.OfType<FilteredScheduleBuilder>().Select(x =>
                {
                    // Takes the element at a fixed index, so elements must hold more entries than
                    // that index.
                    var schedule = x.CreateSchedule(Generator.Document, elements[ConstantTable.ReadInt32(70120)].Id, elements);
                    // A null schedule stays in the array but is filtered out before placement.
                    if (schedule != null)
                    {
                        schedule.TrySetParameterValue(ParameterIds.ReadString(21966), sheetName,
                            ConstantTable.ReadInt32(70124) != 0, ParameterScope.Instance);
                        // The name joins the sheet name, a separator string and the builder's
                        // label.
                        schedule.Name = sheetName + ParameterIds.ReadString(4653) + x.ViewLabel;
                    }
                    return (builder: x, schedule: schedule);
                }).ToArray();
            });

            // Placement uses a later transaction than creation, so every schedule already exists.
            Generator.Document.RunInTransaction(ParameterIds.ReadString(22315), () =>
            {
                schedules
                    .Where(x => x.builder.PlaceOnSheet)
                    .Where(x => x.schedule != null)
                    .ForEach(x => ScheduleSheetInstance.Create(Generator.Document, sheet.Id, x.schedule.Id, x.builder.Location));
            });

            // Viewports are placed in this order: 3D views, then sections, then plans, all with
            // the generator's viewport type.
            views3d.ForEach(x => x.creator.TryPlaceOnSheet(sheet, x.view, Generator.ViewportTypeId));

            sections.ForEach(x => x.creator.TryPlaceOnSheet(sheet, x.view, Generator.ViewportTypeId));

            plans.ForEach(x => x.creator.TryPlaceOnSheet(sheet, x.view, Generator.ViewportTypeId));
        }

        /// <summary>
        /// Top-level non-members are unioned: assemblies through their members, and other elements
        /// through their own boxes. A member without a box is skipped, and so is a non-assembly
        /// element without geometry. An element that has geometry but no box throws.
        /// </summary>
        private static BoundingBoxXYZ Sheet_Envelope(Element[] av, View3D view3d)
        {

            // Index 0 holds the running minimum and index 1 the maximum; both stay null until the
            // first box is seen.
            XYZ[] envelope = new XYZ[2];
            foreach (Element element in av.Where(x => x.Is_Not_AssemblyMember()))
            {

                AssemblyInstance assemblyInstance = element as AssemblyInstance;
                if (assemblyInstance is AssemblyInstance)
                {
                    foreach (Element element1 in assemblyInstance.GetMemberElements())
                    {
                        BoundingBoxXYZ boundingBoxXYZ = element1.get_BoundingBox(view3d);
                        if (boundingBoxXYZ == null)
                        {
                            continue;
                        }

                        // Each axis takes its own extreme: a current min of (0,5,2) and a box min
                        // of (1,3,4) give (0,3,2).
                        envelope[0]
                            = (envelope[0] == null ? boundingBoxXYZ.GetMinWorld() : new XYZ(Math.Min(envelope[0].X, boundingBoxXYZ.GetMinWorld().X),
                                Math.Min(envelope[0].Y, boundingBoxXYZ.GetMinWorld().Y), Math.Min(envelope[0].Z, boundingBoxXYZ.GetMinWorld().Z)));
                        envelope[1]
                            = (envelope[1] == null ? boundingBoxXYZ.GetMaxWorld() : new XYZ(Math.Max(envelope[1].X, boundingBoxXYZ.GetMaxWorld().X),
                                Math.Max(envelope[1].Y, boundingBoxXYZ.GetMaxWorld().Y), Math.Max(envelope[1].Z, boundingBoxXYZ.GetMaxWorld().Z)));
                    }
                } else {
                    if (!element.HasGeometry())
                    {
                        continue;
                    }

                    var boundingBoxXYZ1 = element.get_BoundingBox(view3d)
                        ?? throw EZ.GetBox(element.GetType().Name, element.Id, view3d.GetType().Name);
                    envelope[0]
                        = (envelope[0] == null ? boundingBoxXYZ1.GetMinWorld() : new XYZ(Math.Min(envelope[0].X, boundingBoxXYZ1.GetMinWorld().X),
                            Math.Min(envelope[0].Y, boundingBoxXYZ1.GetMinWorld().Y), Math.Min(envelope[0].Z, boundingBoxXYZ1.GetMinWorld().Z)));
                    envelope[1]
                        = (envelope[1] == null ? boundingBoxXYZ1.GetMaxWorld() : new XYZ(Math.Max(envelope[1].X, boundingBoxXYZ1.GetMaxWorld().X),
                            Math.Max(envelope[1].Y, boundingBoxXYZ1.GetMaxWorld().Y), Math.Max(envelope[1].Z, boundingBoxXYZ1.GetMaxWorld().Z)));
                }
            }

            // If no element added a box, Min and Max are both set to null.
            var boundingBoxXYZ2 = new BoundingBoxXYZ();

            boundingBoxXYZ2.Min = envelope[0];
            boundingBoxXYZ2.Max = envelope[1];
            return boundingBoxXYZ2;
        }
    }
}
