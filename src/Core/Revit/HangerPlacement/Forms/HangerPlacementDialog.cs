using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using DevExpress.XtraEditors;
using alleBex.Core.Revit.MultiRun;
using alleBex.Core.Revit.UI;

namespace alleBex.Core.Revit.HangerPlacement.Forms
{
    /// <summary>
    /// The hanger placement settings: placement mode, profile, what the rods attach to, and the
    /// link, reference plane or distance that attachment needs.
    /// </summary>
    internal sealed class HangerPlacementDialog : ValidatedForm, ConfigurationFormModel<HangerPlacementConfigurationData>, ICommandItem
    {
        private System.ComponentModel.IContainer components;
        private ConfigurationFormAction ConfigurationFormAction;
        private RadioGroup PlacementModeRadioGroup;
        private LabelControl ProfileLabelControl;
        private ComboBoxEdit ProfileComboBoxEdit;
        private RadioGroup AttachRodToRadioGroup;
        private LabelControl LinkedDocumentLabelControl;
        private LookUpEdit LinkedDocumentLookUpEdit;
        private LabelControl ReferencePlaneLabelControl;
        private LookUpEdit ReferencePlaneLookUpEdit;
        private LabelControl DistanceBelowLevelLabelControl;
        private SpinEdit DistanceBelowLevelSpinEdit;

        private HangerPlacementDialog()
        {
            InitializeComponent();
            // Item values are MultiRunActionModes, and the getter casts EditValue back to that
            // type, so an item of any other type breaks that cast.
            PlacementModeRadioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(MultiRunActionModes.EntirePath, HangerResources.MultiRunAction_EntirePath),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(MultiRunActionModes.ChangeOfDirection, HangerResources.MultiRunAction_ChangeOfDirection),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(MultiRunActionModes.Single, HangerResources.MultiRunAction_SingleHanger)});
            AttachRodToRadioGroup.EditValueChanged += (sender, e) => UpdateAttachmentEditors();
        }

        /// <summary>
        /// Builds the dialog with the document's hanger profiles, loaded links and reference planes
        /// to choose from.
        /// </summary>
        internal static HangerPlacementDialog Instance(Document document)
        {
            HangerPlacementDialog dialog = new HangerPlacementDialog();
            // Only names are listed, and Configuration returns the text, so profiles are matched
            // by name alone.
            dialog.ProfileComboBoxEdit.Properties.Items.AddRange(FamiliesConfigurationLoader.Apply(SingletonHolder1164.Invoke(), document).GetProfiles().Select(profile => profile.Name).ToArray());
            dialog.LinkedDocumentLookUpEdit.Properties.DataSource = document.GetAllLinkedDocuments().Values
                .Select(link => new KeyValuePair<string, string>(link.Item2.DocumentKey(), link.Item2.Title)).ToList();
            dialog.ReferencePlaneLookUpEdit.Properties.DataSource = new FilteredElementCollector(document).OfClass(typeof(ReferencePlane))
                .Select(plane => new KeyValuePair<string, string>(plane.UniqueId, plane.Name)).ToList();
            return dialog;
        }

        public HangerPlacementConfigurationData Configuration
        {
            // Reads every editor, disabled ones included, so the keys for attachments that were
            // not chosen still travel with the data. Before any value is set, the enum casts unbox
            // a null EditValue and throw.
            get => new HangerPlacementConfigurationData
            {
                PlacementMode = (MultiRunActionModes)PlacementModeRadioGroup.EditValue,
                PlacementProfileName = ProfileComboBoxEdit.Text,
                AttachRodTo = (RodLengthOption)AttachRodToRadioGroup.EditValue,
                LinkedDocumentKey = (string)LinkedDocumentLookUpEdit.EditValue,
                ReferencePlaneId = (string)ReferencePlaneLookUpEdit.EditValue,
                DistanceBelowLevel = Convert.ToDouble(DistanceBelowLevelSpinEdit.Value)
            };
            set
            {
                PlacementModeRadioGroup.EditValue = value.PlacementMode;
                ProfileComboBoxEdit.Text = value.PlacementProfileName;
                AttachRodToRadioGroup.EditValue = value.AttachRodTo;
                LinkedDocumentLookUpEdit.EditValue = value.LinkedDocumentKey;
                ReferencePlaneLookUpEdit.EditValue = value.ReferencePlaneId;
                // SpinEdit works in decimal, so a NaN, infinite or out-of-range distance throws
                // OverflowException here.
                DistanceBelowLevelSpinEdit.Value = Convert.ToDecimal(value.DistanceBelowLevel);
                // Called directly because no change event fires when AttachRodTo equals the value
                // already shown.
                UpdateAttachmentEditors();
            }
        }

        /// <summary>
        /// Each access creates a command only to read its metadata.
        /// </summary>
        public string Title => new HangerPlacementCommand().InternalName;

        public Stream IconResource => new HangerPlacementCommand().IconResource;

        public string HelpLink => new HangerPlacementCommand().HelpTopic;

        public Action SaveToRevit { get; set; }

        public void Execute()
        {
        }

        /// <summary>
        /// Only the editor that the chosen attachment reads is enabled.
        /// </summary>
        private void UpdateAttachmentEditors()
        {
            object attachRodTo = AttachRodToRadioGroup.EditValue;
            // Equals is called on the enum, so a null EditValue gives false instead of throwing.
            // With ToStructureAbove or no choice, all three editors stay disabled.
            LinkedDocumentLookUpEdit.Enabled = RodLengthOption.ToStructureLink.Equals(attachRodTo);
            ReferencePlaneLookUpEdit.Enabled = RodLengthOption.ToReferencePlane.Equals(attachRodTo);
            DistanceBelowLevelSpinEdit.Enabled = RodLengthOption.DistanceBelowLevelAbove.Equals(attachRodTo);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HangerPlacementDialog));
            this.ConfigurationFormAction = new alleBex.Core.Revit.UI.ConfigurationFormAction();
            this.PlacementModeRadioGroup = new DevExpress.XtraEditors.RadioGroup();
            this.ProfileLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.ProfileComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.AttachRodToRadioGroup = new DevExpress.XtraEditors.RadioGroup();
            this.LinkedDocumentLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.LinkedDocumentLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.ReferencePlaneLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.ReferencePlaneLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.DistanceBelowLevelLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.DistanceBelowLevelSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            ((System.ComponentModel.ISupportInitialize)(this.PlacementModeRadioGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProfileComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AttachRodToRadioGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LinkedDocumentLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReferencePlaneLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DistanceBelowLevelSpinEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // ConfigurationFormAction
            this.ConfigurationFormAction.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ConfigurationFormAction.Name = "ConfigurationFormAction";
            // PlacementModeRadioGroup
            this.PlacementModeRadioGroup.Location = new System.Drawing.Point(12, 12);
            this.PlacementModeRadioGroup.Name = "PlacementModeRadioGroup";
            this.PlacementModeRadioGroup.Properties.Columns = 1;
            this.PlacementModeRadioGroup.Size = new System.Drawing.Size(360, 72);
            // ProfileLabelControl
            this.ProfileLabelControl.Location = new System.Drawing.Point(12, 95);
            this.ProfileLabelControl.Name = "ProfileLabelControl";
            this.ProfileLabelControl.Text = resources.GetString("ProfileLabelControl.Text");
            // ProfileComboBoxEdit
            this.ProfileComboBoxEdit.Location = new System.Drawing.Point(172, 92);
            this.ProfileComboBoxEdit.Name = "ProfileComboBoxEdit";
            this.ProfileComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ProfileComboBoxEdit.Size = new System.Drawing.Size(200, 20);
            // AttachRodToRadioGroup
            this.AttachRodToRadioGroup.Location = new System.Drawing.Point(12, 122);
            this.AttachRodToRadioGroup.Name = "AttachRodToRadioGroup";
            this.AttachRodToRadioGroup.Properties.Columns = 1;
            this.AttachRodToRadioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(RodLengthOption.ToStructureLink, resources.GetString("AttachRodToRadioGroup.Properties.Items")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(RodLengthOption.ToStructureAbove, resources.GetString("AttachRodToRadioGroup.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(RodLengthOption.ToReferencePlane, resources.GetString("AttachRodToRadioGroup.Properties.Items2")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(RodLengthOption.DistanceBelowLevelAbove, resources.GetString("AttachRodToRadioGroup.Properties.Items3"))});
            this.AttachRodToRadioGroup.Size = new System.Drawing.Size(360, 96);
            // LinkedDocumentLabelControl
            this.LinkedDocumentLabelControl.Location = new System.Drawing.Point(12, 229);
            this.LinkedDocumentLabelControl.Name = "LinkedDocumentLabelControl";
            this.LinkedDocumentLabelControl.Text = resources.GetString("LinkedDocumentLabelControl.Text");
            // LinkedDocumentLookUpEdit
            this.LinkedDocumentLookUpEdit.Location = new System.Drawing.Point(172, 226);
            this.LinkedDocumentLookUpEdit.Name = "LinkedDocumentLookUpEdit";
            this.LinkedDocumentLookUpEdit.Properties.DisplayMember = "Value";
            this.LinkedDocumentLookUpEdit.Properties.ShowHeader = false;
            this.LinkedDocumentLookUpEdit.Properties.ValueMember = "Key";
            this.LinkedDocumentLookUpEdit.Size = new System.Drawing.Size(200, 20);
            // ReferencePlaneLabelControl
            this.ReferencePlaneLabelControl.Location = new System.Drawing.Point(12, 255);
            this.ReferencePlaneLabelControl.Name = "ReferencePlaneLabelControl";
            this.ReferencePlaneLabelControl.Text = resources.GetString("ReferencePlaneLabelControl.Text");
            // ReferencePlaneLookUpEdit
            this.ReferencePlaneLookUpEdit.Location = new System.Drawing.Point(172, 252);
            this.ReferencePlaneLookUpEdit.Name = "ReferencePlaneLookUpEdit";
            this.ReferencePlaneLookUpEdit.Properties.DisplayMember = "Value";
            this.ReferencePlaneLookUpEdit.Properties.ShowHeader = false;
            this.ReferencePlaneLookUpEdit.Properties.ValueMember = "Key";
            this.ReferencePlaneLookUpEdit.Size = new System.Drawing.Size(200, 20);
            // DistanceBelowLevelLabelControl
            this.DistanceBelowLevelLabelControl.Location = new System.Drawing.Point(12, 281);
            this.DistanceBelowLevelLabelControl.Name = "DistanceBelowLevelLabelControl";
            this.DistanceBelowLevelLabelControl.Text = resources.GetString("DistanceBelowLevelLabelControl.Text");
            // DistanceBelowLevelSpinEdit
            this.DistanceBelowLevelSpinEdit.Location = new System.Drawing.Point(172, 278);
            this.DistanceBelowLevelSpinEdit.Name = "DistanceBelowLevelSpinEdit";
            this.DistanceBelowLevelSpinEdit.Size = new System.Drawing.Size(200, 20);
            // HangerPlacementDialog
            this.ClientSize = new System.Drawing.Size(384, 361);
            this.Controls.Add(this.PlacementModeRadioGroup);
            this.Controls.Add(this.ProfileLabelControl);
            this.Controls.Add(this.ProfileComboBoxEdit);
            this.Controls.Add(this.AttachRodToRadioGroup);
            this.Controls.Add(this.LinkedDocumentLabelControl);
            this.Controls.Add(this.LinkedDocumentLookUpEdit);
            this.Controls.Add(this.ReferencePlaneLabelControl);
            this.Controls.Add(this.ReferencePlaneLookUpEdit);
            this.Controls.Add(this.DistanceBelowLevelLabelControl);
            this.Controls.Add(this.DistanceBelowLevelSpinEdit);
            this.Controls.Add(this.ConfigurationFormAction);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HangerPlacementDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.PlacementModeRadioGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProfileComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AttachRodToRadioGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LinkedDocumentLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReferencePlaneLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DistanceBelowLevelSpinEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
