using System.Collections;
using System.Collections.Generic;

namespace alleBex
{
    /// <summary>
    /// The outlines of a cluster's runs on its plane: the groups stacked one above another, the
    /// groups side by side (the tiers that the bearers carry), and the outline around all of them.
    /// Enumerating it yields the tiers.
    /// </summary>
    internal record OpaqueComparableType(NestedElement[] FrontItems, NestedElement[] BackItems, NestedElement Overall) : IEnumerable<NestedElement>
    {
        /// <summary>
        /// The height of the bottom of the whole outline.
        /// </summary>
        public double Elevation => Overall.Origin.Z;

        public IEnumerator<NestedElement> GetEnumerator() => ((IEnumerable<NestedElement>)BackItems).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
