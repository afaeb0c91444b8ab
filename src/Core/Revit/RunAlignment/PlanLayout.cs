using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex.Core.Revit.RunAlignment
{
    /// <summary>
    /// Moves picked runs: to an elevation, onto the elevation of a line, level with a fixed run,
    /// and side by side in plan beside the fixed run.
    /// </summary>
    internal static class PlanLayout
    {
        /// <summary>
        /// A run as the alignment sees it: its element, the start of its axis, its direction and
        /// its size across.
        /// </summary>
        internal class Section
        {
            public ElementId ElementId { get; set; }

            public XYZ Origin { get; set; }

            public XYZ Direction { get; set; }

            public double Width { get; set; }

            public double Height { get; set; }

            public double Top => Origin.Z + Height / 2;

            public double Bottom => Origin.Z - Height / 2;
        }

        /// <summary>
        /// The section of the fixed element and those of the others; false when one of them is not
        /// a run.
        /// </summary>
        internal static bool TryCreateSections(Element fixedElement, IEnumerable<Element> elements, bool spacingEnabled, out Section fixedSection, out List<Section> sections)
        {
            fixedSection = CreateSection(fixedElement, spacingEnabled);
            sections = elements
                .Where(element => element.Id != fixedElement.Id)
                .Select(element => CreateSection(element, spacingEnabled))
                .ToList();
            return fixedSection != null && sections.All(section => section != null);
        }

        /// <summary>
        /// The section of a run; null for an element without a location curve.
        /// </summary>
        internal static Section CreateSection(Element element, bool spacingEnabled)
        {
            if (!(element?.Location is LocationCurve location))
            {
                return null;
            }
            XYZ start = location.Curve.GetEndPoint(0);
            XYZ end = location.Curve.GetEndPoint(1);
            double height;
            double width;
            if (element is MEPCurve run)
            {
                height = run.Diameter > 0 ? run.Diameter : run.Height;
                width = run.Diameter > 0 ? run.Diameter : run.Width;
            }
            else
            {
                BoundingBoxXYZ box = element.get_BoundingBox(null);
                height = box == null ? 0 : box.Max.Z - box.Min.Z;
                width = height;
            }
            return new Section
            {
                ElementId = element.Id,
                Origin = start,
                Direction = (end - start).Normalize(),
                Width = width,
                Height = height
            };
        }

        /// <summary>
        /// Puts the top (or bottom) of the run on the line's elevation at the run's plan position.
        /// </summary>
        internal static Section TransformToLine(Section section, Line line, Document document, bool alignTop, bool spacingEnabled)
        {
            XYZ origin = line.GetEndPoint(0);
            XYZ direction = line.Direction;
            XYZ flat = new XYZ(direction.X, direction.Y, 0);
            double elevation = origin.Z;
            if (!flat.IsZeroLength())
            {
                // The distance along the line in plan gives the point of the line above or below the run.
                double along = (section.Origin - origin).DotProduct(flat) / flat.DotProduct(flat);
                elevation = origin.Z + direction.Z * along;
            }
            return MoveToElevation(section, elevation, document, alignTop, spacingEnabled);
        }

        /// <summary>
        /// Puts the top (or bottom) of the run at the offset above its level.
        /// </summary>
        internal static Section TransformToElevation(Section section, double offset, Document document, bool alignTop, bool spacingEnabled)
        {
            Level level = RevitExtensions.GetLevel(document.GetElement(section.ElementId));
            return MoveToElevation(section, (level == null ? 0 : level.Elevation) + offset, document, alignTop, spacingEnabled);
        }

        /// <summary>
        /// Moves each run up or down so that its top (or bottom) is level with the fixed run's.
        /// </summary>
        internal static void AlignSections(Section fixedSection, List<Section> sections, AlignmentType alignmentType, Document document, bool spacingEnabled)
        {
            bool alignTop = alignmentType == AlignmentType.Top;
            foreach (Section section in sections)
            {
                MoveToElevation(section, alignTop ? fixedSection.Top : fixedSection.Bottom, document, alignTop, spacingEnabled);
            }
        }

        /// <summary>
        /// Sets the runs side by side beside the fixed run, on the side where each lies (a run in
        /// line with it goes to the left), in order of their distance from it; the gap between two
        /// runs is the configuration's spacing for their sizes, none without a configuration.
        /// </summary>
        internal static void ApplySpacing(Section fixedSection, List<Section> sections, Document document, RunAlignmentConfigurationDataBase configuration, bool spacingEnabled)
        {
            XYZ across = new XYZ(-fixedSection.Direction.Y, fixedSection.Direction.X, 0).Normalize();
            foreach (int side in new[] { 1, -1 })
            {
                Section previous = fixedSection;
                double previousOffset = 0;
                IEnumerable<Section> onSide = sections
                    .Select(section => (section, offset: (section.Origin - fixedSection.Origin).DotProduct(across)))
                    .Where(pair => side > 0 ? pair.offset >= 0 : pair.offset < 0)
                    .OrderBy(pair => Math.Abs(pair.offset))
                    .Select(pair => pair.section);
                foreach (Section section in onSide)
                {
                    double gap = configuration == null ? 0 : configuration.GetTradeSizeSpacing(previous.Width, section.Width);
                    double target = previousOffset + side * (previous.Width / 2 + gap + section.Width / 2);
                    double current = (section.Origin - fixedSection.Origin).DotProduct(across);
                    ElementTransformUtils.MoveElement(document, section.ElementId, across * (target - current));
                    previous = section;
                    previousOffset = target;
                }
            }
        }

        private static Section MoveToElevation(Section section, double elevation, Document document, bool alignTop, bool spacingEnabled)
        {
            double current = alignTop ? section.Top : section.Bottom;
            ElementTransformUtils.MoveElement(document, section.ElementId, new XYZ(0, 0, elevation - current));
            return CreateSection(document.GetElement(section.ElementId), spacingEnabled);
        }
    }
}
