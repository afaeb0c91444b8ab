/*
 * Serializable choice among four trapeze strut sizes, from Size_7_8 through Size_3_1_4.
 */
using System;

namespace alleBex.Core.Revit.HangerPlacement
{
    [Serializable]
    public enum TrapezeHangerStrutSize
    {
        Size_7_8,
        Size_1_5_8,
        Size_2_7_16,
        Size_3_1_4,
    }
}
