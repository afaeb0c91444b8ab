/*
 * Flags enum: Add and Modify are separate bits, so a value of 3 means both.
 */
using System;

namespace alleBex.Core.Revit.SelectionFilter
{
    [Flags()]
    [Serializable]
    public enum ExecuteOn
    {
        None = 0,
        Add = 1,
        Modify = 2
    }
}
