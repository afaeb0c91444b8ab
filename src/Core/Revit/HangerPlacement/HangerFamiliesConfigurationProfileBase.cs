/*
 * Holds one named, serializable set of hanger placement settings: the chosen family type, hanger
 * and hardware choices, spacing and end distance, beam offset, four strut tiers, rod options and
 * collision adjustment limits. Several numeric and boolean defaults come from the constant table
 * rather than literals, and derived classes supply storage for HangerContent.
 */
namespace alleBex.Core.Revit.HangerPlacement
{
    using System;

    using Autodesk.Revit.DB;
    using Autodesk.Revit.DB.Mechanical;
    using alleBex.Core.Revit;
    using alleBex.Core.Revit.HangerPlacement;

    [Serializable]
    public abstract class HangerFamiliesConfigurationProfileBase
    {
        protected HangerFamiliesConfigurationProfileBase() { }

        public string Name { get; set; }

        /// <summary>
        /// Kept as a string so the profile serializes as text; GetFamilySymbol resolves it through
        /// Document.GetElement's string overload.
        /// </summary>
        public string HangerFamilySymbolId { get; set; }

        /// <summary>
        /// A null id is replaced by an empty string before the lookup, and the as-cast yields null
        /// whenever the element returned is not a FamilySymbol.
        /// </summary>
        internal FamilySymbol GetFamilySymbol(Document document) => document.GetElement(this.HangerFamilySymbolId ?? "") as FamilySymbol;

        public bool AutoDetectHangerType { get; set; } = ConstantTable.GetInt32(35956) != 0;

        public TrapezeHangerAttachment RodHangerAttachment { get; set; }

        public abstract HangerContentSelection HangerContent { get; set; }

        public HardwareSize HangerHardwareSize { get; set; }

        public double Spacing { get; set; } = ConstantTable.GetDouble(35960);

        public double EndDistance { get; set; } = ConstantTable.GetDouble(35968);

        public bool AlignHangerToBottomOfInsulation { get; set; } = false;

        public double BeamOffsetDistance { get; set; } = ConstantTable.GetDouble(35976);

        public bool UseBeamClampForBeamOffset { get; set; } = false;

        /// <summary>
        /// Each tier starts as its own StrutTierData instance, so tiers are non-null unless a
        /// caller or a deserializer assigns null.
        /// </summary>
        public StrutTierData StrutTier1 { get; set; } = new StrutTierData();

        public StrutTierData StrutTier2 { get; set; } = new StrutTierData();

        public StrutTierData StrutTier3 { get; set; } = new StrutTierData();

        public StrutTierData StrutTier4 { get; set; } = new StrutTierData();

        public double StrutWidthRounding { get; set; } = ConstantTable.GetDouble(35984);

        public double RodGapDistance { get; set; } = ConstantTable.GetDouble(35992);

        public RodCenterOption CenterRodMode { get; set; }

        public double CenterRodMinimumWidth { get; set; } = 0.0;

        /// <summary>
        /// Collision adjustment starts disabled with zero detection tolerance, while the
        /// auto-adjust flag, both movement and stretch step sizes, their maxima and the maximum
        /// strut length take constant-table defaults.
        /// </summary>
        public bool CollisionAdjustmentEnabled { get; set; } = false;

        public bool CollisionAutoAdjustment { get; set; } = ConstantTable.GetInt32(36000) != 0;

        public CollisionAdjustments CollisionAdjustmentOption { get; set; }

        public double CollisionDetectionTolerance { get; set; } = 0.0;

        public double CollisionAdjustmentMovementInterval { get; set; } = ConstantTable.GetDouble(36004);

        public double CollisionAdjustmentMovementMaximum { get; set; } = ConstantTable.GetDouble(36012);

        public double CollisionAdjustmentStretchInterval { get; set; } = ConstantTable.GetDouble(36020);

        public double CollisionAdjustmentStretchMaximum { get; set; } = ConstantTable.GetDouble(36028);

        public double CollisionAdjustmentMaximumStrutLength { get; set; } = ConstantTable.GetDouble(36036);

        public bool CollisionAdjustmentHighlightUnresolved { get; set; } = false;

        public bool CollisionOverrideFromEnd { get; set; } = false;
    }
}
