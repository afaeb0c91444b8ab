using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    /// <summary>
    /// Selection filter that layers a fabrication-part check and a category check on top of the
    /// predicate filters of the base class.
    /// </summary>
    class FabPartSelectionFilter : PredicateSelectionFilter
    {
        /// <summary>
        /// Categories who's instances are filtered to include, if <see cref="FilterCategories"/> is <c>null</c>.
        /// </summary>
        private static readonly HashSet<BuiltInCategory> supportedCategories
            = new HashSet<BuiltInCategory>
            {
            BuiltInCategory.OST_DuctCurves,
            BuiltInCategory.OST_DuctFitting,
            BuiltInCategory.OST_DuctTerminal,
            BuiltInCategory.OST_FlexDuctCurves,

            BuiltInCategory.OST_PipeCurves,
            BuiltInCategory.OST_PipeFitting,
            BuiltInCategory.OST_StackedDualFitting,

            BuiltInCategory.OST_Conduit,
            BuiltInCategory.OST_ConduitFitting,
            BuiltInCategory.OST_ElectricalCircuit,

            BuiltInCategory.OST_CableTray,
            BuiltInCategory.OST_CableTrayFitting,
            BuiltInCategory.OST_ElectricalCircuit,

            BuiltInCategory.OST_FabricationDuctwork,
            BuiltInCategory.OST_FabricationHangers,
            BuiltInCategory.OST_FabricationPipework
            };
        /// <summary>
        /// Exposes the shared static set itself, so any change made through this property affects
        /// every instance that falls back to it.
        /// </summary>
        public static HashSet<BuiltInCategory> SupportedCategories => supportedCategories;


        /// <summary>
        /// Indicates whether to allow elements with fabrication info only.
        /// For finer control of allowed elements, see <see cref="FilterCategories"/>.
        /// </summary>
        public bool FabPartsOnly { get => fabPartsOnly; set => fabPartsOnly = value; }
        /// <summary>
        /// Defaults to true in the constructor, so ordinary duct or pipe curves without fabrication
        /// info are rejected until this is turned off.
        /// </summary>
        private bool fabPartsOnly;

        /// <summary>
        /// Stores instance of categories to interact with.
        /// To filter out categories of interest.
        /// </summary>
        public HashSet<BuiltInCategory> FilterCategories { get => filterCategories; set => filterCategories = value; }
        /// <summary>
        /// When null, the shared SupportedCategories set is used instead. An empty set rejects
        /// every element.
        /// </summary>
        private HashSet<BuiltInCategory> filterCategories;

        /// <summary>
        /// Instantiates a new instance of <see cref="FabPartSelectionFilter"/>.
        /// </summary>
        /// <inheritdoc cref="PredicateSelectionFilter(Predicate{Element}[])"/>
        public FabPartSelectionFilter(params Predicate<Element>[] filters) : base(filters)
        {
            // Setting this after the base constructor means the fabrication-only rule applies
            // unless the caller switches it off.
            this.fabPartsOnly = true;
        }

        /// <inheritdoc/>
        public override bool AllowElement(Element element)
        {
            // Cheapest rejection first: a non-fabrication element never reaches the predicate
            // filters or the category lookup.
            if (this.FabPartsOnly) // fabrication parts
            {
                if (element.GetFabricationPart() is null) // not a fabrication part
                    return false;
            }

            // All base predicates must pass, and with no predicates this check passes.
            if (!base.AllowElement(element)) // rejected by the element filters
            {
                return false;
            }

            // ensure element categories are in supported category list
            return (this.FilterCategories ?? SupportedCategories).Contains(RevitExtensions.GetBuiltInCategory(element));
        }

        /// <inheritdoc/>
        public override bool AllowReference(Reference refer, XYZ point)
        {
            // Rejects every reference, so picks that work through references, such as faces or
            // edges, can never succeed with this filter.
            return false;
        }
    }
}
