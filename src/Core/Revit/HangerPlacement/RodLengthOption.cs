/*
 * Serializable choice among four targets that set how a rod's length is measured.
 */
using System;

namespace alleBex.Core.Revit.HangerPlacement
{
    [Serializable]
    public enum RodLengthOption
    {
        ToStructureLink,
        ToStructureAbove,        
        ToReferencePlane,
        DistanceBelowLevelAbove,
    }
}
