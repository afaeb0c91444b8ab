using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// A kind of fabrication part that is taken along with the parts that it is connected to.
    /// </summary>
    internal sealed class FabricationFilter
    {
        internal static readonly FabricationFilter Hangers = new FabricationFilter(part => part.IsAHanger());

        private readonly Func<FabricationPart, bool> test;

        private FabricationFilter(Func<FabricationPart, bool> test)
        {
            this.test = test;
        }

        internal static bool Matches(FabricationFilter filter, FabricationPart part)
        {
            return filter.test(part);
        }
    }
}
