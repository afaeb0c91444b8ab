/*
 * Serializable choice among the three values Size_1_4, Size_3_8 and Size_1_2; Size_1_4 is the
 * default.
 */
using System;

namespace alleBex.Core.Revit.HangerPlacement
{
    [Serializable]
    public enum HardwareSize
    {
        Size_1_4,
        Size_3_8,
        Size_1_2
    }
}
