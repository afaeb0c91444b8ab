/*
 * Creates the views for one location and lays them out on a sheet: schedules, 3D views, plans and
 * sections. Each view is built by its own builder object and then passed through
 * Generator.ResolveViewName. The steps run in a fixed order: create every view, hide elements in
 * them, place viewports, apply view-template visibility, scale, then reposition. Most steps run in
 * their own RunInTransaction call, each named by a ParameterIds string. The viewport placement
 * calls are the exception and run outside those calls. The two overrides at the end supply the
 * builder types that the schedule and 3D loops cast to.
 */
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    // Places the schedules, 3D views, plans and sections of an assembly on a sheet
    internal class SheetViewPlacer : PlacementViewBase<SheetCreator2, SheetViewPlacer>
    {
        /// <summary>
        /// Passes the creator and a ParameterIds string straight to the base class; this class
        /// keeps no state of its own.
        /// </summary>
        internal SheetViewPlacer(SheetCreator2 creator)
            : base(creator, ParameterIds.GetString(22149))
        {
        }

        /// <summary>
        /// location is used for naming, for schedule creation and for isolating its instance in
        /// sections. boundingBox feeds plans and sections, while levelId and element go only to
        /// plans.
        /// </summary>
        public void PlaceViewsOnSheet(
            ViewSheet sheet,
            LbsLocation location,
            BoundingBoxXYZ boundingBox,
            ElementId levelId,
            Element element)
        {
            // The X and Y of center are the settings' crop-region width and height, each divided
            // by a ConstantTable value, and Z comes from the table directly. Only CreatePlan uses
            // this point.
            XYZ center = new XYZ(
                Generator.Settings.ViewportCropRegionWidth / ConstantTable.GetDouble(31772),
                Generator.Settings.ViewportCropRegionHeight / ConstantTable.GetDouble(31780),
                ConstantTable.GetDouble(31788));

            // Fills planBuilders and sectionBuilders before any transaction starts, so later steps
            // only iterate them. The flag passed in is read from ConstantTable.
            TryGetViews<PlanViewBuilder>(ParameterIds.GetString(22218), context => new PlanViewBuilder(), ConstantTable.GetInt(31796) != 0, out PlanViewBuilder[] planBuilders);
            TryGetViews<SectionViewCreator>(ParameterIds.GetString(22193), context => new SectionViewCreator(), ConstantTable.GetInt(31800) != 0, out SectionViewCreator[] sectionBuilders);

            // The capacity is only a hint: a schedule is added only when CreateSchedule returns
            // non-null, so the list can end up shorter than ScheduleViews.
            List<(ViewSchedule Schedule, ViewBuilderBase Builder)> schedules = new List<(ViewSchedule Schedule, ViewBuilderBase Builder)>(ScheduleViews.Length);

            // Schedules
            RevitExtensions.RunInTransaction(Generator.Document, ParameterIds.GetString(138119), () =>
            {
                // Cast throws if an entry is not an AreaViewSetup; CreateScheduleView below is
                // what produces entries of that type.
                foreach (AreaViewSetup setup in ScheduleViews.Cast<AreaViewSetup>())
                {
                    ViewSchedule schedule = setup.CreateSchedule(Generator.Document, location.Instance.Id, Array.Empty<Element>());
                    // A null schedule is skipped entirely, so it is neither named nor placed.
                    if (schedule != null)
                    {
                        // The returned view replaces the local one, and that returned object is
                        // the one stored and placed. The name is the setup title, a separator
                        // string, then the schedule template.
                        schedule = Generator.ResolveViewName(
                            schedule,
                            location,
                            string.Concat(setup.Title, ParameterIds.GetString(4661), Generator.Settings.ScheduleNameTemplate),
                            Generator.Settings.ScheduleNameConflictStrategy);
                        schedules.Add((schedule, (ViewBuilderBase)setup));
                    }
                }

                // Schedules whose builder has PlaceOnSheet false stay in the document but get no
                // sheet instance. Each placed schedule uses its builder's Location.
                foreach ((ViewSchedule schedule, ViewBuilderBase builder) in schedules.Where(item => item.Builder.PlaceOnSheet))
                {
                    ScheduleSheetInstance.Create(Generator.Document, sheet.Id, schedule.Id, builder.Location);
                }
            });

            // 3D views
            (View3D View, ThreeDViewBuilder Builder)[] views3D = Array.Empty<(View3D View, ThreeDViewBuilder Builder)>();
            // views3D starts as an empty array, so the later ForEach calls always have an array to
            // iterate.
            RevitExtensions.RunInTransaction(Generator.Document, ParameterIds.GetString(138156), () =>
            {
                // The 3D name is the view template string followed directly by the title, with no
                // separator, unlike the names given to plans and sections.
                views3D = Ortho3d.Cast<ThreeDViewBuilder>()
                    .Select(builder => (
                        Generator.ResolveViewName(
                            builder.CreateThreeDView(Generator.Document, location, Generator.Settings.ViewTypeOrientation),
                            location,
                            string.Concat(Generator.Settings.ViewNameTemplate, builder.Title),
                            Generator.Settings.ViewNameConflictStrategy),
                        builder))
                    .ToArray();
            });

            // Plan views
            (ViewPlan View, PlanViewBuilder Builder)[] plans = Array.Empty<(ViewPlan View, PlanViewBuilder Builder)>();
            RevitExtensions.RunInTransaction(Generator.Document, ParameterIds.GetString(138185), () =>
            {
                // Each plan is created and named by CreatePlan, keeping its builder alongside for
                // the placement, scaling and repositioning steps.
                plans = planBuilders.Select(builder => (CreatePlan(builder), builder)).ToArray();
            });

            // Sections
            (ViewSection View, SectionViewCreator Builder)[] sections = Array.Empty<(ViewSection View, SectionViewCreator Builder)>();
            RevitExtensions.RunInTransaction(Generator.Document, ParameterIds.GetString(138224), () =>
            {
                sections = sectionBuilders.Select(builder => (CreateSectionView(builder), builder)).ToArray();
            });

            // Hiding runs only after all three view kinds exist, in one transaction covering
            // plans, 3D views and sections.
            RevitExtensions.RunInTransaction(Generator.Document, ParameterIds.GetString(138259), () =>
            {
                plans.ForEach(item => HideElementsInView(item.View));
                views3D.ForEach(item => HideElementsInView(item.View));
                sections.ForEach(item => HideElementsInView(item.View));
            });

            // A missing viewport type is passed on as InvalidElementId rather than null.
            ElementType planViewportType = Generator.Settings.FindPlanViewType(Generator.Document);
            ElementId planViewportTypeId = planViewportType == null ? ElementId.InvalidElementId : planViewportType.Id;
            // These placement calls are not wrapped in RunInTransaction, unlike the steps before
            // and after them.
            plans.ForEach(item => item.Builder.TryPlaceOnSheet(sheet, item.View, planViewportTypeId));

            ElementType view3DViewportType = Generator.Settings.FindView3DType(Generator.Document);
            ElementId view3DViewportTypeId = view3DViewportType == null ? ElementId.InvalidElementId : view3DViewportType.Id;
            views3D.ForEach(item => item.Builder.TryPlaceOnSheet(sheet, item.View, view3DViewportTypeId));

            ElementType sectionViewportType = Generator.Settings.FindSectionViewType(Generator.Document);
            ElementId sectionViewportTypeId = sectionViewportType == null ? ElementId.InvalidElementId : sectionViewportType.Id;
            sections.ForEach(item => item.Builder.TryPlaceOnSheet(sheet, item.View, sectionViewportTypeId));

            RevitExtensions.RunInTransaction(Generator.Document, ParameterIds.GetString(138292), () =>
            {
                // Only builders whose ViewTemplateId is valid get a visibility change; the same
                // settings value applies to plans, 3D views and sections.
                plans.Where(item => RevitExtensions.IsValid(item.Builder.ViewTemplateId))
                    .ForEach(item => RevitExtensions.SetElementVisibility(item.View, item.Builder.ViewTemplateId, Generator.Settings.ViewViewTemplateAssign));
                views3D.Where(item => RevitExtensions.IsValid(item.Builder.ViewTemplateId))
                    .ForEach(item => RevitExtensions.SetElementVisibility(item.View, item.Builder.ViewTemplateId, Generator.Settings.ViewViewTemplateAssign));
                sections.Where(item => RevitExtensions.IsValid(item.Builder.ViewTemplateId))
                    .ForEach(item => RevitExtensions.SetElementVisibility(item.View, item.Builder.ViewTemplateId, Generator.Settings.ViewViewTemplateAssign));
            });

            // Sections have no scale-to-fit option here; only 3D views and plans are scaled, each
            // under its own setting.
            RevitExtensions.RunInTransaction(Generator.Document, ParameterIds.GetString(138345), () =>
            {
                // Each view kind is scaled only when its own settings flag is set; both checks can
                // be true in one pass.
                if (Generator.Settings.ScaleToFit3DOrthoViews)
                {
                    views3D.ForEach(item => item.Builder.CenterViewOnSheet(item.View));
                }
                if (Generator.Settings.ScaleToFitPlanViews)
                {
                    plans.ForEach(item => item.Builder.CenterViewOnSheet(item.View));
                }
            });

            // Viewports are repositioned for 3D and plan builders only, after scaling, since the
            // scale sets the size of the viewports they hold.
            RevitExtensions.RunInTransaction(Generator.Document, ParameterIds.GetString(138368), () =>
            {
                // 3D viewports are repositioned before plan viewports; sections are not
                // repositioned.
                views3D.ForEach(item => item.Builder.RepositionViewport());
                plans.ForEach(item => item.Builder.RepositionViewport());
            });

            // A local function that captures boundingBox, levelId, location, center and element
            // from the enclosing call. The name is the template, a separator, then the builder
            // title.
            ViewPlan CreatePlan(PlanViewBuilder builder)
            {
                ViewPlan plan = builder.CreatePlanView(Generator.Document, boundingBox, levelId, location, center, Generator.Settings.RotateViewBasedOnScopeBox, element);
                return Generator.ResolveViewName(
                    plan,
                    location,
                    string.Concat(Generator.Settings.ViewNameTemplate, ParameterIds.GetString(4661), builder.Title),
                    Generator.Settings.ViewNameConflictStrategy);
            }

            // Builds the section from boundingBox alone, then temporarily isolates the location's
            // instance in it. Both the array length and the slot index come from ConstantTable.
            // The section is named using the builder's DirectionName instead of its title.
            ViewSection CreateSectionView(SectionViewCreator builder)
            {
                ViewSection section = builder.CreateSection(Generator.Document, boundingBox);
                ElementId[] isolatedIds = new ElementId[ConstantTable.GetInt(76488)];
                isolatedIds[ConstantTable.GetInt(76492)] = location.Instance.Id;
                section.IsolateElementsTemporary(isolatedIds);
                return Generator.ResolveViewName(
                    section,
                    location,
                    string.Concat(Generator.Settings.ViewNameTemplate, ParameterIds.GetString(4661), builder.DirectionName),
                    Generator.Settings.ViewNameConflictStrategy);
            }
        }

        /// <summary>
        /// The context is ignored; every schedule entry gets a fresh AreaViewSetup built from the
        /// shared settings.
        /// </summary>
        protected override ScheduleBuilder CreateScheduleView(ElementContext context)
        {
            return new AreaViewSetup(Generator.Settings);
        }

        /// <summary>
        /// The returned factory ignores its context and creates a new ThreeDViewBuilder on each
        /// call, which the Cast in the 3D step relies on.
        /// </summary>
        protected override Func<ElementContext, ViewBuilderBase> GetOrtho3dFactory()
        {
            return context => new ThreeDViewBuilder();
        }
    }
}
