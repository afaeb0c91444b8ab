using System;

namespace alleBex.Core.Revit.RunAlignment
{
    /// <summary>
    /// Serializable spacing measurement: center-to-center, edge-to-edge, or a common spacing.
    /// </summary>
    [Serializable]
    public enum SpacingType
    {
        CenterToCenter,
        EdgeToEdge,
        CommonSpacing
    }
}
