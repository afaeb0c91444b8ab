// Stand-in of the Revit API (element collectors and filters) for building and running alleBex without Revit.

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    /// <summary>Filters a document's elements (or those of a view, or of a set of ids) step by step.</summary>
    public class FilteredElementCollector : IEnumerable<Element>
    {
        private readonly Document document;
        private IEnumerable<Element> elements;

        public FilteredElementCollector(Document document)
        {
            this.document = document;
            // Nothing is filtered here, so walking this collector yields every element of the
            // document. Revit instead throws when a collector is iterated before any filter has
            // been applied.
            elements = document.Elements;
        }

        /// <summary>
        /// The elements that the view shows: not types, views or other non-graphic elements, not
        /// owned by another view, not hidden in it, and the isolated ones while it isolates some.
        /// </summary>
        public FilteredElementCollector(Document document, ElementId viewId)
            : this(document)
        {
            // An id that is not a view gives a null view here, and then nothing is hidden, so only
            // the owner-view test applies. Revit throws for such an id.
            var view = document.GetElement(viewId) as View;
            elements = elements.Where(e => !(e is ElementType || e is View || e is ParameterElement || e is ExtensibleStorage.DataStorage || e is Family)
                && (e.OwnerViewId == ElementId.InvalidElementId || e.OwnerViewId == viewId)
                && (view == null || view.Shows(e.Id)));
        }

        public FilteredElementCollector(Document document, ICollection<ElementId> elementIds)
            : this(document)
        {
            var ids = new HashSet<ElementId>(elementIds);
            elements = elements.Where(e => ids.Contains(e.Id));
        }

        private FilteredElementCollector Where(Func<Element, bool> predicate)
        {
            IEnumerable<Element> previous = elements;
            elements = previous.Where(predicate);
            return this;
        }

        public FilteredElementCollector OfClass(Type type) => Where(type.IsInstanceOfType);

        public FilteredElementCollector OfCategory(BuiltInCategory category) => OfCategoryId(new ElementId(category));

        public FilteredElementCollector OfCategoryId(ElementId categoryId) => Where(e => e.Category?.Id == categoryId);

        public FilteredElementCollector WhereElementIsNotElementType() => Where(e => !(e is ElementType));

        public FilteredElementCollector WhereElementIsElementType() => Where(e => e is ElementType);

        public FilteredElementCollector WherePasses(ElementFilter filter) => Where(filter.PassesFilter);

        public FilteredElementCollector Excluding(ICollection<ElementId> idsToExclude)
        {
            var ids = new HashSet<ElementId>(idsToExclude);
            return Where(e => !ids.Contains(e.Id));
        }

        public FilteredElementCollector OwnedByView(ElementId viewId) => Where(e => e.OwnerViewId == viewId);

        public FilteredElementCollector UnionWith(FilteredElementCollector other)
        {
            IEnumerable<Element> previous = elements;
            elements = previous.Union(other.elements).OrderBy(e => e.Id.IntegerValue);
            return this;
        }

        public IList<Element> ToElements() => elements.ToList();

        public ICollection<ElementId> ToElementIds() => elements.Select(e => e.Id).ToList();

        public Element FirstElement() => elements.FirstOrDefault();

        public int GetElementCount() => elements.Count();

        /// <summary>A snapshot, so that the document may change while the caller walks it.</summary>
        public IEnumerator<Element> GetEnumerator() => elements.ToList().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public abstract class ElementFilter
    {
        protected ElementFilter(bool inverted)
        {
            Inverted = inverted;
        }

        public bool Inverted { get; }

        internal abstract bool Matches(Element element);

        public bool PassesFilter(Element element) => Matches(element) != Inverted;

        public bool PassesFilter(Document document, ElementId id)
        {
            Element element = document.GetElement(id);
            return element != null && PassesFilter(element);
        }
    }

    public class ElementClassFilter : ElementFilter
    {
        private readonly Type type;

        public ElementClassFilter(Type type)
            : this(type, false)
        {
        }

        public ElementClassFilter(Type type, bool inverted)
            : base(inverted)
        {
            this.type = type;
        }

        internal override bool Matches(Element element) => type.IsInstanceOfType(element);
    }

    public class ElementCategoryFilter : ElementFilter
    {
        private readonly ElementId categoryId;

        public ElementCategoryFilter(BuiltInCategory category)
            : this(new ElementId(category), false)
        {
        }

        public ElementCategoryFilter(BuiltInCategory category, bool inverted)
            : this(new ElementId(category), inverted)
        {
        }

        public ElementCategoryFilter(ElementId categoryId)
            : this(categoryId, false)
        {
        }

        public ElementCategoryFilter(ElementId categoryId, bool inverted)
            : base(inverted)
        {
            this.categoryId = categoryId;
        }

        internal override bool Matches(Element element) => element.Category?.Id == categoryId;
    }

    public class ElementOwnerViewFilter : ElementFilter
    {
        private readonly ElementId viewId;

        public ElementOwnerViewFilter(ElementId viewId)
            : this(viewId, false)
        {
        }

        public ElementOwnerViewFilter(ElementId viewId, bool inverted)
            : base(inverted)
        {
            this.viewId = viewId;
        }

        internal override bool Matches(Element element) => element.OwnerViewId == viewId;
    }

    public class LogicalOrFilter : ElementFilter
    {
        private readonly List<ElementFilter> filters;

        public LogicalOrFilter(IList<ElementFilter> filters)
            : base(false)
        {
            this.filters = filters.ToList();
        }

        public LogicalOrFilter(ElementFilter filter1, ElementFilter filter2)
            : this(new[] { filter1, filter2 })
        {
        }

        internal override bool Matches(Element element) => filters.Any(f => f.PassesFilter(element));
    }

    public class LogicalAndFilter : ElementFilter
    {
        private readonly List<ElementFilter> filters;

        public LogicalAndFilter(IList<ElementFilter> filters)
            : base(false)
        {
            this.filters = filters.ToList();
        }

        public LogicalAndFilter(ElementFilter filter1, ElementFilter filter2)
            : this(new[] { filter1, filter2 })
        {
        }

        internal override bool Matches(Element element) => filters.All(f => f.PassesFilter(element));
    }

    public class ElementParameterFilter : ElementFilter
    {
        private readonly List<FilterRule> rules;

        public ElementParameterFilter(FilterRule rule)
            : this(rule, false)
        {
        }

        public ElementParameterFilter(FilterRule rule, bool inverted)
            : this(new[] { rule }, inverted)
        {
        }

        public ElementParameterFilter(IList<FilterRule> rules)
            : this(rules, false)
        {
        }

        public ElementParameterFilter(IList<FilterRule> rules, bool inverted)
            : base(inverted)
        {
            this.rules = rules.ToList();
        }

        internal override bool Matches(Element element) => rules.All(r => r.Matches(element));
    }

    /// <summary>Passes elements whose solids, curves, location point or box meet the solid.</summary>
    public class ElementIntersectsSolidFilter : ElementFilter
    {
        private readonly Solid solid;

        public ElementIntersectsSolidFilter(Solid solid)
            : this(solid, false)
        {
        }

        public ElementIntersectsSolidFilter(Solid solid, bool inverted)
            : base(inverted)
        {
            this.solid = solid;
        }

        internal override bool Matches(Element element)
        {
            if (element is ElementType || element is View)
                return false;
            List<GeometryObject> geometry = element.get_Geometry(new Options()).Flatten().ToList();
            foreach (GeometryObject geometryObject in geometry)
            {
                if (geometryObject is Solid other && other.faces.Count > 0 && other.Intersect(solid).Volume > 1e-9)
                    return true;
                if (geometryObject is Curve curve && CrossesSolid(curve.Tessellate()))
                    return true;
            }
            return geometry.Count == 0 && element.Location is LocationPoint point && solid.Contains(point.Point, 1e-9);
        }

        private bool CrossesSolid(IList<XYZ> points)
        {
            for (int i = 0; i + 1 < points.Count; i++)
            {
                // The segment is cut down to the part inside every face plane.
                double from = 0, to = 1;
                XYZ a = points[i], b = points[i + 1];
                foreach (PlanarFace face in solid.faces)
                {
                    double da = (a - face.Origin).DotProduct(face.FaceNormal), db = (b - face.Origin).DotProduct(face.FaceNormal);
                    if (da > 0 && db > 0)
                    {
                        from = 1;
                        to = 0;
                        break;
                    }
                    if (da > 0 || db > 0)
                    {
                        double t = da / (da - db);
                        if (da > 0)
                            from = Math.Max(from, t);
                        else
                            to = Math.Min(to, t);
                    }
                }
                if (solid.faces.Count > 0 && from <= to)
                    return true;
            }
            return false;
        }
    }

    public class FilteredWorksetCollector : IEnumerable<Workset>
    {
        private IEnumerable<Workset> worksets;

        public FilteredWorksetCollector(Document document)
        {
            worksets = document.Worksets;
        }

        public FilteredWorksetCollector OfKind(WorksetKind worksetKind)
        {
            IEnumerable<Workset> previous = worksets;
            worksets = previous.Where(w => w.Kind == worksetKind);
            return this;
        }

        public IEnumerator<Workset> GetEnumerator() => worksets.ToList().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Workset
    {
        internal Workset(int id, string name, Guid uniqueId, WorksetKind kind)
        {
            Id = new WorksetId(id);
            Name = name;
            UniqueId = uniqueId;
            Kind = kind;
        }

        public WorksetId Id { get; }

        public string Name { get; }

        public Guid UniqueId { get; }

        public WorksetKind Kind { get; }
    }

    public class WorksetId
    {
        public WorksetId(int id)
        {
            IntegerValue = id;
        }

        public int IntegerValue { get; }
    }

    public class WorksetTable
    {
        private readonly Document document;

        internal WorksetTable(Document document)
        {
            this.document = document;
        }

        public Workset GetWorkset(Guid guid) => document.Worksets.FirstOrDefault(w => w.UniqueId == guid);

        public Workset GetWorkset(WorksetId id) => document.Worksets.FirstOrDefault(w => w.Id.IntegerValue == id.IntegerValue);
    }
}
