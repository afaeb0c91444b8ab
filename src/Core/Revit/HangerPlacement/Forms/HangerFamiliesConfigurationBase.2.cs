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
            // Create 'SimpleState' object containing user-saved preferences.
            var sett = new SimpleState { Value = profile };

            // Set radiobutton and 'value' textedit.
            HangerSelectionRadioGroup.Set(sett.Value.DefaultHangerSelection.ToString());                            // Set radio select.
            // If a Set call fails, the controls set before it keep their new values and the ones
            // after it keep their old values.
            SpacingTextEdit.Set(sett.Value.Spacing.ToString());                                                     // Set text in Spacing field.
            FromEndTextEdit.Set(sett.Value.DistanceFromEnd.ToString());                                             // Set text in DistanceFromEnd field.
            WidthRoundingComboBoxEdit.Set(sett.Value.WidthRounding.ToString());                                     // Set rounding.

            AlignToInsulationCheckEdit.IsChecked(sett.Value.AlignToInsulation);                                     // Set AlignToInsulation checkbox.
            HangerTypeLookUpEdit.Set(sett.Value.DefaultHangerType.ToString());                                      // Set DefaultHangerType lookup.
            AutoDetectTypeCheckEdit.IsChecked(sett.Value.AutoDetectHangerType);                                     // Set AutoDetectHangerType toggle.
            HangerAttachmentLookUpEdit.Set(sett.Value.UseAttachments.ToString());                                   // Set HangerAttachment lookup.

            // Each tier holds a position, a strut size and a strut type. Tier1Position through
            // Tier4Position must all be non-null, or the fill stops with a NullReferenceException
            // partway through the tiers.
            Tier1PositionLookUpEdit.Set(sett.Value.Tier1Position.Value.ToString());                                 // Set Tier 1's position.
            Tier1StrutSizeLookUpEdit.Set(sett.Value.Tier1Position.StrutSize.ToString());                            // Set Tier 1's strut size.
            Tier1StrutTypeRadioGroup.Set(sett.Value.Tier1Position.StrutType.ToString());                            // Set Tier 1's strut type radiogroup.

            Tier2PositionLookUpEdit.Set(sett.Value.Tier2Position.Value.ToString());                                 // Set Tier 2's position.
            Tier2StrutSizeLookUpEdit.Set(sett.Value.Tier2Position.StrutSize.ToString());                            // Set Tier 2's strut size.
            Tier2StrutTypeRadioGroup.Set(sett.Value.Tier2Position.StrutType.ToString());                            // Set Tier 2's strut type radiogroup.

            Tier3PositionLookUpEdit.Set(sett.Value.Tier3Position.Value.ToString());                                 // Set Tier 3's position.
            Tier3StrutSizeLookUpEdit.Set(sett.Value.Tier3Position.StrutSize.ToString());                            // Set Tier 3's strut size.
            Tier3StrutTypeRadioGroup.Set(sett.Value.Tier3Position.StrutType.ToString());                            // Set Tier 3's strut type radiogroup.

            Tier4PositionLookUpEdit.Set(sett.Value.Tier4Position.Value.ToString());                                 // Set Tier 4's position.
            Tier4StrutSizeLookUpEdit.Set(sett.Value.Tier4Position.StrutSize.ToString());                            // Set Tier 4's strut size.
            Tier4StrutTypeRadioGroup.Set(sett.Value.Tier4Position.StrutType.ToString());                            // Set Tier 4's strut type radiogroup.

            GapDistanceTextEdit.Set(sett.Value.GapDistance.ToString());                                             // Set GapDistance field.
            BeamOffsetTextEdit.Set(sett.Value.BeamOffsetHeight.ToString());                                         // Set Beam Offset field.
            UseBeamClampOnOffsetCheckEdit.IsChecked(sett.Value.UseBeamClampsOnOffset);                              // Set UseBeamClampOnOffset checkbox.

            // The first selected CheckEdit in the group gets the inverse of UseCenterRod, so a
            // checked box here means no center rod. First() throws InvalidOperationException if
            // the group has no selected CheckEdit.
            CenterRodGroupControl.GetAllSelected().OfType<CheckEdit>().First().IsChecked(!sett.Value.UseCenterRod); // Toggle Center Rod On/Off
            CenterRodMinWidthTextEdit.Set(sett.Value.CenterRodMinWidth.ToString());                                 // Set Center Rod Min Tolerance.
            HardwareSizeLookUpEdit.Set(sett.Value.HardwareSize.ToString());                                         // Set thread size.
            CollisionAdjustmentCheckEdit.IsChecked(sett.Value.AdjustForCollisions);                                 // Set AdjustForCollisions checkbox.
            CollisionAutoCorrectCheckEdit.IsChecked(sett.Value.AutoCorrect);                                        // Set AutoCorrect checkbox.
            CollisionPreferenceLookUpEdit.Set(sett.Value.CollisionPreference.ToString());                           // Set Collision Preference.
            ToleranceComboBoxEdit.Set(sett.Value.ClippingTolerance.ToString());                                     // Set Collision Tolerance.
            MovementIntervalTextEdit.Set(sett.Value.MovementInterval.ToString());                                   // Set Movement Interval.
            MaximumMovementTextEdit.Set(sett.Value.MaxMovementDistance.ToString());                                 // Set Max Movement Distance.
            StretchIntervalTextEdit.Set(sett.Value.StretchInterval.ToString());                                     // Set Stretch Interval.
            MaximumStretchTextEdit.Set(sett.Value.MaxStretchDistance.ToString());                                   // Set Max Stretch Distance.
            MaximumStrutLengthTextEdit.Set(sett.Value.MaxStrutLength.ToString());                                   // Set Max Strut Length.

            HighlightImmovableHangersCheckEdit.IsChecked(sett.Value.HighlightImmovableHangers);                     // Highlight hangers within tolerance but not adjustable
            OverrideDistanceFromEndCheckEdit.IsChecked(sett.Value.OverrideDistanceFromEnd);                         // Override forced spacing for hangers near segment ends

        }

        /// <summary>
        /// Each read builds a new FamilyResources, so repeated reads never share an instance.
        /// </summary>
        public string ProfileTitle => new FamilyResources().InfoStandardHeight;
        
        /// <summary>
        /// A new FamilyResources is built and passed to Compatibility on every read, so each access
        /// asks for the stream again.
        /// </summary>
        public System.IO.Stream ProfileImageStream => FamilyResources.Compatibility(new FamilyResources());

        public string ProfileName => new FamilyResources().ProfileName;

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
