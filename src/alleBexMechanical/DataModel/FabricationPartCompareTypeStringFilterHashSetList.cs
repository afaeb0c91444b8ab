using System;
using System.Collections.Generic;
using Autodesk.Revit.DB.Fabrication;

namespace alleBexMechanical.DataModel.Services
{
    /// <summary>
    /// Each fabrication part compare type with the name shown for it in lists.
    /// </summary>
    internal sealed class FabricationPartCompareTypeStringFilterHashSetList : Dictionary<FabricationPartCompareType, string>
    {
        public FabricationPartCompareTypeStringFilterHashSetList()
        {
            foreach (FabricationPartCompareType compareType in Enum.GetValues(typeof(FabricationPartCompareType)))
            {
                this[compareType] = compareType.ToString();
            }
        }
    }
}
