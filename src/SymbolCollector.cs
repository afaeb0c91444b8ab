using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// A request to load the family of a catalog entry; once loaded, its symbol goes to
    /// SymbolLoaded.
    /// </summary>
    internal class SymbolCollector : DocumentTaskBase
    {
        public override string TaskName => Entry?.Name;

        public FamilyEntry Entry { get; set; }

        public Action<FamilySymbol> SymbolLoaded { get; set; }
    }
}
