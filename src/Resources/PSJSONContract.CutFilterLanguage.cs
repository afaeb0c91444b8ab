// Stands in for the missing resource file: each text returns its own name.
namespace PSJSONContract
{
    /// <summary>
    /// Every label returns its own member name through nameof, keeping the identifier's exact
    /// spelling and casing, so renaming a member changes its text and anything compared against it.
    /// The properties hold no state, so any instance gives the same text.
    /// </summary>
    internal class CutFilterLanguage
    {
        /// <summary>
        /// The text never varies with the UI culture and is never null or empty; this one returns
        /// "AntiParallelCenterCorner_LocalizedLabel".
        /// </summary>
        internal string AntiParallelCenterCorner_LocalizedLabel => nameof(AntiParallelCenterCorner_LocalizedLabel);
        internal string AntiParallelCornerStart_LocalizedLabel => nameof(AntiParallelCornerStart_LocalizedLabel);
        internal string BasePlateCutout_LocalizedLabel => nameof(BasePlateCutout_LocalizedLabel);
        internal string ByAngle_LocalizedLabel => nameof(ByAngle_LocalizedLabel);
        internal string CopedAgainstFlatRectangularTube_LocalizedLabel => nameof(CopedAgainstFlatRectangularTube_LocalizedLabel);
        internal string CornerOffsetFromBottomRightPoint_LocalizedLabel => nameof(CornerOffsetFromBottomRightPoint_LocalizedLabel);
        internal string CornerOffsetFromTopLeftPoint_LocalizedLabel => nameof(CornerOffsetFromTopLeftPoint_LocalizedLabel);
        internal string CornerOffsetFromTopRightPoint_LocalizedLabel => nameof(CornerOffsetFromTopRightPoint_LocalizedLabel);
        internal string Custom_LocalizedLabel => nameof(Custom_LocalizedLabel);
        internal string FlatRectangularTubeOnFlat_LocalizedLabel => nameof(FlatRectangularTubeOnFlat_LocalizedLabel);
        internal string FlatRectangularTube_LocalizedLabel => nameof(FlatRectangularTube_LocalizedLabel);
        internal string FromClosestCornerEnd_LocalizedLabel => nameof(FromClosestCornerEnd_LocalizedLabel);
        internal string FromClosestCornerStart_LocalizedLabel => nameof(FromClosestCornerStart_LocalizedLabel);
        internal string HeaderEntryHole_LocalizedLabel => nameof(HeaderEntryHole_LocalizedLabel);
        internal string HeaderExpansionBox_LocalizedLabel => nameof(HeaderExpansionBox_LocalizedLabel);
        internal string LeftNotch_LocalizedLabel => nameof(LeftNotch_LocalizedLabel);
        internal string LouverEndAntiParallelCenterCorner_LocalizedLabel => nameof(LouverEndAntiParallelCenterCorner_LocalizedLabel);
        internal string LouverEndAntiParallelCornerAtNotch_LocalizedLabel => nameof(LouverEndAntiParallelCornerAtNotch_LocalizedLabel);
        internal string LouverEndAntiParallelEdge_LocalizedLabel => nameof(LouverEndAntiParallelEdge_LocalizedLabel);
        internal string LouverEndOffsetFromBottomLeftCorner_LocalizedLabel => nameof(LouverEndOffsetFromBottomLeftCorner_LocalizedLabel);
        internal string LouverEndOffsetFromBottomRightCorner_LocalizedLabel => nameof(LouverEndOffsetFromBottomRightCorner_LocalizedLabel);
        internal string LouverEndOffsetFromTopLeftCorner_LocalizedLabel => nameof(LouverEndOffsetFromTopLeftCorner_LocalizedLabel);
        internal string LouverEndOffsetFromTopRightCorner_LocalizedLabel => nameof(LouverEndOffsetFromTopRightCorner_LocalizedLabel);
        internal string LouverEndParallelCenterCorner_LocalizedLabel => nameof(LouverEndParallelCenterCorner_LocalizedLabel);
        internal string LouverEndParallelCornerAtNotch_LocalizedLabel => nameof(LouverEndParallelCornerAtNotch_LocalizedLabel);
        internal string LouverEndParallelEdge_LocalizedLabel => nameof(LouverEndParallelEdge_LocalizedLabel);
        internal string LouverEndSquareCut_LocalizedLabel => nameof(LouverEndSquareCut_LocalizedLabel);
        internal string MitredCustomNotTapered_LocalizedLabel => nameof(MitredCustomNotTapered_LocalizedLabel);
        internal string MitredCustom_LocalizedLabel => nameof(MitredCustom_LocalizedLabel);
        internal string MitredLouverEndCustomNotTapered_LocalizedLabel => nameof(MitredLouverEndCustomNotTapered_LocalizedLabel);
        internal string MitredLouverEndCustom_LocalizedLabel => nameof(MitredLouverEndCustom_LocalizedLabel);
        internal string Notch_LocalizedLabel => nameof(Notch_LocalizedLabel);
        internal string ParallelCenterCorner_LocalizedLabel => nameof(ParallelCenterCorner_LocalizedLabel);
        internal string ParallelCornerEnd_LocalizedLabel => nameof(ParallelCornerEnd_LocalizedLabel);
        internal string ParallelCornerStart_LocalizedLabel => nameof(ParallelCornerStart_LocalizedLabel);
        internal string PointToPoint_LocalizedLabel => nameof(PointToPoint_LocalizedLabel);
        internal string RectangularCutAtNormal_LocalizedLabel => nameof(RectangularCutAtNormal_LocalizedLabel);
        internal string RectangularDepressorCut_LocalizedLabel => nameof(RectangularDepressorCut_LocalizedLabel);
        internal string RightNotchInsideStrakes_LocalizedLabel => nameof(RightNotchInsideStrakes_LocalizedLabel);
        internal string RightNotch_LocalizedLabel => nameof(RightNotch_LocalizedLabel);
        internal string RigidAttachOnFlat_LocalizedLabel => nameof(RigidAttachOnFlat_LocalizedLabel);
        internal string RigidAttach_LocalizedLabel => nameof(RigidAttach_LocalizedLabel);
        internal string ShaftFormingCanvees_LocalizedLabel => nameof(ShaftFormingCanvees_LocalizedLabel);
        internal string Slot_LocalizedLabel => nameof(Slot_LocalizedLabel);
        internal string SmallRoundIntoRuleeRectangularT_LocalizedLabel => nameof(SmallRoundIntoRuleeRectangularT_LocalizedLabel);
        internal string SquareCutAtNormalToYAXis_LocalizedLabel => nameof(SquareCutAtNormalToYAXis_LocalizedLabel);
        internal string StraightCutAtNormalToYAXis_LocalizedLabel => nameof(StraightCutAtNormalToYAXis_LocalizedLabel);
        internal string StretchOut_LocalizedLabel => nameof(StretchOut_LocalizedLabel);
        internal string Through90CutAtEndWithRiseFromEnd_LocalizedLabel => nameof(Through90CutAtEndWithRiseFromEnd_LocalizedLabel);
        internal string Through90CutAtEndWithRiseFromStart_LocalizedLabel => nameof(Through90CutAtEndWithRiseFromStart_LocalizedLabel);
        internal string Through90CutAtStartWithRiseFromEnd_LocalizedLabel => nameof(Through90CutAtStartWithRiseFromEnd_LocalizedLabel);
        internal string Through90CutAtStartWithRiseFromStart_LocalizedLabel => nameof(Through90CutAtStartWithRiseFromStart_LocalizedLabel);
        internal string ThroughStraightCutAtNormalToYAXis_LocalizedLabel => nameof(ThroughStraightCutAtNormalToYAXis_LocalizedLabel);
        internal string UseAllowance_LocalizedLabel => nameof(UseAllowance_LocalizedLabel);
        internal string UseMate_LocalizedLabel => nameof(UseMate_LocalizedLabel);
    }
}
