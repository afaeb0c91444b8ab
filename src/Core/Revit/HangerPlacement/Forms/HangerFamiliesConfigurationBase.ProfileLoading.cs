#region Namespaces
using System;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

#endregion

namespace alleBex.Core.Revit.HangerPlacement.Forms
{
    internal partial class HangerFamiliesConfigurationBase : DialogFormBase
    {
        /// <summary>
        /// Copies every saved profile value into its control, converting each one to text with
        /// ToString. A null profile throws on the first member access, before any control changes.
        /// Numbers are formatted with the current culture, so a spacing of 1.5 shows as "1,5" under
        /// a comma-decimal culture.
        /// </summary>
        private protected void ApplyProfile(HangerFamiliesConfigurationProfileBase profile)
        {
            // Create 'ProfileValueBox' object containing user-saved preferences.
            var sett = new ProfileValueBox { value = profile };

            // Set radiobutton and 'value' textedit.
            HangerSelectionRadioGroup.Set(sett.value.HangerContent.ToString());                            // Set radio select.
            // If a Set call fails, the controls set before it keep their new values and the ones
            // after it keep their old values.
            SpacingTextEdit.Set(sett.value.Spacing.ToString());                                                     // Set text in Spacing field.
            FromEndTextEdit.Set(sett.value.EndDistance.ToString());                                             // Set text in DistanceFromEnd field.
            WidthRoundingComboBoxEdit.Set(sett.value.StrutWidthRounding.ToString());                                     // Set rounding.

            AlignToInsulationCheckEdit.IsChecked(sett.value.AlignHangerToBottomOfInsulation);                                     // Set AlignToInsulation checkbox.
            HangerTypeLookUpEdit.Set(sett.value.HangerFamilySymbolId.ToString());                                      // Set DefaultHangerType lookup.
            AutoDetectTypeCheckEdit.IsChecked(sett.value.AutoDetectHangerType);                                     // Set AutoDetectHangerType toggle.
            HangerAttachmentLookUpEdit.Set(sett.value.RodHangerAttachment.ToString());                                   // Set HangerAttachment lookup.

            // Each tier holds a position, a strut size and a strut type. StrutTier1 through
            // StrutTier4 must all be non-null, or the fill stops with a NullReferenceException
            // partway through the tiers.
            Tier1PositionLookUpEdit.Set(sett.value.StrutTier1.ContentPosition.ToString());                                 // Set Tier 1's position.
            Tier1StrutSizeLookUpEdit.Set(sett.value.StrutTier1.StrutSize.ToString());                            // Set Tier 1's strut size.
            Tier1StrutTypeRadioGroup.Set(sett.value.StrutTier1.StrutType.ToString());                            // Set Tier 1's strut type radiogroup.

            Tier2PositionLookUpEdit.Set(sett.value.StrutTier2.ContentPosition.ToString());                                 // Set Tier 2's position.
            Tier2StrutSizeLookUpEdit.Set(sett.value.StrutTier2.StrutSize.ToString());                            // Set Tier 2's strut size.
            Tier2StrutTypeRadioGroup.Set(sett.value.StrutTier2.StrutType.ToString());                            // Set Tier 2's strut type radiogroup.

            Tier3PositionLookUpEdit.Set(sett.value.StrutTier3.ContentPosition.ToString());                                 // Set Tier 3's position.
            Tier3StrutSizeLookUpEdit.Set(sett.value.StrutTier3.StrutSize.ToString());                            // Set Tier 3's strut size.
            Tier3StrutTypeRadioGroup.Set(sett.value.StrutTier3.StrutType.ToString());                            // Set Tier 3's strut type radiogroup.

            Tier4PositionLookUpEdit.Set(sett.value.StrutTier4.ContentPosition.ToString());                                 // Set Tier 4's position.
            Tier4StrutSizeLookUpEdit.Set(sett.value.StrutTier4.StrutSize.ToString());                            // Set Tier 4's strut size.
            Tier4StrutTypeRadioGroup.Set(sett.value.StrutTier4.StrutType.ToString());                            // Set Tier 4's strut type radiogroup.

            GapDistanceTextEdit.Set(sett.value.RodGapDistance.ToString());                                             // Set GapDistance field.
            BeamOffsetTextEdit.Set(sett.value.BeamOffsetDistance.ToString());                                         // Set Beam Offset field.
            UseBeamClampOnOffsetCheckEdit.IsChecked(sett.value.UseBeamClampForBeamOffset);                              // Set UseBeamClampOnOffset checkbox.

            // The CheckEdit whose Tag is the profile's CenterRodMode gets checked. First() throws
            // InvalidOperationException if no CheckEdit in the group carries that option.
            CenterRodGroupControl.GetAllSelected().OfType<CheckEdit>().First(sett.MatchesRodCenterOption).IsChecked(true); // Toggle Center Rod On/Off
            CenterRodMinWidthTextEdit.Set(sett.value.CenterRodMinimumWidth.ToString());                                 // Set Center Rod Min Tolerance.
            HardwareSizeLookUpEdit.Set(sett.value.HangerHardwareSize.ToString());                                         // Set thread size.
            CollisionAdjustmentCheckEdit.IsChecked(sett.value.CollisionAdjustmentEnabled);                                 // Set AdjustForCollisions checkbox.
            CollisionAutoCorrectCheckEdit.IsChecked(sett.value.CollisionAutoAdjustment);                                        // Set AutoCorrect checkbox.
            CollisionPreferenceLookUpEdit.Set(sett.value.CollisionAdjustmentOption.ToString());                           // Set Collision Preference.
            ToleranceComboBoxEdit.Set(sett.value.CollisionDetectionTolerance.ToString());                                     // Set Collision Tolerance.
            MovementIntervalTextEdit.Set(sett.value.CollisionAdjustmentMovementInterval.ToString());                                   // Set Movement Interval.
            MaximumMovementTextEdit.Set(sett.value.CollisionAdjustmentMovementMaximum.ToString());                                 // Set Max Movement Distance.
            StretchIntervalTextEdit.Set(sett.value.CollisionAdjustmentStretchInterval.ToString());                                     // Set Stretch Interval.
            MaximumStretchTextEdit.Set(sett.value.CollisionAdjustmentStretchMaximum.ToString());                                   // Set Max Stretch Distance.
            MaximumStrutLengthTextEdit.Set(sett.value.CollisionAdjustmentMaximumStrutLength.ToString());                                   // Set Max Strut Length.

            HighlightImmovableHangersCheckEdit.IsChecked(sett.value.CollisionAdjustmentHighlightUnresolved);                     // Highlight hangers within tolerance but not adjustable
            OverrideDistanceFromEndCheckEdit.IsChecked(sett.value.CollisionOverrideFromEnd);                         // Override forced spacing for hangers near segment ends

        }

        /// <summary>
        /// Each read builds a new HangerPlacementCommand, so repeated reads never share an instance.
        /// </summary>
        public string ProfileTitle => new HangerPlacementCommand().InternalName;
        
        /// <summary>
        /// A new HangerPlacementCommand is built on every read, so each access asks for the stream
        /// again.
        /// </summary>
        public System.IO.Stream ProfileImageStream => StaticInstanceHolder129.GetIconStream(new HangerPlacementCommand());

        public string ProfileName => new HangerPlacementCommand().HelpTopic;

        /// <summary>
        /// Stays null until a caller assigns it.
        /// </summary>
        public Action SaveToRevit { get; set; }

        public void Initialize()
        {
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container exists only when the designer added components, so it is
            // disposed only when disposing is true and it is non-null.
            if (disposing && components != null)
                components.Dispose();
            // The base call still runs when components is null, so the form's own resources are
            // always released.
            base.Dispose(disposing);
        }
    }
}
