using System;
using System.Linq;

namespace alleBex.Core.Revit.HangerPlacement.Forms
{
    internal partial class HangerFamiliesConfigurationBase : DialogFormBase
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private alleBex.Core.Revit.UI.ConfigurationFormAction ConfigurationFormAction;
        private DevExpress.XtraEditors.GroupControl ProfileGroupControl;
        private DevExpress.XtraBars.BarManager BarManager;
        private DevExpress.XtraBars.Bar ProfileBar;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem NewProfileButtonItem;
        private DevExpress.XtraBars.BarButtonItem RenameProfileButtonItem;
        private DevExpress.XtraBars.BarButtonItem CopyProfileButtonItem;
        private DevExpress.XtraBars.BarButtonItem DeleteProfileButtonItem;
        private DevExpress.XtraEditors.ComboBoxEdit ProfileComboBoxEdit;
        private DevExpress.XtraBars.StandaloneBarDockControl ProfileBarDockControl;
        private DevExpress.XtraEditors.GroupControl ClashHighlightColorGroupControl;
        private DevExpress.XtraEditors.ColorEdit ClashHighlightColorEdit;
        private DevExpress.XtraTab.XtraTabPage PlacementTabPage;
        protected DevExpress.XtraEditors.GroupControl CommonPlacementGroupControl;
        protected DevExpress.XtraEditors.CheckEdit AlignToInsulationCheckEdit;
        protected DevExpress.XtraEditors.LabelControl SpacingLabelControl;
        private DevExpress.XtraEditors.TextEdit SpacingTextEdit;
        protected DevExpress.XtraEditors.LabelControl FromEndLabelControl;
        private DevExpress.XtraEditors.TextEdit FromEndTextEdit;
        private DevExpress.XtraEditors.ComboBoxEdit WidthRoundingComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl WidthRoundingLabelControl;
        protected DevExpress.XtraEditors.GroupControl HangerSelectionGroupControl;
        private DevExpress.XtraEditors.GroupControl TrapezeTypeGroupControl;
        private DevExpress.XtraEditors.LabelControl HangerAttachmentLabelControl;
        private DevExpress.XtraEditors.LookUpEdit HangerTypeLookUpEdit;
        private DevExpress.XtraEditors.CheckEdit AutoDetectTypeCheckEdit;
        private DevExpress.XtraEditors.LookUpEdit HangerAttachmentLookUpEdit;
        private DevExpress.XtraEditors.GroupControl StrutConfigurationGroupControl;
        private DevExpress.XtraEditors.RadioGroup Tier1StrutTypeRadioGroup;
        private DevExpress.XtraEditors.RadioGroup Tier2StrutTypeRadioGroup;
        private DevExpress.XtraEditors.RadioGroup Tier3StrutTypeRadioGroup;
        private DevExpress.XtraEditors.RadioGroup Tier4StrutTypeRadioGroup;
        private DevExpress.XtraEditors.PictureEdit StrutBackToBackPictureEdit;
        private DevExpress.XtraEditors.PictureEdit StrutInvertedPictureEdit;
        private DevExpress.XtraEditors.PictureEdit StrutStandardPictureEdit;
        private DevExpress.XtraEditors.LabelControl StrutSizeLabelControl;
        private DevExpress.XtraEditors.LabelControl StrutTypeLabelControl;
        private DevExpress.XtraEditors.LabelControl Tier4LabelControl;
        private DevExpress.XtraEditors.LabelControl Tier3LabelControl;
        private DevExpress.XtraEditors.LabelControl Tier2LabelControl;
        private DevExpress.XtraEditors.LabelControl Tier1LabelControl;
        private DevExpress.XtraEditors.LookUpEdit Tier4StrutSizeLookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit Tier3StrutSizeLookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit Tier2StrutSizeLookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit Tier1StrutSizeLookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit Tier1PositionLookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit Tier2PositionLookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit Tier3PositionLookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit Tier4PositionLookUpEdit;
        private DevExpress.XtraEditors.GroupControl RodConfigurationGroupControl;
        private DevExpress.XtraEditors.CheckEdit UseBeamClampOnOffsetCheckEdit;
        private DevExpress.XtraEditors.LabelControl BeamOffsetLabelControl;
        private DevExpress.XtraEditors.TextEdit BeamOffsetTextEdit;
        private DevExpress.XtraEditors.LabelControl GapDistanceLabelControl;
        private DevExpress.XtraEditors.TextEdit GapDistanceTextEdit;
        private DevExpress.XtraEditors.GroupControl CenterRodGroupControl;
        private DevExpress.XtraEditors.TextEdit CenterRodMinWidthTextEdit;
        private DevExpress.XtraEditors.CheckEdit CenterRodMinWidthCheckEdit;
        private DevExpress.XtraEditors.CheckEdit CenterRodAllHangerCheckEdit;
        private DevExpress.XtraEditors.CheckEdit CenterRodNoneCheckEdit;
        private DevExpress.XtraTab.XtraTabPage CollisionDetectionTabPage;
        private DevExpress.XtraEditors.GroupControl CollisionAdjustmentGroupControl;
        private DevExpress.XtraEditors.CheckEdit HighlightImmovableHangersCheckEdit;
        private DevExpress.XtraEditors.LabelControl MaximumStrutLengthLabelControl;
        private DevExpress.XtraEditors.TextEdit MaximumStrutLengthTextEdit;
        private DevExpress.XtraEditors.LabelControl MaximumStretchLabelControl;
        private DevExpress.XtraEditors.TextEdit MaximumStretchTextEdit;
        private DevExpress.XtraEditors.LabelControl StretchIntervalLabelControl;
        private DevExpress.XtraEditors.TextEdit StretchIntervalTextEdit;
        private DevExpress.XtraEditors.LabelControl MaximumMovementLabelControl;
        private DevExpress.XtraEditors.TextEdit MaximumMovementTextEdit;
        private DevExpress.XtraEditors.LabelControl MovementIntervalLabelControl;
        private DevExpress.XtraEditors.LabelControl ToleranceLabelControl;
        private DevExpress.XtraEditors.LookUpEdit CollisionPreferenceLookUpEdit;
        private DevExpress.XtraEditors.LabelControl CollisionPreferenceLabelControl;
        private DevExpress.XtraEditors.CheckEdit CollisionAdjustmentCheckEdit;
        private DevExpress.XtraEditors.ComboBoxEdit ToleranceComboBoxEdit;
        private DevExpress.XtraEditors.TextEdit MovementIntervalTextEdit;
        protected DevExpress.XtraTab.XtraTabPage ProductOptionsTabPage;
        private DevExpress.XtraTab.XtraTabControl TabControl;
        protected DevExpress.XtraEditors.RadioGroup HangerSelectionRadioGroup;
        protected DevExpress.XtraEditors.GroupControl HardwareSizeGroupControl;
        private DevExpress.XtraEditors.LookUpEdit HardwareSizeLookUpEdit;
        private DevExpress.XtraEditors.CheckEdit OverrideDistanceFromEndCheckEdit;
        protected DevExpress.XtraEditors.LabelControl ContentPositionLabelControl;
        private DevExpress.XtraEditors.CheckEdit CollisionAutoCorrectCheckEdit;
        protected DevExpress.XtraTab.XtraTabPage FamilySettingsTabPage;

        /// <summary>
        /// Constructor.
        /// </summary>
        private HangerFamiliesConfigurationBase()
        {
            InitializeComponent();
        }

        internal System.Collections.Generic.List<HangerFamiliesConfigurationProfileBase> ConfigProfiles { get; set; }
        internal System.Collections.Generic.Dictionary<HardwareSize, string> HangerSizeLookup { get; }        
        private protected virtual System.Collections.Generic.Dictionary<ContentToBearer, string> ContentToBearerLookup { get; }
        
        private void OnProfileChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (!IsValidationRequired || SkipValidation)
            {
                SkipValidation = false;
                return;
            }

            e.Cancel = e.Cancel | !ValidateForm();

            if (!e.Cancel)
            {
                SaveCurrentProfile();
            }
        }
        
        private void OnProfileSelectionChanged(object sender, EventArgs e)
        {
            TabControl.Visible = !string.IsNullOrEmpty(ProfileComboBoxEdit.Text);

            var selectedProfile = TryGetSelectedProfileIndex(out var selectedProfileIndex) ? ConfigProfiles[selectedProfileIndex] : CreateDefaultProfile();

            ApplyProfile(selectedProfile);
            OnProfileApplied(selectedProfile);
        }

        protected void SaveCurrentProfile()
        {
            var currentProfile = CreateProfileFromForm();
            CopyControlsToProfile(currentProfile);

            if (TryGetSelectedProfileIndex(out var index))
            {
                ConfigProfiles[index] = currentProfile;
            }
        }

        private void RefreshProfileList(string newName)
        {
            var profileNames = ConfigProfiles.Select(x => x.Name).ToArray();

            ProfileComboBoxEdit.Properties.Items.Clear();
            ProfileComboBoxEdit.Properties.Items.AddRange(profileNames);
            ProfileComboBoxEdit.Properties.Sorted = true;

            ProfileComboBoxEdit.EditValue = profileNames.Contains(newName) ? newName : "";
        }

        /// <summary>
        /// Profile actions in menu bar event handler
        /// </summary>
        private void OnProfileButtonClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var context = new ProfileEditContext();
            context.Owner = this;

            if (!TryGetSelectedProfileIndex(out context.currentlySelectedProfileIndex))
            {
                if (new DevExpress.XtraBars.BarItem[] { DeleteProfileButtonItem, RenameProfileButtonItem, CopyProfileButtonItem }.Contains(e.Item))
                {
                    return;
                }
            }

            if (e.Item == DeleteProfileButtonItem)
            {
                if (Logger.ShowQuestion(string.Format(_keywords.keyword_196, ProfileGroupControl.Text), e.Item.Caption))
                {
                    ConfigProfiles.RemoveAt(context.currentlySelectedProfileIndex);

                    SkipValidation = true;

                    RefreshProfileList(StringHolder.Text);
                }

                return;
            }

            ProfileComboBoxEdit.Focus();
            if (!ValidateForm())
            {
                return;
            }

            var inputBoxArgs = new DevExpress.XtraEditors.XtraInputBoxArgs(null, null, null, null, null, null,
                0, DevExpress.Utils.DefaultBoolean.Default,
                DevExpress.XtraEditors.MessageBeepSound.None);

            inputBoxArgs.Owner = this;
            inputBoxArgs.Caption = e.Item.Caption;

            inputBoxArgs.Showing += PredicateCache.Instance.ShowMessageBox;

            Action<string> renameControlAction;

            if (e.Item == NewProfileButtonItem)
            {
                inputBoxArgs.Prompt = string.Format(_keywords.keyword_199, ProfileGroupControl.Text);
                renameControlAction = context.CreateProfile;
            }
            else if (e.Item == RenameProfileButtonItem && !string.IsNullOrEmpty(ProfileComboBoxEdit.Text))
            {
                inputBoxArgs.Prompt = string.Format(_keywords.keyword_200, ProfileGroupControl.Text, ProfileComboBoxEdit.Text);
                inputBoxArgs.DefaultResponse = ProfileComboBoxEdit.Text;
                renameControlAction = context.RenameSelectedProfile;
            }
            else if (e.Item == CopyProfileButtonItem)
            {
                inputBoxArgs.Prompt = string.Format(_keywords.keyword_201, ProfileGroupControl.Text, ProfileComboBoxEdit.Text);
                inputBoxArgs.DefaultResponse = string.Format(_keywords.keyword_202, ProfileComboBoxEdit.Text);
                renameControlAction = context.ReplaceSelectedProfile;
            }
            else
            {
                return;
            }

            ProfileNameValidator result;

            while (true)
            {
                result = new ProfileNameValidator();

                result.newName = DevExpress.XtraEditors.XtraInputBox.Show(inputBoxArgs) as string;

                if (result.newName == null)
                    return;

                result.newName = result.newName.Trim();

                if (!ConfigProfiles.Any(result.IsNamed))
                {
                    break;
                }

                Logger.ShowWarning(string.Format(_keywords.keyword_203, ProfileGroupControl.Text), StringHolder.Text);

                inputBoxArgs.DefaultResponse = result.newName;
            }

            SaveCurrentProfile();
            renameControlAction(result.newName);

            RefreshProfileList(result.newName);
        }

        private bool SkipValidation { get; set; }

        private bool IsValidationRequired
        {
            get
            {
                if (TabControl.Visible)
                {
                    return !string.IsNullOrEmpty(ProfileComboBoxEdit.Text);
                }

                return false;
            }
        }

        private bool TryGetSelectedProfileIndex(out int profileIndex)
        {
            profileIndex = ConfigProfiles.FindIndex(x => x.Name == ProfileComboBoxEdit.Text);
            return profileIndex >= 0;
        }

        private protected void SaveClashHighlightColor(HangerFamiliesConfigurationDataBase settings)
        {
            settings.ClashHighlightColor = System.Drawing.ColorTranslator.ToHtml(ClashHighlightColorEdit.Color);
        }

        private protected void LoadClashHighlightColor(HangerFamiliesConfigurationDataBase settings)
        {
            ClashHighlightColorEdit.Color = System.Drawing.ColorTranslator.FromHtml(settings.ClashHighlightColor);
        }

        private protected virtual HangerFamiliesConfigurationProfileBase CreateDefaultProfile()
        {
            return null;
        }

        private protected virtual HangerFamiliesConfigurationProfileBase CreateProfileFromForm()
        {
            return null;
        }

        private protected virtual void CopyProfileSettings(HangerFamiliesConfigurationProfileBase source, HangerFamiliesConfigurationProfileBase target)
        {
            IconLoader.CopyProperties<HangerFamiliesConfigurationProfileBase, HangerFamiliesConfigurationProfileBase>(source, target);
        }
    }
}
