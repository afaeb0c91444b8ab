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
        /// Copies every dialog control into the given profile, then raises OnProfileApplied. Empty
        /// numeric fields fall back to defaults in feet. Empty enum-backed editors are not
        /// defaulted: unboxing a null EditValue throws.
        /// </summary>
        private protected void CopyControlsToProfile(HangerFamiliesConfigurationProfileBase profile)
        {

            profile.ProfileName = ProfileComboBoxEdit.Text;
            profile.HangerContentSelection = (HangerContentSelection)HangerSelectionRadioGroup.EditValue;
            // The ?? only covers null. A non-null EditValue must already be a boxed double, or the
            // cast throws InvalidCastException. Dividing by 304.8 turns a millimetre value into
            // feet.
            profile.CollarSpacing = (double)(SpacingTextEdit.EditValue ?? 36512.0 / 304.8);
            profile.CollarFromEnd = (double)(FromEndTextEdit.EditValue ?? 0.5 / 12.0);
            profile.RoundToNearest = (double)(WidthRoundingComboBoxEdit.EditValue ?? 1.0);
            profile.AlignToInsulation = AlignToInsulationCheckEdit.Checked;

            // No selected type is stored as an empty string rather than null.
            profile.HangerType = (HangerTypeLookUpEdit.EditValue?.ToString() ?? string.Empty);
            profile.HangerTypeAutoDetect = AutoDetectTypeCheckEdit.Checked;
            profile.HangerAttachment = (TrapezeHangerAttachment)HangerAttachmentLookUpEdit.EditValue;

            // Each tier gets its own StrutTierData instance, so editing one tier in the profile
            // never changes another.
            var tier1 = new StrutTierData();
            tier1.Position = (ContentToBearer)Tier1PositionLookUpEdit.EditValue;
            tier1.StrutSize = (TrapezeHangerStrutSize)Tier1StrutSizeLookUpEdit.EditValue;
            tier1.StrutType = (StrutType)Tier1StrutTypeRadioGroup.EditValue;
            profile.Tier1 = tier1;

            var tier2 = new StrutTierData();
            tier2.Position = (ContentToBearer)Tier2PositionLookUpEdit.EditValue;
            tier2.StrutSize = (TrapezeHangerStrutSize)Tier2StrutSizeLookUpEdit.EditValue;
            tier2.StrutType = (StrutType)Tier2StrutTypeRadioGroup.EditValue;
            profile.Tier2 = tier2;

            var tier3 = new StrutTierData();
            tier3.Position = (ContentToBearer)Tier3PositionLookUpEdit.EditValue;
            tier3.StrutSize = (TrapezeHangerStrutSize)Tier3StrutSizeLookUpEdit.EditValue;
            tier3.StrutType = (StrutType)Tier3StrutTypeRadioGroup.EditValue;
            profile.Tier3 = tier3;

            var tier4 = new StrutTierData();
            tier4.Position = (ContentToBearer)Tier4PositionLookUpEdit.EditValue;
            tier4.StrutSize = (TrapezeHangerStrutSize)Tier4StrutSizeLookUpEdit.EditValue;
            tier4.StrutType = (StrutType)Tier4StrutTypeRadioGroup.EditValue;
            profile.Tier4 = tier4;

            profile.CenterRodDistanceFromCenter = (double)(GapDistanceTextEdit.EditValue ?? 2.0 / 12.0);
            profile.CenterRodBeamClampOffset = (double)(BeamOffsetTextEdit.EditValue ?? 2.0 / 12.0);
            profile.CenterRodUseBeamClampOnOffset = UseBeamClampOnOffsetCheckEdit.Checked;
            // Exactly one CheckEdit in the group is expected to be checked. If none is checked,
            // First throws InvalidOperationException. A null EditValue fails the bool cast, and
            // each Tag must be a boxed RodCenterOption.
            profile.TrapezeHangerRodCenter = (RodCenterOption)
                CenterRodGroupControl.Controls.OfType<CheckEdit>()
                    .Where(radio => (bool)radio.EditValue)
                    .Select(radio => radio.Tag)
                    .First();
            profile.CenterRodMinimumRodWidth = (double)(CenterRodMinWidthTextEdit.EditValue ?? 24.0 / 12.0);
            profile.CenterRodHardwareSize = (HardwareSize)HardwareSizeLookUpEdit.EditValue;

            profile.CollisionAdjustment = CollisionAdjustmentCheckEdit.Checked;
            profile.CollisionAutoCorrect = CollisionAutoCorrectCheckEdit.Checked;
            profile.CollisionPreference = (CollisionAdjustments)CollisionPreferenceLookUpEdit.EditValue;
            // 12.0 / 304.8 converts 12 mm to feet, about 0.0394 ft.
            profile.AdjustmentTolerance = (double)(ToleranceComboBoxEdit.EditValue ?? 12.0 / 304.8);
            // Inch defaults are written as inches / 12. For example, 1.0 / 12.0 is about 0.0833
            // ft.
            profile.AdjustmentMovementInterval = (double)(MovementIntervalTextEdit.EditValue ?? 1.0 / 12.0);
            profile.AdjustmentMaximumInPlaceMovement = (double)(MaximumMovementTextEdit.EditValue ?? 24.0 / 12.0);
            profile.AdjustmentStretchInterval = (double)(StretchIntervalTextEdit.EditValue ?? 6.0 / 12.0);
            profile.AdjustmentMaximumStretchLength = (double)(MaximumStretchTextEdit.EditValue ?? 24.0 / 12.0);
            profile.AdjustmentMaximumStrutLength = (double)(MaximumStrutLengthTextEdit.EditValue ?? 6.0 / 12.0);
            profile.AdjustmentHighlightImmovableHangers = HighlightImmovableHangersCheckEdit.Checked; 
            profile.CollisionOverrideDistanceFromEnd = OverrideDistanceFromEndCheckEdit.Checked;

            // Runs only after every field is filled, so overrides see the complete profile.
            OnProfileApplied(profile);
        }

        /// <summary>
        /// Empty hook. Derived dialogs override it to react once a profile has been filled.
        /// </summary>
        private protected virtual void OnProfileApplied(HangerFamiliesConfigurationProfileBase profile)
        { }
    }
}
