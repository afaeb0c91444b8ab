/*
 * Serializable rod-center choice: None, All, or MinimumWidth; None is zero, so it is the default.
 */
using System;

namespace alleBex.Core.Revit.HangerPlacement
{
    [Serializable]
    public enum RodCenterOption
    {
        None,
        All,
        MinimumWidth
    }
}
