using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// The filter that a trial fitting must pass before EnumerateServiceButtons offers it.
    /// </summary>
    internal static class RuleExtention
    {
        /// <summary>
        /// Passes fabrication parts.
        /// </summary>
        internal static ElementFilter Filter { get; } = new ElementClassFilter(typeof(FabricationPart));
    }
}
