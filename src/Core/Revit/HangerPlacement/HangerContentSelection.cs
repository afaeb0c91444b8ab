/*
 * Serializable choice of where hanger content comes from: Fabrication or Family.
 */
using System;

namespace alleBex.Core.Revit.HangerPlacement
{
    [Serializable]
    public enum HangerContentSelection
    {
        Fabrication,
        Family        
    }
}
