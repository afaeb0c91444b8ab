namespace alleBex.Core.Revit.SelectionFilter
{
    public partial class SelectionFilter
    {
        /// <summary>
        /// The name a chosen filter takes when it is not the feature's default.
        /// </summary>
        internal static string CustomName => "Custom";

        /// <summary>
        /// What the filter does with the elements it finds.
        /// </summary>
        internal SelectionFilterAction SelectionOption => DefaultAction;

        /// <summary>
        /// Which related elements the filter takes in with those it finds: part insulation, the
        /// members of groups and assemblies, nested elements.
        /// </summary>
        internal (bool, bool, bool) AllebexSelectionOption => (IncludePartInsulation, ExpandAssembliesGroups, IncludeNestedElements);
    }
}
