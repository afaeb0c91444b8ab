using System;

namespace alleBex.Core.Revit.RunAlignment
{
    /// <summary>
    /// Serializable basis for run alignment, with options including a user-entered Z value.
    /// </summary>
    [Serializable]
    public enum AlignmentBasis
    {
        Run,
        Edge,
        ReferenceLine,
        UserEnteredZValue
    }
}
