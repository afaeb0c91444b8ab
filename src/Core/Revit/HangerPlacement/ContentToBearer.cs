/*
 * Serializable two-way choice: content is placed either above the bearer or underneath it.
 */
using System;

namespace alleBex.Core.Revit.HangerPlacement
{
    [Serializable]
    public enum ContentToBearer
    {
        AboveBearer,
        UnderneathBearer,
    }
}
