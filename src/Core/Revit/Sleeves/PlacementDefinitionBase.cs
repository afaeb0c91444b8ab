using System;

namespace alleBex.Core.Revit.Sleeves
{
    /// <summary>
    /// A named rule of the sleeves configuration.
    /// </summary>
    [Serializable]
    public abstract class PlacementDefinitionBase
    {
        public string RuleName { get; set; }
    }
}
