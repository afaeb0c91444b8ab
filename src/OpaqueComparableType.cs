namespace alleBex
{
    /// <summary>
    /// The outlines of a cluster's runs on its plane: the groups stacked one above another, the
    /// groups side by side, and the outline around all of them.
    /// </summary>
    internal record OpaqueComparableType(NestedElement[] FrontItems, NestedElement[] BackItems, NestedElement Overall);
}
