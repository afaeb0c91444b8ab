/*
 * Serializable strut orientation choice: Up, Inverted, or BackToBack; Up is the default.
 */
using System;

namespace alleBex.Core.Revit.HangerPlacement
{
    [Serializable]
    public enum StrutType
    {
        Up,
        Inverted,
        BackToBack
    }
}
