/*
 * Serializable increment basis: by index position or by value.
 */
using System;

namespace alleBex.Core.Revit.Sleeves
{
    [Serializable]
    public enum IncrementByOption
    {
        IndexPosition,
        Value
    }
}
