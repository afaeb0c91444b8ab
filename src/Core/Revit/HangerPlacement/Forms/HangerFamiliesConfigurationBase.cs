/*
 * Copies the settings shown in the hanger configuration dialog into a profile object. Numeric
 * fields fall back to fixed defaults when their editor is empty. The four strut tiers are each
 * assembled into a StrutTierData. The center-rod mode is read from whichever check edit in its
 * group is checked. The virtual hook is called only after every field has been written.
 */
using DevExpress.XtraEditors;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.ComponentModel.Design;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace alleBex.Core.Revit.HangerPlacement.Forms
{
    internal partial class HangerFamiliesConfigurationBase : DialogFormBase
    {
        /// <summary>
        /// Reads every editor into the given profile in place. Enum lookups and radio groups are
        /// unboxed directly, so each one must hold a value of the matching type, or the cast
        /// throws.
        /// </summary>
        private protected void CopyControlsToProfile(HangerFamiliesConfigurationProfileBase profile)
        {

            // The profile name comes from the combo box's current text rather than from a selected
            // item.
            profile.Name = ProfileComboBoxEdit.Text;
            profile.HangerContent = (HangerContentSelection)HangerSelectionRadioGroup.EditValue;
            // When EditValue is null, 3651.2 / 304.8 is used, which is about 11.98. A non-null
            // value must be a boxed double, or the cast throws InvalidCastException.
            profile.Spacing = (double)(SpacingTextEdit.EditValue ?? 3651.2 / 304.8);
            profile.EndDistance = (double)(FromEndTextEdit.EditValue ?? 0.5 / 12.0);
            profile.StrutWidthRounding = (double)(WidthRoundingComboBoxEdit.EditValue ?? 1.0);
            profile.AlignHangerToBottomOfInsulation = AlignToInsulationCheckEdit.Checked;

            // A missing hanger type becomes an empty string rather than null.
            profile.HangerFamilySymbolId = (HangerTypeLookUpEdit.EditValue?.ToString() ?? string.Empty);
            profile.AutoDetectHangerType = AutoDetectTypeCheckEdit.Checked;
            profile.RodHangerAttachment = (TrapezeHangerAttachment)HangerAttachmentLookUpEdit.EditValue;

            // Tiers 1 to 4 are built the same way, each from its own position, size and type
            // editors.
            var tier1 = new StrutTierData();
            tier1.ContentPosition = (ContentToBearer)Tier1PositionLookUpEdit.EditValue;
            tier1.StrutSize = (TrapezeHangerStrutSize)Tier1StrutSizeLookUpEdit.EditValue;
            tier1.StrutType = (StrutType)Tier1StrutTypeRadioGroup.EditValue;
            profile.StrutTier1 = tier1;

            var tier2 = new StrutTierData();
            tier2.ContentPosition = (ContentToBearer)Tier2PositionLookUpEdit.EditValue;
            tier2.StrutSize = (TrapezeHangerStrutSize)Tier2StrutSizeLookUpEdit.EditValue;
            tier2.StrutType = (StrutType)Tier2StrutTypeRadioGroup.EditValue;
            profile.StrutTier2 = tier2;

            var tier3 = new StrutTierData();
            tier3.ContentPosition = (ContentToBearer)Tier3PositionLookUpEdit.EditValue;
            tier3.StrutSize = (TrapezeHangerStrutSize)Tier3StrutSizeLookUpEdit.EditValue;
            tier3.StrutType = (StrutType)Tier3StrutTypeRadioGroup.EditValue;
            profile.StrutTier3 = tier3;

            var tier4 = new StrutTierData();
            tier4.ContentPosition = (ContentToBearer)Tier4PositionLookUpEdit.EditValue;
            tier4.StrutSize = (TrapezeHangerStrutSize)Tier4StrutSizeLookUpEdit.EditValue;
            tier4.StrutType = (StrutType)Tier4StrutTypeRadioGroup.EditValue;
            profile.StrutTier4 = tier4;

            // Both gap and beam offset default to 2.0 / 12.0, which is about 0.1667.
            profile.RodGapDistance = (double)(GapDistanceTextEdit.EditValue ?? 2.0 / 12.0);
            profile.BeamOffsetDistance = (double)(BeamOffsetTextEdit.EditValue ?? 2.0 / 12.0);
            profile.UseBeamClampForBeamOffset = UseBeamClampOnOffsetCheckEdit.Checked;
            // Among the group's CheckEdit controls, the one whose EditValue is true supplies its
            // Tag as the mode. First() throws if none is checked. If several are checked, the
            // earliest in the Controls order wins. A null or non-bool EditValue makes the cast
            // throw.
            profile.CenterRodMode = (RodCenterOption)
                CenterRodGroupControl.Controls.OfType<CheckEdit>()
                    .Where(radio => (bool)radio.EditValue)
                    .Select(radio => radio.Tag)
                    .First();
            profile.CenterRodMinimumWidth = (double)(CenterRodMinWidthTextEdit.EditValue ?? 24.0 / 12.0);
            profile.HangerHardwareSize = (HardwareSize)HardwareSizeLookUpEdit.EditValue;

            profile.CollisionAdjustmentEnabled = CollisionAdjustmentCheckEdit.Checked;
            profile.CollisionAutoAdjustment = CollisionAutoCorrectCheckEdit.Checked;
            profile.CollisionAdjustmentOption = (CollisionAdjustments)CollisionPreferenceLookUpEdit.EditValue;
            // With no tolerance chosen, 12.0 / 304.8 is used, which is about 0.0394.
            profile.CollisionDetectionTolerance = (double)(ToleranceComboBoxEdit.EditValue ?? 12.0 / 304.8);
            profile.CollisionAdjustmentMovementInterval = (double)(MovementIntervalTextEdit.EditValue ?? 1.0 / 12.0);
            profile.CollisionAdjustmentMovementMaximum = (double)(MaximumMovementTextEdit.EditValue ?? 24.0 / 12.0);
            profile.CollisionAdjustmentStretchInterval = (double)(StretchIntervalTextEdit.EditValue ?? 6.0 / 12.0);
            profile.CollisionAdjustmentStretchMaximum = (double)(MaximumStretchTextEdit.EditValue ?? 24.0 / 12.0);
            profile.CollisionAdjustmentMaximumStrutLength = (double)(MaximumStrutLengthTextEdit.EditValue ?? 6.0 / 12.0);
            profile.CollisionAdjustmentHighlightUnresolved = HighlightImmovableHangersCheckEdit.Checked; 
            profile.CollisionOverrideFromEnd = OverrideDistanceFromEndCheckEdit.Checked;

            // Runs last, so an override sees a fully populated profile.
            OnProfileApplied(profile);
        }

        /// <summary>
        /// Has an empty body here, so a derived dialog overrides it to act on the applied profile.
        /// </summary>
        private protected virtual void OnProfileApplied(HangerFamiliesConfigurationProfileBase profile)
        { }
    }
}
