namespace PSJSONContract
{
    /// <summary>
    /// Kind of cut; only the members that the code names are listed.
    /// </summary>
    public enum enum_CutType
    {
        NewWay_CornerOffsetFromTopLeftPoint,
        NewWay_SquareCutAtNormalToYAXis,
        NewWay_LouverEndParallelEdge,
        NewWay_RightNotchInsideStrakes,
        NewWay_LouverEndParallelCennterCorner,
        NewWay_LouverEndAntiParallelCornerAtNotch,
        NewWay_HeaderEntryHole,
        NewWay_LouverEndParallelCornerAtNotch,
        NewWay_ParallelCornerEnd,
        NewWay_ParallelCornerStart,
        NewWay_CornerOffsetFromTopRightPoint,
        NewWay_LouverEndAntiParallelCenterCorner,
        NewWay_LouverEndAntiParallelEdge,
        NewWay_CopedAgainstFlatRectangularTube,
        NewWay_MitredCustom,
        NewWay_UseAllowance,
        NewWay_RightNotch,
        NewWay_MitredLouverEndCustomNotTapered,
        NewWay_LouverEndOffsetFromTopRightCorner,
        NewWay_ShaftFormingCanvees,
        NewWay_LeftNotch,
        NewWay_LouverEndOffsetFromTopLeftCorner,
        NewWay_HeaderExpansionBox,
        NewWay_LouverEndOffsetFromBottomRightCorner,
        NewWay_CornerOffsetFromBottomRightPoint,
        NewWay_SmallRoundIntoRuleeRectangularT,
        NewWay_LouverEndOffsetFromBottomLeftCorner,
        NewWay_MitredCustomNotTapered,
        NewWay_StraightCutAtNormalToYAXis,
        NewWay_Through90CutAtEndWithRiseFromEnd,
        NewWay_Through90CutAtStartWithRiseFromStart,
        NewWay_LouverEndSquareCut,
        NewWay_AntiParallelCenterCorner,
        NewWay_AntiParallelCornerStart,
        NewWay_ParallelCenterCorner,
        NewWay_RectangularCutAtNormal,
        NewWay_MitredLouverEndCustom,
        NewWay_UseMate,
        NewWay_PointToPoint,
        NewWay_Through90CutAtEndWithRiseFromStart,
        NewWay_Through90CutAtStartWithRiseFromEnd,
        NewWay_ByAngle,
        NewWay_ThroughStraightCutAtNormalToYAXis,
        NewWay_Custom,
        NewWay_Notch,
        NewWay_PointToPoint2,
        NewWay_FromClosestCornerStart,
        NewWay_Slot,
        NewWay_ByAngle2,
        NewWay_RectangularDepressorCut,
        NewWay_BasePlateCutout,
        NewWay_FromClosestCornerEnd,
        NewWay_FlatRectangularTubeOnFlat,
        NewWay_RigidAttach,
        NewWay_StretchOut,
        NewWay_RigidAttachOnFlat,
        NewWay_PointToPoint3,
        NewWay_FlatRectangularTube,
    }

    public enum enum_CutSurface
    {
    }

    public enum enum_CutComp
    {
    }

    public enum enum_TorchType
    {
    }

    public enum enum_OnOff
    {
    }

    public enum enum_RightLeft
    {
        Right,
        Left,
    }

    /// <summary>
    /// Units of a part's numbers. The JSON carries the member name (StringEnumConverter).
    /// </summary>
    public enum enum_Units
    {
        Feet0_Inches1,
        Feet_decimal2,
        Feet,
        Millimeters,
    }
}
