using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    /// <summary>
    /// Selection filter built from a list of element predicates plus an optional reference
    /// predicate.
    /// </summary>
    class PredicateSelectionFilter : ISelectionFilter
    {
        /// <summary>
        /// Generic reference filter function delegate.
        /// </summary>
        private Func<Reference, XYZ, bool> referenceFilter;

        /// <summary>
        /// Generic <see cref="Element"/> filter list.
        /// </summary>
        private readonly List<Predicate<Element>> filters = new List<Predicate<Element>>();

        /// <summary>
        /// No predicates means AllowElement accepts every element.
        /// </summary>
        public PredicateSelectionFilter() : base() { }

        /// <summary>
        /// Instantiates an instance of <see cref="PredicateSelectionFilter"/>.
        /// </summary>
        /// <param name="filters">Function to allow elements.</param>
        public PredicateSelectionFilter(params Predicate<Element>[] filters) : this() => this.Filters.AddRange(filters);

        /// <summary>
        /// Store all the element filters. When all are true, <see cref="AllowElement(Element)"/> returns <see langword="true"/>.
        /// </summary>
        public List<Predicate<Element>> Filters => this.filters;

        /// <summary>
        /// Apply a reference filter.
        /// </summary>
        public Func<Reference, XYZ, bool> ReferenceFilter { get => this.referenceFilter; set => this.referenceFilter = value; }

        /// <summary>
        /// Returns this instance so calls can be chained.
        /// </summary>
        public PredicateSelectionFilter AddFilter(Predicate<Element> filter) { this.Filters.Add(filter); return this; }

        /// <summary>
        /// Every predicate must return true. Evaluation stops at the first false, and an empty list
        /// allows everything.
        /// </summary>
        public virtual bool AllowElement(Element element) => this.Filters.All(filter => filter(element));

        /// <summary>
        /// A null ReferenceFilter allows every reference.
        /// </summary>
        public virtual bool AllowReference(Reference reference, XYZ position) => this.ReferenceFilter is null || this.ReferenceFilter(reference, position);
    }
}
