/*
 * Nested helpers for the hanger-families dialog, all reaching the dialog through an Owner field.
 * CollisionLabelBinder builds an array of texts from collision-preference labels, an extension
 * identifier and two interval labels. It passes that array, with the owner's tooltip controller
 * and collision label, to ColumnEditorBinder.ShareToolTip for a rod-center control.
 * ProfileEditContext adds, renames or copies profiles in the owner's profile collection. It uses
 * currentlySelectedProfileIndex, which must point at a valid entry before a rename or replace. The
 * last two classes are predicates that match profiles by name or by rod-center option.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using alleBex.Core.Revit.HangerPlacement;


namespace alleBex.Core.Revit.HangerPlacement.Forms
{
    internal partial class HangerFamiliesConfigurationBase : DialogFormBase
    {
        private sealed partial class CollisionLabelBinder
        {
            internal void ApplyCollisionPreferences(BaseControl rodCenterControl)
            {
                ToolTipController toolTips = this.Owner.ToolTips;
                LabelControl collisionLabel = this.Owner.CollisionPreferenceLabelControl;

                // ConstantTable reads supply the array's size and the position of every entry.
                string[] toolTipTexts = StringArrayFactory.CreateArray(ConstantTable.ReadInt32(77164));
                // Three entries are collision labels, looked up in collisionPreferenceLookup by
                // CollisionAdjustments values taken from ConstantTable.
                toolTipTexts[ConstantTable.ReadInt32(77168)] = CollisionLabels.Lookup(this.collisionPreferenceLookup, (CollisionAdjustments)ConstantTable.ReadInt32(77172));
                toolTipTexts[ConstantTable.ReadInt32(77176)] = CollisionLabels.Lookup(this.collisionPreferenceLookup, (CollisionAdjustments)ConstantTable.ReadInt32(77180));
                toolTipTexts[ConstantTable.ReadInt32(77184)] = CollisionLabels.Lookup(this.collisionPreferenceLookup, (CollisionAdjustments)ConstantTable.ReadInt32(77188));
                toolTipTexts[ConstantTable.ReadInt32(77192)] = ResourceSource.ExtensionIdentifier;
                // These two texts are read from the owner's interval labels at call time, so they
                // show what the labels hold now.
                toolTipTexts[ConstantTable.ReadInt32(77196)] = InstanceHolder0184.GetText(this.Owner.MovementIntervalLabelControl);
                toolTipTexts[ConstantTable.ReadInt32(77200)] = InstanceHolder0184.GetText(this.Owner.StretchIntervalLabelControl);

                ColumnEditorBinder.ShareToolTip(rodCenterControl, toolTips, collisionLabel, toolTipTexts);
            }
        }

        internal sealed class ProfileEditContext
        {
            /// <summary>
            /// Index into the owner's profile sequence, used by ElementAt in both rename and
            /// replace.
            /// </summary>
            public int currentlySelectedProfileIndex;

            public HangerFamiliesConfigurationBase Owner;

            internal void CreateProfile(string newName)
            {
                // The new profile is named and then appended, and no dirty flag is set here.
                var profile = this.Owner.CreateDefaultProfile();

                ProfileNameWriter.SetName(profile, newName);

                StaticHolder0834.Add(InstanceHolder422.GetProfiles(this.Owner), profile);
            }

            internal void RenameSelectedProfile(string newName)
            {
                // Renames the existing profile in place, then sets the owner's dirty state from a
                // ConstantTable comparison.
                var selectedProfile = InstanceHolder0974.ElementAt(InstanceHolder422.GetProfiles(this.Owner), this.currentlySelectedProfileIndex);

                ProfileNameWriter.SetName(selectedProfile, newName);

                SharedValueHolder37.SetDirty(this.Owner, ConstantTable.ReadInt32(77204) != 0);
            }

            internal void ReplaceSelectedProfile(string newName)
            {
                // Builds a fresh profile from the selected one and appends it, and nothing here
                // removes the selected profile.
                var profile = this.Owner.CreateDefaultProfile();

                // The selected profile is the copy source and the new default profile is the
                // target.
                this.Owner.CopyProfileSettings(InstanceHolder0974.ElementAt(InstanceHolder422.GetProfiles(this.Owner), this.currentlySelectedProfileIndex), profile);
                ProfileNameWriter.SetName(profile, newName);

                StaticHolder0834.Add(InstanceHolder422.GetProfiles(this.Owner), profile);
            }
        }

        internal sealed class ProfileNameValidator
        {
            public string newName;

            /// <summary>
            /// This is a containment test rather than equality, so newName "Rod" matches a profile
            /// named "Rod 2".
            /// </summary>
            internal bool IsNamed(HangerFamiliesConfigurationProfileBase profile) => StringExtensions.ContainsInvariant(ProfileNameAccessor.GetName(profile), newName);
        }

        internal sealed class ProfileValueBox
        {
            public HangerFamiliesConfigurationProfileBase value;

            /// <summary>
            /// The check edit's tag is cast to RodCenterOption before it is compared with the
            /// profile's option.
            /// </summary>
            internal bool MatchesRodCenterOption(DevExpress.XtraEditors.CheckEdit checkEdit) => (RodCenterOption)SharedHolder02.GetTag(checkEdit) == Holder003.GetRodCenterOption(value);
        }
    }
}
