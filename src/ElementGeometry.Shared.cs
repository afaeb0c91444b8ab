namespace alleBex
{
    internal sealed partial class ElementGeometry
    {
        /// <summary>
        /// Whether geometry could be read for the element.
        /// </summary>
        internal GeometryObjectHolder Kind => Geometry == null ? GeometryObjectHolder.None : GeometryObjectHolder.Geometry;
    }

    /// <summary>
    /// What an element's geometry holder holds: nothing, or the element's geometry.
    /// </summary>
    internal enum GeometryObjectHolder
    {
        None,
        Geometry,
    }
}
