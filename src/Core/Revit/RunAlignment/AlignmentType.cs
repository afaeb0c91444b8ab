using System;

namespace alleBex.Core.Revit.RunAlignment
{
    /// <summary>
    /// Serializable choice to align runs by their Top or by their Bottom.
    /// </summary>
    [Serializable]
    public enum AlignmentType
    {
        Top,
        Bottom
    }
}
