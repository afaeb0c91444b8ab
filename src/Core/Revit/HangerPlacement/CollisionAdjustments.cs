/*
 * Serializable choice among three ways to combine moving back and stretching when a collision
 * occurs.
 */
using System;

namespace alleBex.Core.Revit.HangerPlacement
{
    [Serializable]
    public enum CollisionAdjustments
    {
        MoveBackThenStretch,
        StretchThenMoveBack, 
        MoveBack
    }
}
