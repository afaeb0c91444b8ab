namespace alleBex.Core.Revit.HangerPlacement.Forms {
    using System;

    internal partial class HangerFamiliesConfigurationBase : DialogFormBase {

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HangerFamiliesConfigurationBase));
            this.ConfigurationFormAction = new alleBex.Core.Revit.UI.ConfigurationFormAction();
            this.BarManager = new DevExpress.XtraBars.BarManager(this.components);
            this.ProfileBar = new DevExpress.XtraBars.Bar();
            this.NewProfileButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.RenameProfileButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.CopyProfileButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.DeleteProfileButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.ProfileBarDockControl = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.ProfileGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.TabControl = new DevExpress.XtraTab.XtraTabControl();
            this.PlacementTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.CommonPlacementGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.AlignToInsulationCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.SpacingLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.SpacingTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.FromEndLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.FromEndTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.WidthRoundingComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.WidthRoundingLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.HangerSelectionGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.HangerSelectionRadioGroup = new DevExpress.XtraEditors.RadioGroup();
            this.ProductOptionsTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.FamilySettingsTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.HardwareSizeGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.HardwareSizeLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.TrapezeTypeGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.HangerAttachmentLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.HangerTypeLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.AutoDetectTypeCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.HangerAttachmentLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.StrutConfigurationGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.Tier1StrutTypeRadioGroup = new DevExpress.XtraEditors.RadioGroup();
            this.Tier2StrutTypeRadioGroup = new DevExpress.XtraEditors.RadioGroup();
            this.Tier3StrutTypeRadioGroup = new DevExpress.XtraEditors.RadioGroup();
            this.Tier4StrutTypeRadioGroup = new DevExpress.XtraEditors.RadioGroup();
            this.StrutBackToBackPictureEdit = new DevExpress.XtraEditors.PictureEdit();
            this.StrutInvertedPictureEdit = new DevExpress.XtraEditors.PictureEdit();
            this.StrutStandardPictureEdit = new DevExpress.XtraEditors.PictureEdit();
            this.ContentPositionLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.StrutSizeLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.StrutTypeLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.Tier4LabelControl = new DevExpress.XtraEditors.LabelControl();
            this.Tier3LabelControl = new DevExpress.XtraEditors.LabelControl();
            this.Tier2LabelControl = new DevExpress.XtraEditors.LabelControl();
            this.Tier1LabelControl = new DevExpress.XtraEditors.LabelControl();
            this.Tier4StrutSizeLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.Tier3StrutSizeLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.Tier2StrutSizeLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.Tier1StrutSizeLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.Tier1PositionLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.Tier2PositionLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.Tier3PositionLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.Tier4PositionLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.RodConfigurationGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.UseBeamClampOnOffsetCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.BeamOffsetLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.BeamOffsetTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.GapDistanceLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.GapDistanceTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.CenterRodGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.CenterRodMinWidthTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.CenterRodMinWidthCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.CenterRodAllHangerCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.CenterRodNoneCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.CollisionDetectionTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.CollisionAdjustmentGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.CollisionAutoCorrectCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.OverrideDistanceFromEndCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.HighlightImmovableHangersCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.MaximumStrutLengthLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.MaximumStrutLengthTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.MaximumStretchLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.MaximumStretchTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.StretchIntervalLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.StretchIntervalTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.MaximumMovementLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.MaximumMovementTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.MovementIntervalLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.ToleranceLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.CollisionPreferenceLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.CollisionPreferenceLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.CollisionAdjustmentCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.ToleranceComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.MovementIntervalTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.ProfileComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ClashHighlightColorGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.ClashHighlightColorEdit = new DevExpress.XtraEditors.ColorEdit();
            ((System.ComponentModel.ISupportInitialize)(this.BarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProfileGroupControl)).BeginInit();
            this.ProfileGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).BeginInit();
            this.TabControl.SuspendLayout();
            this.PlacementTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CommonPlacementGroupControl)).BeginInit();
            this.CommonPlacementGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AlignToInsulationCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SpacingTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FromEndTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WidthRoundingComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HangerSelectionGroupControl)).BeginInit();
            this.HangerSelectionGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HangerSelectionRadioGroup.Properties)).BeginInit();
            this.FamilySettingsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HardwareSizeGroupControl)).BeginInit();
            this.HardwareSizeGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HardwareSizeLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrapezeTypeGroupControl)).BeginInit();
            this.TrapezeTypeGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HangerTypeLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AutoDetectTypeCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HangerAttachmentLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StrutConfigurationGroupControl)).BeginInit();
            this.StrutConfigurationGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Tier1StrutTypeRadioGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tier2StrutTypeRadioGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tier3StrutTypeRadioGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tier4StrutTypeRadioGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StrutBackToBackPictureEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StrutInvertedPictureEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StrutStandardPictureEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tier4StrutSizeLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tier3StrutSizeLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tier2StrutSizeLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tier1StrutSizeLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tier1PositionLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tier2PositionLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tier3PositionLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tier4PositionLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RodConfigurationGroupControl)).BeginInit();
            this.RodConfigurationGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UseBeamClampOnOffsetCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BeamOffsetTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GapDistanceTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CenterRodGroupControl)).BeginInit();
            this.CenterRodGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CenterRodMinWidthTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CenterRodMinWidthCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CenterRodAllHangerCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CenterRodNoneCheckEdit.Properties)).BeginInit();
            this.CollisionDetectionTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CollisionAdjustmentGroupControl)).BeginInit();
            this.CollisionAdjustmentGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CollisionAutoCorrectCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OverrideDistanceFromEndCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HighlightImmovableHangersCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaximumStrutLengthTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaximumStretchTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StretchIntervalTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaximumMovementTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CollisionPreferenceLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CollisionAdjustmentCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToleranceComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MovementIntervalTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProfileComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClashHighlightColorGroupControl)).BeginInit();
            this.ClashHighlightColorGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ClashHighlightColorEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ConfigurationFormAction
            // 
            resources.ApplyResources(this.ConfigurationFormAction, "ConfigurationFormAction");
            this.ConfigurationFormAction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ConfigurationFormAction.Location = new System.Drawing.Point(849, 673);
            this.ConfigurationFormAction.Name = "ConfigurationFormAction";
            this.ConfigurationFormAction.Size = new System.Drawing.Size(176, 48);
            this.ConfigurationFormAction.TabIndex = 5;
            // 
            // BarManager
            // 
            this.BarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.ProfileBar});
            this.BarManager.DockControls.Add(this.barDockControlTop);
            this.BarManager.DockControls.Add(this.barDockControlBottom);
            this.BarManager.DockControls.Add(this.barDockControlLeft);
            this.BarManager.DockControls.Add(this.barDockControlRight);
            this.BarManager.DockControls.Add(this.ProfileBarDockControl);
            this.BarManager.Form = this;
            this.BarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.NewProfileButtonItem,
            this.RenameProfileButtonItem,
            this.CopyProfileButtonItem,
            this.DeleteProfileButtonItem});
            this.BarManager.MaxItemId = 4;
            // 
            // ProfileBar
            // 
            this.ProfileBar.BarName = "ProfileMenuBar";
            this.ProfileBar.DockCol = 0;
            this.ProfileBar.DockRow = 0;
            this.ProfileBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.ProfileBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.NewProfileButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.RenameProfileButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.CopyProfileButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.DeleteProfileButtonItem)});
            this.ProfileBar.StandaloneBarDockControl = this.ProfileBarDockControl;
            resources.ApplyResources(this.ProfileBar, "ProfileBar");
            this.ProfileBar.Text = "ProfileMenuBar";
            // 
            // NewProfileButtonItem
            // 
            resources.ApplyResources(this.NewProfileButtonItem, "NewProfileButtonItem");
            this.NewProfileButtonItem.Caption = "New";
            this.NewProfileButtonItem.Id = 0;
            this.NewProfileButtonItem.Name = "NewProfileButtonItem";
            // 
            // RenameProfileButtonItem
            // 
            resources.ApplyResources(this.RenameProfileButtonItem, "RenameProfileButtonItem");
            this.RenameProfileButtonItem.Caption = "Rename";
            this.RenameProfileButtonItem.Id = 1;
            this.RenameProfileButtonItem.Name = "RenameProfileButtonItem";
            // 
            // CopyProfileButtonItem
            // 
            resources.ApplyResources(this.CopyProfileButtonItem, "CopyProfileButtonItem");
            this.CopyProfileButtonItem.Caption = "Copy";
            this.CopyProfileButtonItem.Id = 2;
            this.CopyProfileButtonItem.Name = "CopyProfileButtonItem";
            // 
            // DeleteProfileButtonItem
            // 
            resources.ApplyResources(this.DeleteProfileButtonItem, "DeleteProfileButtonItem");
            this.DeleteProfileButtonItem.Caption = "Delete";
            this.DeleteProfileButtonItem.Id = 3;
            this.DeleteProfileButtonItem.Name = "DeleteProfileButtonItem";
            // 
            // ProfileBarDockControl
            // 
            resources.ApplyResources(this.ProfileBarDockControl, "ProfileBarDockControl");
            this.ProfileBarDockControl.CausesValidation = false;
            this.ProfileBarDockControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.ProfileBarDockControl.Location = new System.Drawing.Point(0, 0);
            this.ProfileBarDockControl.Manager = this.BarManager;
            this.ProfileBarDockControl.Name = "ProfileBarDockControl";
            this.ProfileBarDockControl.Size = new System.Drawing.Size(1048, 30);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.BarManager;
            this.barDockControlTop.Size = new System.Drawing.Size(1048, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 730);
            this.barDockControlBottom.Manager = this.BarManager;
            this.barDockControlBottom.Size = new System.Drawing.Size(1048, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.BarManager;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 730);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1048, 0);
            this.barDockControlRight.Manager = this.BarManager;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 730);
            // 
            // ProfileGroupControl
            // 
            resources.ApplyResources(this.ProfileGroupControl, "ProfileGroupControl");
            this.ProfileGroupControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ProfileGroupControl.Controls.Add(this.TabControl);
            this.ProfileGroupControl.Controls.Add(this.ProfileBarDockControl);
            this.ProfileGroupControl.Controls.Add(this.ProfileComboBoxEdit);
            this.ProfileGroupControl.Location = new System.Drawing.Point(13, 12);
            this.ProfileGroupControl.Name = "ProfileGroupControl";
            this.ProfileGroupControl.Size = new System.Drawing.Size(1048, 656);
            this.ProfileGroupControl.TabIndex = 6;
            // 
            // TabControl
            // 
            resources.ApplyResources(this.TabControl, "TabControl");
            this.TabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TabControl.Location = new System.Drawing.Point(13, 84);
            this.TabControl.Name = "TabControl";
            this.TabControl.SelectedTabPage = this.PlacementTabPage;
            this.TabControl.Size = new System.Drawing.Size(1020, 561);
            this.TabControl.TabIndex = 0;
            this.TabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.PlacementTabPage,
            this.ProductOptionsTabPage,
            this.FamilySettingsTabPage,
            this.CollisionDetectionTabPage});
            // 
            // PlacementTabPage
            // 
            this.PlacementTabPage.Controls.Add(this.CommonPlacementGroupControl);
            this.PlacementTabPage.Controls.Add(this.HangerSelectionGroupControl);
            this.PlacementTabPage.Name = "PlacementTabPage";
            resources.ApplyResources(this.PlacementTabPage, "PlacementTabPage");
            this.PlacementTabPage.Size = new System.Drawing.Size(1014, 533);
            this.PlacementTabPage.Text = "Placement";
            // 
            // CommonPlacementGroupControl
            // 
            resources.ApplyResources(this.CommonPlacementGroupControl, "CommonPlacementGroupControl");
            this.CommonPlacementGroupControl.Controls.Add(this.AlignToInsulationCheckEdit);
            this.CommonPlacementGroupControl.Controls.Add(this.SpacingLabelControl);
            this.CommonPlacementGroupControl.Controls.Add(this.SpacingTextEdit);
            this.CommonPlacementGroupControl.Controls.Add(this.FromEndLabelControl);
            this.CommonPlacementGroupControl.Controls.Add(this.FromEndTextEdit);
            this.CommonPlacementGroupControl.Controls.Add(this.WidthRoundingComboBoxEdit);
            this.CommonPlacementGroupControl.Controls.Add(this.WidthRoundingLabelControl);
            this.CommonPlacementGroupControl.Location = new System.Drawing.Point(3, 3);
            this.CommonPlacementGroupControl.MinimumSize = new System.Drawing.Size(0, 125);
            this.CommonPlacementGroupControl.Name = "CommonPlacementGroupControl";
            this.CommonPlacementGroupControl.Size = new System.Drawing.Size(260, 318);
            this.CommonPlacementGroupControl.TabIndex = 0;
            this.CommonPlacementGroupControl.Text = "Common Placement Settings";
            // 
            // AlignToInsulationCheckEdit
            // 
            resources.ApplyResources(this.AlignToInsulationCheckEdit, "AlignToInsulationCheckEdit");
            this.AlignToInsulationCheckEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.AlignToInsulationCheckEdit.Location = new System.Drawing.Point(119, 122);
            this.AlignToInsulationCheckEdit.MenuManager = this.BarManager;
            this.AlignToInsulationCheckEdit.MinimumSize = new System.Drawing.Size(0, 25);
            this.AlignToInsulationCheckEdit.Name = "AlignToInsulationCheckEdit";
            this.AlignToInsulationCheckEdit.Properties.Caption = "";
            this.AlignToInsulationCheckEdit.Size = new System.Drawing.Size(28, 30);
            this.AlignToInsulationCheckEdit.TabIndex = 3;
            // 
            // SpacingLabelControl
            // 
            resources.ApplyResources(this.SpacingLabelControl, "SpacingLabelControl");
            this.SpacingLabelControl.Location = new System.Drawing.Point(46, 165);
            this.SpacingLabelControl.Name = "SpacingLabelControl";
            this.SpacingLabelControl.Size = new System.Drawing.Size(48, 19);
            this.SpacingLabelControl.TabIndex = 4;
            this.SpacingLabelControl.Text = "Spacing:";
            this.SpacingLabelControl.ToolTip = "The maximum distance that is allowed before placing a new pipe hanger";
            this.SpacingLabelControl.ToolTipController = this.toolTipController;
            // 
            // SpacingTextEdit
            // 
            resources.ApplyResources(this.SpacingTextEdit, "SpacingTextEdit");
            this.SpacingTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.SpacingTextEdit.Location = new System.Drawing.Point(119, 165);
            this.SpacingTextEdit.MinimumSize = new System.Drawing.Size(0, 25);
            this.SpacingTextEdit.Name = "SpacingTextEdit";
            this.SpacingTextEdit.Size = new System.Drawing.Size(85, 26);
            this.SpacingTextEdit.TabIndex = 5;
            this.SpacingTextEdit.ToolTipController = this.toolTipController;
            // 
            // FromEndLabelControl
            // 
            resources.ApplyResources(this.FromEndLabelControl, "FromEndLabelControl");
            this.FromEndLabelControl.Location = new System.Drawing.Point(32, 208);
            this.FromEndLabelControl.Name = "FromEndLabelControl";
            this.FromEndLabelControl.Size = new System.Drawing.Size(63, 19);
            this.FromEndLabelControl.TabIndex = 6;
            this.FromEndLabelControl.Text = "From End:";
            this.FromEndLabelControl.ToolTip = "The distance from the ends of pipe that will have hangers placed.";
            this.FromEndLabelControl.ToolTipController = this.toolTipController;
            // 
            // FromEndTextEdit
            // 
            resources.ApplyResources(this.FromEndTextEdit, "FromEndTextEdit");
            this.FromEndTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.FromEndTextEdit.Location = new System.Drawing.Point(119, 208);
            this.FromEndTextEdit.MinimumSize = new System.Drawing.Size(0, 25);
            this.FromEndTextEdit.Name = "FromEndTextEdit";
            this.FromEndTextEdit.Size = new System.Drawing.Size(85, 26);
            this.FromEndTextEdit.TabIndex = 7;
            this.FromEndTextEdit.ToolTipController = this.toolTipController;
            // 
            // WidthRoundingComboBoxEdit
            // 
            resources.ApplyResources(this.WidthRoundingComboBoxEdit, "WidthRoundingComboBoxEdit");
            this.WidthRoundingComboBoxEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.WidthRoundingComboBoxEdit.Location = new System.Drawing.Point(154, 251);
            this.WidthRoundingComboBoxEdit.MinimumSize = new System.Drawing.Size(0, 25);
            this.WidthRoundingComboBoxEdit.Name = "WidthRoundingComboBoxEdit";
            this.WidthRoundingComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.WidthRoundingComboBoxEdit.Size = new System.Drawing.Size(95, 26);
            this.WidthRoundingComboBoxEdit.TabIndex = 1;
            // 
            // WidthRoundingLabelControl
            // 
            resources.ApplyResources(this.WidthRoundingLabelControl, "WidthRoundingLabelControl");
            this.WidthRoundingLabelControl.Location = new System.Drawing.Point(30, 251);
            this.WidthRoundingLabelControl.Name = "WidthRoundingLabelControl";
            this.WidthRoundingLabelControl.Size = new System.Drawing.Size(65, 19);
            this.WidthRoundingLabelControl.TabIndex = 0;
            this.WidthRoundingLabelControl.Text = "Increment:";
            this.WidthRoundingLabelControl.ToolTip = "The maximum distance that is allowed before placing a new pipe hanger";
            // 
            // HangerSelectionGroupControl
            // 
            resources.ApplyResources(this.HangerSelectionGroupControl, "HangerSelectionGroupControl");
            this.HangerSelectionGroupControl.Controls.Add(this.HangerSelectionRadioGroup);
            this.HangerSelectionGroupControl.Location = new System.Drawing.Point(271, 3);
            this.HangerSelectionGroupControl.MinimumSize = new System.Drawing.Size(0, 125);
            this.HangerSelectionGroupControl.Name = "HangerSelectionGroupControl";
            this.HangerSelectionGroupControl.Size = new System.Drawing.Size(260, 318);
            this.HangerSelectionGroupControl.TabIndex = 2;
            this.HangerSelectionGroupControl.Text = "Hanger Selection";
            // 
            // HangerSelectionRadioGroup
            // 
            resources.ApplyResources(this.HangerSelectionRadioGroup, "HangerSelectionRadioGroup");
            this.HangerSelectionRadioGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.HangerSelectionRadioGroup.EditValue = true;
            this.HangerSelectionRadioGroup.Location = new System.Drawing.Point(2, 23);
            this.HangerSelectionRadioGroup.MenuManager = this.BarManager;
            this.HangerSelectionRadioGroup.Name = "HangerSelectionRadioGroup";
            this.HangerSelectionRadioGroup.Size = new System.Drawing.Size(256, 293);
            this.HangerSelectionRadioGroup.TabIndex = 1;
            // 
            // ProductOptionsTabPage
            // 
            this.ProductOptionsTabPage.Name = "ProductOptionsTabPage";
            resources.ApplyResources(this.ProductOptionsTabPage, "ProductOptionsTabPage");
            this.ProductOptionsTabPage.Size = new System.Drawing.Size(1014, 533);
            this.ProductOptionsTabPage.Text = "Product Options";
            // 
            // FamilySettingsTabPage
            // 
            this.FamilySettingsTabPage.Controls.Add(this.HardwareSizeGroupControl);
            this.FamilySettingsTabPage.Controls.Add(this.TrapezeTypeGroupControl);
            this.FamilySettingsTabPage.Controls.Add(this.StrutConfigurationGroupControl);
            this.FamilySettingsTabPage.Controls.Add(this.RodConfigurationGroupControl);
            this.FamilySettingsTabPage.Controls.Add(this.CenterRodGroupControl);
            this.FamilySettingsTabPage.Name = "FamilySettingsTabPage";
            resources.ApplyResources(this.FamilySettingsTabPage, "FamilySettingsTabPage");
            this.FamilySettingsTabPage.Size = new System.Drawing.Size(1014, 533);
            this.FamilySettingsTabPage.Text = "Family Settings";
            // 
            // HardwareSizeGroupControl
            // 
            resources.ApplyResources(this.HardwareSizeGroupControl, "HardwareSizeGroupControl");
            this.HardwareSizeGroupControl.Controls.Add(this.HardwareSizeLookUpEdit);
            this.HardwareSizeGroupControl.Location = new System.Drawing.Point(0, 3);
            this.HardwareSizeGroupControl.MinimumSize = new System.Drawing.Size(0, 125);
            this.HardwareSizeGroupControl.Name = "HardwareSizeGroupControl";
            this.HardwareSizeGroupControl.Size = new System.Drawing.Size(260, 125);
            this.HardwareSizeGroupControl.TabIndex = 8;
            this.HardwareSizeGroupControl.Text = "Hardware Size";
            // 
            // HardwareSizeLookUpEdit
            // 
            resources.ApplyResources(this.HardwareSizeLookUpEdit, "HardwareSizeLookUpEdit");
            this.HardwareSizeLookUpEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.HardwareSizeLookUpEdit.Location = new System.Drawing.Point(13, 23);
            this.HardwareSizeLookUpEdit.Name = "HardwareSizeLookUpEdit";
            this.HardwareSizeLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.HardwareSizeLookUpEdit.Size = new System.Drawing.Size(238, 26);
            this.HardwareSizeLookUpEdit.TabIndex = 0;
            // 
            // TrapezeTypeGroupControl
            // 
            resources.ApplyResources(this.TrapezeTypeGroupControl, "TrapezeTypeGroupControl");
            this.TrapezeTypeGroupControl.Controls.Add(this.HangerAttachmentLabelControl);
            this.TrapezeTypeGroupControl.Controls.Add(this.HangerTypeLookUpEdit);
            this.TrapezeTypeGroupControl.Controls.Add(this.AutoDetectTypeCheckEdit);
            this.TrapezeTypeGroupControl.Controls.Add(this.HangerAttachmentLookUpEdit);
            this.TrapezeTypeGroupControl.Location = new System.Drawing.Point(271, 3);
            this.TrapezeTypeGroupControl.MinimumSize = new System.Drawing.Size(0, 125);
            this.TrapezeTypeGroupControl.Name = "TrapezeTypeGroupControl";
            this.TrapezeTypeGroupControl.Size = new System.Drawing.Size(260, 192);
            this.TrapezeTypeGroupControl.TabIndex = 0;
            this.TrapezeTypeGroupControl.Text = "Trapeze Type Settings";
            // 
            // HangerAttachmentLabelControl
            // 
            resources.ApplyResources(this.HangerAttachmentLabelControl, "HangerAttachmentLabelControl");
            this.HangerAttachmentLabelControl.Location = new System.Drawing.Point(14, 96);
            this.HangerAttachmentLabelControl.MinimumSize = new System.Drawing.Size(0, 25);
            this.HangerAttachmentLabelControl.Name = "HangerAttachmentLabelControl";
            this.HangerAttachmentLabelControl.Size = new System.Drawing.Size(77, 19);
            this.HangerAttachmentLabelControl.TabIndex = 3;
            this.HangerAttachmentLabelControl.Text = "Attchmnt Type";
            // 
            // HangerTypeLookUpEdit
            // 
            resources.ApplyResources(this.HangerTypeLookUpEdit, "HangerTypeLookUpEdit");
            this.HangerTypeLookUpEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.HangerTypeLookUpEdit.Location = new System.Drawing.Point(13, 58);
            this.HangerTypeLookUpEdit.Name = "HangerTypeLookUpEdit";
            this.HangerTypeLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.HangerTypeLookUpEdit.Size = new System.Drawing.Size(238, 26);
            this.HangerTypeLookUpEdit.TabIndex = 1;
            // 
            // AutoDetectTypeCheckEdit
            // 
            resources.ApplyResources(this.AutoDetectTypeCheckEdit, "AutoDetectTypeCheckEdit");
            this.AutoDetectTypeCheckEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.AutoDetectTypeCheckEdit.Location = new System.Drawing.Point(118, 22);
            this.AutoDetectTypeCheckEdit.MinimumSize = new System.Drawing.Size(0, 25);
            this.AutoDetectTypeCheckEdit.Name = "AutoDetectTypeCheckEdit";
            this.AutoDetectTypeCheckEdit.Properties.Caption = "Auto Detect (* Novaform)";
            this.AutoDetectTypeCheckEdit.Size = new System.Drawing.Size(155, 30);
            this.AutoDetectTypeCheckEdit.TabIndex = 0;
            this.AutoDetectTypeCheckEdit.ToolTipController = this.toolTipController;
            // 
            // HangerAttachmentLookUpEdit
            // 
            resources.ApplyResources(this.HangerAttachmentLookUpEdit, "HangerAttachmentLookUpEdit");
            this.HangerAttachmentLookUpEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.HangerAttachmentLookUpEdit.Location = new System.Drawing.Point(13, 94);
            this.HangerAttachmentLookUpEdit.Name = "HangerAttachmentLookUpEdit";
            this.HangerAttachmentLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.HangerAttachmentLookUpEdit.Size = new System.Drawing.Size(238, 26);
            this.HangerAttachmentLookUpEdit.TabIndex = 2;
            // 
            // StrutConfigurationGroupControl
            // 
            this.StrutConfigurationGroupControl.Controls.Add(this.Tier1StrutTypeRadioGroup);
            this.StrutConfigurationGroupControl.Controls.Add(this.Tier2StrutTypeRadioGroup);
            this.StrutConfigurationGroupControl.Controls.Add(this.Tier3StrutTypeRadioGroup);
            this.StrutConfigurationGroupControl.Controls.Add(this.Tier4StrutTypeRadioGroup);
            this.StrutConfigurationGroupControl.Controls.Add(this.StrutBackToBackPictureEdit);
            this.StrutConfigurationGroupControl.Controls.Add(this.StrutInvertedPictureEdit);
            this.StrutConfigurationGroupControl.Controls.Add(this.StrutStandardPictureEdit);
            this.StrutConfigurationGroupControl.Controls.Add(this.ContentPositionLabelControl);
            this.StrutConfigurationGroupControl.Controls.Add(this.StrutSizeLabelControl);
            this.StrutConfigurationGroupControl.Controls.Add(this.StrutTypeLabelControl);
            this.StrutConfigurationGroupControl.Controls.Add(this.Tier4LabelControl);
            this.StrutConfigurationGroupControl.Controls.Add(this.Tier3LabelControl);
            this.StrutConfigurationGroupControl.Controls.Add(this.Tier2LabelControl);
            this.StrutConfigurationGroupControl.Controls.Add(this.Tier1LabelControl);
            this.StrutConfigurationGroupControl.Controls.Add(this.Tier4StrutSizeLookUpEdit);
            this.StrutConfigurationGroupControl.Controls.Add(this.Tier3StrutSizeLookUpEdit);
            this.StrutConfigurationGroupControl.Controls.Add(this.Tier2StrutSizeLookUpEdit);
            this.StrutConfigurationGroupControl.Controls.Add(this.Tier1StrutSizeLookUpEdit);
            this.StrutConfigurationGroupControl.Controls.Add(this.Tier1PositionLookUpEdit);
            this.StrutConfigurationGroupControl.Controls.Add(this.Tier2PositionLookUpEdit);
            this.StrutConfigurationGroupControl.Controls.Add(this.Tier3PositionLookUpEdit);
            this.StrutConfigurationGroupControl.Controls.Add(this.Tier4PositionLookUpEdit);
            resources.ApplyResources(this.StrutConfigurationGroupControl, "StrutConfigurationGroupControl");
            this.StrutConfigurationGroupControl.Location = new System.Drawing.Point(542, 3);
            this.StrutConfigurationGroupControl.MinimumSize = new System.Drawing.Size(0, 125);
            this.StrutConfigurationGroupControl.Name = "StrutConfigurationGroupControl";
            this.StrutConfigurationGroupControl.Size = new System.Drawing.Size(400, 256);
            this.StrutConfigurationGroupControl.TabIndex = 3;
            this.StrutConfigurationGroupControl.Text = "Strut Configuration";
            // 
            // Tier1StrutTypeRadioGroup
            // 
            resources.ApplyResources(this.Tier1StrutTypeRadioGroup, "Tier1StrutTypeRadioGroup");
            this.Tier1StrutTypeRadioGroup.EditValue = true;
            this.Tier1StrutTypeRadioGroup.Location = new System.Drawing.Point(215, 28);
            this.Tier1StrutTypeRadioGroup.Name = "Tier1StrutTypeRadioGroup";
            this.Tier1StrutTypeRadioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "Standard"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "Inv."),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "B-B")});
            this.Tier1StrutTypeRadioGroup.Size = new System.Drawing.Size(140, 25);
            this.Tier1StrutTypeRadioGroup.TabIndex = 8;
            // 
            // Tier2StrutTypeRadioGroup
            // 
            resources.ApplyResources(this.Tier2StrutTypeRadioGroup, "Tier2StrutTypeRadioGroup");
            this.Tier2StrutTypeRadioGroup.EditValue = true;
            this.Tier2StrutTypeRadioGroup.Location = new System.Drawing.Point(215, 53);
            this.Tier2StrutTypeRadioGroup.Name = "Tier2StrutTypeRadioGroup";
            this.Tier2StrutTypeRadioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "Standard"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "Inv."),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "B-B")});
            this.Tier2StrutTypeRadioGroup.Size = new System.Drawing.Size(140, 25);
            this.Tier2StrutTypeRadioGroup.TabIndex = 9;
            // 
            // Tier3StrutTypeRadioGroup
            // 
            resources.ApplyResources(this.Tier3StrutTypeRadioGroup, "Tier3StrutTypeRadioGroup");
            this.Tier3StrutTypeRadioGroup.EditValue = true;
            this.Tier3StrutTypeRadioGroup.Location = new System.Drawing.Point(215, 78);
            this.Tier3StrutTypeRadioGroup.Name = "Tier3StrutTypeRadioGroup";
            this.Tier3StrutTypeRadioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "Standard"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "Inv."),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "B-B")});
            this.Tier3StrutTypeRadioGroup.Size = new System.Drawing.Size(140, 25);
            this.Tier3StrutTypeRadioGroup.TabIndex = 10;
            // 
            // Tier4StrutTypeRadioGroup
            // 
            resources.ApplyResources(this.Tier4StrutTypeRadioGroup, "Tier4StrutTypeRadioGroup");
            this.Tier4StrutTypeRadioGroup.EditValue = true;
            this.Tier4StrutTypeRadioGroup.Location = new System.Drawing.Point(215, 103);
            this.Tier4StrutTypeRadioGroup.Name = "Tier4StrutTypeRadioGroup";
            this.Tier4StrutTypeRadioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "Standard"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "Inv."),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "B-B")});
            this.Tier4StrutTypeRadioGroup.Size = new System.Drawing.Size(140, 25);
            this.Tier4StrutTypeRadioGroup.TabIndex = 11;
            // 
            // StrutBackToBackPictureEdit
            // 
            resources.ApplyResources(this.StrutBackToBackPictureEdit, "StrutBackToBackPictureEdit");
            this.StrutBackToBackPictureEdit.Location = new System.Drawing.Point(13, 128);
            this.StrutBackToBackPictureEdit.Name = "StrutBackToBackPictureEdit";
            this.StrutBackToBackPictureEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.StrutBackToBackPictureEdit.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Disabled;
            this.StrutBackToBackPictureEdit.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.StrutBackToBackPictureEdit.Size = new System.Drawing.Size(139, 123);
            this.StrutBackToBackPictureEdit.TabIndex = 15;
            this.StrutBackToBackPictureEdit.ToolTipController = this.toolTipController;
            this.StrutBackToBackPictureEdit.Visible = false;
            // 
            // StrutInvertedPictureEdit
            // 
            resources.ApplyResources(this.StrutInvertedPictureEdit, "StrutInvertedPictureEdit");
            this.StrutInvertedPictureEdit.Location = new System.Drawing.Point(157, 128);
            this.StrutInvertedPictureEdit.Name = "StrutInvertedPictureEdit";
            this.StrutInvertedPictureEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.StrutInvertedPictureEdit.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Disabled;
            this.StrutInvertedPictureEdit.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.StrutInvertedPictureEdit.Size = new System.Drawing.Size(104, 110);
            this.StrutInvertedPictureEdit.TabIndex = 14;
            this.StrutInvertedPictureEdit.ToolTipController = this.toolTipController;
            this.StrutInvertedPictureEdit.Visible = false;
            // 
            // StrutStandardPictureEdit
            // 
            resources.ApplyResources(this.StrutStandardPictureEdit, "StrutStandardPictureEdit");
            this.StrutStandardPictureEdit.Location = new System.Drawing.Point(35, 142);
            this.StrutStandardPictureEdit.Name = "StrutStandardPictureEdit";
            this.StrutStandardPictureEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.StrutStandardPictureEdit.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Disabled;
            this.StrutStandardPictureEdit.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.StrutStandardPictureEdit.Size = new System.Drawing.Size(83, 89);
            this.StrutStandardPictureEdit.TabIndex = 13;
            this.StrutStandardPictureEdit.ToolTipController = this.toolTipController;
            this.StrutStandardPictureEdit.Visible = false;
            // 
            // ContentPositionLabelControl
            // 
            this.ContentPositionLabelControl.Appearance.Options.UseTextOptions = true;
            this.ContentPositionLabelControl.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.ContentPositionLabelControl, "ContentPositionLabelControl");
            this.ContentPositionLabelControl.Location = new System.Drawing.Point(197, 4);
            this.ContentPositionLabelControl.MinimumSize = new System.Drawing.Size(0, 25);
            this.ContentPositionLabelControl.Name = "ContentPositionLabelControl";
            this.ContentPositionLabelControl.Size = new System.Drawing.Size(151, 19);
            this.ContentPositionLabelControl.TabIndex = 7;
            this.ContentPositionLabelControl.Text = "Dimension Label";
            // 
            // StrutSizeLabelControl
            // 
            this.StrutSizeLabelControl.Appearance.Options.UseTextOptions = true;
            this.StrutSizeLabelControl.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.StrutSizeLabelControl, "StrutSizeLabelControl");
            this.StrutSizeLabelControl.Location = new System.Drawing.Point(125, 4);
            this.StrutSizeLabelControl.MinimumSize = new System.Drawing.Size(0, 25);
            this.StrutSizeLabelControl.Name = "StrutSizeLabelControl";
            this.StrutSizeLabelControl.Size = new System.Drawing.Size(72, 19);
            this.StrutSizeLabelControl.TabIndex = 5;
            this.StrutSizeLabelControl.Text = "Strut Size";
            // 
            // StrutTypeLabelControl
            // 
            this.StrutTypeLabelControl.Appearance.Options.UseTextOptions = true;
            this.StrutTypeLabelControl.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.StrutTypeLabelControl, "StrutTypeLabelControl");
            this.StrutTypeLabelControl.Location = new System.Drawing.Point(203, 4);
            this.StrutTypeLabelControl.MinimumSize = new System.Drawing.Size(0, 25);
            this.StrutTypeLabelControl.Name = "StrutTypeLabelControl";
            this.StrutTypeLabelControl.Size = new System.Drawing.Size(140, 19);
            this.StrutTypeLabelControl.TabIndex = 3;
            this.StrutTypeLabelControl.Text = "Type";
            // 
            // Tier4LabelControl
            // 
            resources.ApplyResources(this.Tier4LabelControl, "Tier4LabelControl");
            this.Tier4LabelControl.Location = new System.Drawing.Point(10, 107);
            this.Tier4LabelControl.MinimumSize = new System.Drawing.Size(0, 25);
            this.Tier4LabelControl.Name = "Tier4LabelControl";
            this.Tier4LabelControl.Size = new System.Drawing.Size(10, 19);
            this.Tier4LabelControl.TabIndex = 32;
            this.Tier4LabelControl.Text = "4";
            // 
            // Tier3LabelControl
            // 
            resources.ApplyResources(this.Tier3LabelControl, "Tier3LabelControl");
            this.Tier3LabelControl.Location = new System.Drawing.Point(9, 82);
            this.Tier3LabelControl.MinimumSize = new System.Drawing.Size(0, 25);
            this.Tier3LabelControl.Name = "Tier3LabelControl";
            this.Tier3LabelControl.Size = new System.Drawing.Size(10, 19);
            this.Tier3LabelControl.TabIndex = 31;
            this.Tier3LabelControl.Text = "3";
            // 
            // Tier2LabelControl
            // 
            resources.ApplyResources(this.Tier2LabelControl, "Tier2LabelControl");
            this.Tier2LabelControl.Location = new System.Drawing.Point(9, 57);
            this.Tier2LabelControl.MinimumSize = new System.Drawing.Size(0, 25);
            this.Tier2LabelControl.Name = "Tier2LabelControl";
            this.Tier2LabelControl.Size = new System.Drawing.Size(10, 19);
            this.Tier2LabelControl.TabIndex = 30;
            this.Tier2LabelControl.Text = "2";
            // 
            // Tier1LabelControl
            // 
            resources.ApplyResources(this.Tier1LabelControl, "Tier1LabelControl");
            this.Tier1LabelControl.Location = new System.Drawing.Point(9, 32);
            this.Tier1LabelControl.MinimumSize = new System.Drawing.Size(0, 25);
            this.Tier1LabelControl.Name = "Tier1LabelControl";
            this.Tier1LabelControl.Size = new System.Drawing.Size(10, 19);
            this.Tier1LabelControl.TabIndex = 29;
            this.Tier1LabelControl.Text = "1";
            // 
            // Tier4StrutSizeLookUpEdit
            // 
            resources.ApplyResources(this.Tier4StrutSizeLookUpEdit, "Tier4StrutSizeLookUpEdit");
            this.Tier4StrutSizeLookUpEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.Tier4StrutSizeLookUpEdit.Location = new System.Drawing.Point(110, 103);
            this.Tier4StrutSizeLookUpEdit.MinimumSize = new System.Drawing.Size(0, 25);
            this.Tier4StrutSizeLookUpEdit.Name = "Tier4StrutSizeLookUpEdit";
            this.Tier4StrutSizeLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.Tier4StrutSizeLookUpEdit.Size = new System.Drawing.Size(90, 25);
            this.Tier4StrutSizeLookUpEdit.TabIndex = 4;
            // 
            // Tier3StrutSizeLookUpEdit
            // 
            resources.ApplyResources(this.Tier3StrutSizeLookUpEdit, "Tier3StrutSizeLookUpEdit");
            this.Tier3StrutSizeLookUpEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.Tier3StrutSizeLookUpEdit.Location = new System.Drawing.Point(110, 78);
            this.Tier3StrutSizeLookUpEdit.MinimumSize = new System.Drawing.Size(0, 25);
            this.Tier3StrutSizeLookUpEdit.Name = "Tier3StrutSizeLookUpEdit";
            this.Tier3StrutSizeLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.Tier3StrutSizeLookUpEdit.Size = new System.Drawing.Size(90, 25);
            this.Tier3StrutSizeLookUpEdit.TabIndex = 3;
            // 
            // Tier2StrutSizeLookUpEdit
            // 
            resources.ApplyResources(this.Tier2StrutSizeLookUpEdit, "Tier2StrutSizeLookUpEdit");
            this.Tier2StrutSizeLookUpEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.Tier2StrutSizeLookUpEdit.Location = new System.Drawing.Point(110, 53);
            this.Tier2StrutSizeLookUpEdit.MinimumSize = new System.Drawing.Size(0, 25);
            this.Tier2StrutSizeLookUpEdit.Name = "Tier2StrutSizeLookUpEdit";
            this.Tier2StrutSizeLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.Tier2StrutSizeLookUpEdit.Size = new System.Drawing.Size(90, 25);
            this.Tier2StrutSizeLookUpEdit.TabIndex = 2;
            // 
            // Tier1StrutSizeLookUpEdit
            // 
            resources.ApplyResources(this.Tier1StrutSizeLookUpEdit, "Tier1StrutSizeLookUpEdit");
            this.Tier1StrutSizeLookUpEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.Tier1StrutSizeLookUpEdit.Location = new System.Drawing.Point(110, 28);
            this.Tier1StrutSizeLookUpEdit.MinimumSize = new System.Drawing.Size(0, 25);
            this.Tier1StrutSizeLookUpEdit.Name = "Tier1StrutSizeLookUpEdit";
            this.Tier1StrutSizeLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.Tier1StrutSizeLookUpEdit.Size = new System.Drawing.Size(90, 25);
            this.Tier1StrutSizeLookUpEdit.TabIndex = 1;
            // 
            // Tier1PositionLookUpEdit
            // 
            resources.ApplyResources(this.Tier1PositionLookUpEdit, "Tier1PositionLookUpEdit");
            this.Tier1PositionLookUpEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.Tier1PositionLookUpEdit.Location = new System.Drawing.Point(225, 28);
            this.Tier1PositionLookUpEdit.MinimumSize = new System.Drawing.Size(0, 25);
            this.Tier1PositionLookUpEdit.Name = "Tier1PositionLookUpEdit";
            this.Tier1PositionLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.Tier1PositionLookUpEdit.Size = new System.Drawing.Size(160, 25);
            this.Tier1PositionLookUpEdit.TabIndex = 4;
            // 
            // Tier2PositionLookUpEdit
            // 
            resources.ApplyResources(this.Tier2PositionLookUpEdit, "Tier2PositionLookUpEdit");
            this.Tier2PositionLookUpEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.Tier2PositionLookUpEdit.Location = new System.Drawing.Point(225, 53);
            this.Tier2PositionLookUpEdit.MinimumSize = new System.Drawing.Size(0, 25);
            this.Tier2PositionLookUpEdit.Name = "Tier2PositionLookUpEdit";
            this.Tier2PositionLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.Tier2PositionLookUpEdit.Size = new System.Drawing.Size(160, 25);
            this.Tier2PositionLookUpEdit.TabIndex = 5;
            // 
            // Tier3PositionLookUpEdit
            // 
            resources.ApplyResources(this.Tier3PositionLookUpEdit, "Tier3PositionLookUpEdit");
            this.Tier3PositionLookUpEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.Tier3PositionLookUpEdit.Location = new System.Drawing.Point(225, 78);
            this.Tier3PositionLookUpEdit.MinimumSize = new System.Drawing.Size(0, 25);
            this.Tier3PositionLookUpEdit.Name = "Tier3PositionLookUpEdit";
            this.Tier3PositionLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.Tier3PositionLookUpEdit.Size = new System.Drawing.Size(160, 25);
            this.Tier3PositionLookUpEdit.TabIndex = 6;
            // 
            // Tier4PositionLookUpEdit
            // 
            resources.ApplyResources(this.Tier4PositionLookUpEdit, "Tier4PositionLookUpEdit");
            this.Tier4PositionLookUpEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.Tier4PositionLookUpEdit.Location = new System.Drawing.Point(225, 103);
            this.Tier4PositionLookUpEdit.MinimumSize = new System.Drawing.Size(0, 25);
            this.Tier4PositionLookUpEdit.Name = "Tier4PositionLookUpEdit";
            this.Tier4PositionLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.Tier4PositionLookUpEdit.Size = new System.Drawing.Size(160, 25);
            this.Tier4PositionLookUpEdit.TabIndex = 7;
            // 
            // RodConfigurationGroupControl
            // 
            this.RodConfigurationGroupControl.Controls.Add(this.UseBeamClampOnOffsetCheckEdit);
            this.RodConfigurationGroupControl.Controls.Add(this.BeamOffsetLabelControl);
            this.RodConfigurationGroupControl.Controls.Add(this.BeamOffsetTextEdit);
            this.RodConfigurationGroupControl.Controls.Add(this.GapDistanceLabelControl);
            this.RodConfigurationGroupControl.Controls.Add(this.GapDistanceTextEdit);
            resources.ApplyResources(this.RodConfigurationGroupControl, "RodConfigurationGroupControl");
            this.RodConfigurationGroupControl.Location = new System.Drawing.Point(0, 134);
            this.RodConfigurationGroupControl.MinimumSize = new System.Drawing.Size(0, 125);
            this.RodConfigurationGroupControl.Name = "RodConfigurationGroupControl";
            this.RodConfigurationGroupControl.Size = new System.Drawing.Size(260, 125);
            this.RodConfigurationGroupControl.TabIndex = 1;
            this.RodConfigurationGroupControl.Text = "Rod Configuration";
            // 
            // UseBeamClampOnOffsetCheckEdit
            // 
            resources.ApplyResources(this.UseBeamClampOnOffsetCheckEdit, "UseBeamClampOnOffsetCheckEdit");
            this.UseBeamClampOnOffsetCheckEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.UseBeamClampOnOffsetCheckEdit.Location = new System.Drawing.Point(50, 22);
            this.UseBeamClampOnOffsetCheckEdit.MinimumSize = new System.Drawing.Size(0, 25);
            this.UseBeamClampOnOffsetCheckEdit.Name = "UseBeamClampOnOffsetCheckEdit";
            this.UseBeamClampOnOffsetCheckEdit.Properties.Caption = "";
            this.UseBeamClampOnOffsetCheckEdit.Size = new System.Drawing.Size(28, 30);
            this.UseBeamClampOnOffsetCheckEdit.TabIndex = 0;
            this.UseBeamClampOnOffsetCheckEdit.ToolTipController = this.toolTipController;
            // 
            // BeamOffsetLabelControl
            // 
            resources.ApplyResources(this.BeamOffsetLabelControl, "BeamOffsetLabelControl");
            this.BeamOffsetLabelControl.Enabled = false;
            this.BeamOffsetLabelControl.Location = new System.Drawing.Point(33, 65);
            this.BeamOffsetLabelControl.Name = "BeamOffsetLabelControl";
            this.BeamOffsetLabelControl.Size = new System.Drawing.Size(62, 19);
            this.BeamOffsetLabelControl.TabIndex = 10;
            this.BeamOffsetLabelControl.Text = "Maximum:";
            this.BeamOffsetLabelControl.ToolTip = "The maximum distance that is allowed before placing a new pipe hanger";
            this.BeamOffsetLabelControl.ToolTipController = this.toolTipController;
            // 
            // BeamOffsetTextEdit
            // 
            resources.ApplyResources(this.BeamOffsetTextEdit, "BeamOffsetTextEdit");
            this.BeamOffsetTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.BeamOffsetTextEdit.Enabled = false;
            this.BeamOffsetTextEdit.Location = new System.Drawing.Point(101, 65);
            this.BeamOffsetTextEdit.MinimumSize = new System.Drawing.Size(0, 25);
            this.BeamOffsetTextEdit.Name = "BeamOffsetTextEdit";
            this.BeamOffsetTextEdit.Size = new System.Drawing.Size(70, 26);
            this.BeamOffsetTextEdit.TabIndex = 1;
            this.BeamOffsetTextEdit.ToolTipController = this.toolTipController;
            // 
            // GapDistanceLabelControl
            // 
            resources.ApplyResources(this.GapDistanceLabelControl, "GapDistanceLabelControl");
            this.GapDistanceLabelControl.Location = new System.Drawing.Point(22, 98);
            this.GapDistanceLabelControl.Name = "GapDistanceLabelControl";
            this.GapDistanceLabelControl.Size = new System.Drawing.Size(72, 19);
            this.GapDistanceLabelControl.TabIndex = 2;
            this.GapDistanceLabelControl.Text = "Rod Length:";
            this.GapDistanceLabelControl.ToolTip = "The maximum distance that is allowed before placing a new pipe hanger";
            // 
            // GapDistanceTextEdit
            // 
            resources.ApplyResources(this.GapDistanceTextEdit, "GapDistanceTextEdit");
            this.GapDistanceTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.GapDistanceTextEdit.Location = new System.Drawing.Point(101, 98);
            this.GapDistanceTextEdit.MinimumSize = new System.Drawing.Size(0, 25);
            this.GapDistanceTextEdit.Name = "GapDistanceTextEdit";
            this.GapDistanceTextEdit.Size = new System.Drawing.Size(70, 26);
            this.GapDistanceTextEdit.TabIndex = 3;
            // 
            // CenterRodGroupControl
            // 
            resources.ApplyResources(this.CenterRodGroupControl, "CenterRodGroupControl");
            this.CenterRodGroupControl.Controls.Add(this.CenterRodMinWidthTextEdit);
            this.CenterRodGroupControl.Controls.Add(this.CenterRodMinWidthCheckEdit);
            this.CenterRodGroupControl.Controls.Add(this.CenterRodAllHangerCheckEdit);
            this.CenterRodGroupControl.Controls.Add(this.CenterRodNoneCheckEdit);
            this.CenterRodGroupControl.Location = new System.Drawing.Point(0, 265);
            this.CenterRodGroupControl.MinimumSize = new System.Drawing.Size(0, 125);
            this.CenterRodGroupControl.Name = "CenterRodGroupControl";
            this.CenterRodGroupControl.Size = new System.Drawing.Size(260, 125);
            this.CenterRodGroupControl.TabIndex = 2;
            this.CenterRodGroupControl.Text = "Center Rods";
            // 
            // CenterRodMinWidthTextEdit
            // 
            resources.ApplyResources(this.CenterRodMinWidthTextEdit, "CenterRodMinWidthTextEdit");
            this.CenterRodMinWidthTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.CenterRodMinWidthTextEdit.Location = new System.Drawing.Point(145, 53);
            this.CenterRodMinWidthTextEdit.MinimumSize = new System.Drawing.Size(0, 25);
            this.CenterRodMinWidthTextEdit.Name = "CenterRodMinWidthTextEdit";
            this.CenterRodMinWidthTextEdit.Size = new System.Drawing.Size(85, 26);
            this.CenterRodMinWidthTextEdit.TabIndex = 3;
            this.CenterRodMinWidthTextEdit.ToolTipController = this.toolTipController;
            // 
            // CenterRodMinWidthCheckEdit
            // 
            resources.ApplyResources(this.CenterRodMinWidthCheckEdit, "CenterRodMinWidthCheckEdit");
            this.CenterRodMinWidthCheckEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.CenterRodMinWidthCheckEdit.Location = new System.Drawing.Point(50, 53);
            this.CenterRodMinWidthCheckEdit.MinimumSize = new System.Drawing.Size(0, 25);
            this.CenterRodMinWidthCheckEdit.Name = "CenterRodMinWidthCheckEdit";
            this.CenterRodMinWidthCheckEdit.Properties.Caption = "Min Width";
            this.CenterRodMinWidthCheckEdit.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Radio;
            this.CenterRodMinWidthCheckEdit.Size = new System.Drawing.Size(28, 30);
            this.CenterRodMinWidthCheckEdit.TabIndex = 2;
            this.CenterRodMinWidthCheckEdit.ToolTipController = this.toolTipController;
            // 
            // CenterRodAllHangerCheckEdit
            // 
            resources.ApplyResources(this.CenterRodAllHangerCheckEdit, "CenterRodAllHangerCheckEdit");
            this.CenterRodAllHangerCheckEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.CenterRodAllHangerCheckEdit.EditValue = true;
            this.CenterRodAllHangerCheckEdit.Location = new System.Drawing.Point(50, 23);
            this.CenterRodAllHangerCheckEdit.MinimumSize = new System.Drawing.Size(0, 25);
            this.CenterRodAllHangerCheckEdit.Name = "CenterRodAllHangerCheckEdit";
            this.CenterRodAllHangerCheckEdit.Properties.Caption = "All Hanger";
            this.CenterRodAllHangerCheckEdit.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Radio;
            this.CenterRodAllHangerCheckEdit.Size = new System.Drawing.Size(28, 30);
            this.CenterRodAllHangerCheckEdit.TabIndex = 1;
            // 
            // CenterRodNoneCheckEdit
            // 
            resources.ApplyResources(this.CenterRodNoneCheckEdit, "CenterRodNoneCheckEdit");
            this.CenterRodNoneCheckEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.CenterRodNoneCheckEdit.Location = new System.Drawing.Point(50, 83);
            this.CenterRodNoneCheckEdit.MinimumSize = new System.Drawing.Size(0, 25);
            this.CenterRodNoneCheckEdit.Name = "CenterRodNoneCheckEdit";
            this.CenterRodNoneCheckEdit.Properties.Caption = "None";
            this.CenterRodNoneCheckEdit.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Radio;
            this.CenterRodNoneCheckEdit.Size = new System.Drawing.Size(28, 30);
            this.CenterRodNoneCheckEdit.TabIndex = 0;
            // 
            // CollisionDetectionTabPage
            // 
            this.CollisionDetectionTabPage.Controls.Add(this.CollisionAdjustmentGroupControl);
            this.CollisionDetectionTabPage.Name = "CollisionDetectionTabPage";
            resources.ApplyResources(this.CollisionDetectionTabPage, "CollisionDetectionTabPage");
            this.CollisionDetectionTabPage.Size = new System.Drawing.Size(1014, 533);
            this.CollisionDetectionTabPage.Text = "Collision Detection";
            // 
            // CollisionAdjustmentGroupControl
            // 
            resources.ApplyResources(this.CollisionAdjustmentGroupControl, "CollisionAdjustmentGroupControl");
            this.CollisionAdjustmentGroupControl.Controls.Add(this.CollisionAutoCorrectCheckEdit);
            this.CollisionAdjustmentGroupControl.Controls.Add(this.OverrideDistanceFromEndCheckEdit);
            this.CollisionAdjustmentGroupControl.Controls.Add(this.HighlightImmovableHangersCheckEdit);
            this.CollisionAdjustmentGroupControl.Controls.Add(this.MaximumStrutLengthLabelControl);
            this.CollisionAdjustmentGroupControl.Controls.Add(this.MaximumStrutLengthTextEdit);
            this.CollisionAdjustmentGroupControl.Controls.Add(this.MaximumStretchLabelControl);
            this.CollisionAdjustmentGroupControl.Controls.Add(this.MaximumStretchTextEdit);
            this.CollisionAdjustmentGroupControl.Controls.Add(this.StretchIntervalLabelControl);
            this.CollisionAdjustmentGroupControl.Controls.Add(this.StretchIntervalTextEdit);
            this.CollisionAdjustmentGroupControl.Controls.Add(this.MaximumMovementLabelControl);
            this.CollisionAdjustmentGroupControl.Controls.Add(this.MaximumMovementTextEdit);
            this.CollisionAdjustmentGroupControl.Controls.Add(this.MovementIntervalLabelControl);
            this.CollisionAdjustmentGroupControl.Controls.Add(this.ToleranceLabelControl);
            this.CollisionAdjustmentGroupControl.Controls.Add(this.CollisionPreferenceLookUpEdit);
            this.CollisionAdjustmentGroupControl.Controls.Add(this.CollisionPreferenceLabelControl);
            this.CollisionAdjustmentGroupControl.Controls.Add(this.CollisionAdjustmentCheckEdit);
            this.CollisionAdjustmentGroupControl.Controls.Add(this.ToleranceComboBoxEdit);
            this.CollisionAdjustmentGroupControl.Controls.Add(this.MovementIntervalTextEdit);
            this.CollisionAdjustmentGroupControl.Location = new System.Drawing.Point(0, 0);
            this.CollisionAdjustmentGroupControl.MinimumSize = new System.Drawing.Size(0, 125);
            this.CollisionAdjustmentGroupControl.Name = "CollisionAdjustmentGroupControl";
            this.CollisionAdjustmentGroupControl.Size = new System.Drawing.Size(543, 353);
            this.CollisionAdjustmentGroupControl.TabIndex = 0;
            this.CollisionAdjustmentGroupControl.Text = "Auto Correct";
            // 
            // CollisionAutoCorrectCheckEdit
            // 
            resources.ApplyResources(this.CollisionAutoCorrectCheckEdit, "CollisionAutoCorrectCheckEdit");
            this.CollisionAutoCorrectCheckEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.CollisionAutoCorrectCheckEdit.EditValue = true;
            this.CollisionAutoCorrectCheckEdit.Location = new System.Drawing.Point(253, 22);
            this.CollisionAutoCorrectCheckEdit.MinimumSize = new System.Drawing.Size(0, 25);
            this.CollisionAutoCorrectCheckEdit.Name = "CollisionAutoCorrectCheckEdit";
            this.CollisionAutoCorrectCheckEdit.Properties.Caption = "Auto Correct during placement";
            this.CollisionAutoCorrectCheckEdit.Size = new System.Drawing.Size(196, 30);
            this.CollisionAutoCorrectCheckEdit.TabIndex = 1;
            this.CollisionAutoCorrectCheckEdit.ToolTipController = this.toolTipController;
            // 
            // OverrideDistanceFromEndCheckEdit
            // 
            resources.ApplyResources(this.OverrideDistanceFromEndCheckEdit, "OverrideDistanceFromEndCheckEdit");
            this.OverrideDistanceFromEndCheckEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.OverrideDistanceFromEndCheckEdit.Location = new System.Drawing.Point(253, 52);
            this.OverrideDistanceFromEndCheckEdit.MinimumSize = new System.Drawing.Size(0, 25);
            this.OverrideDistanceFromEndCheckEdit.Name = "OverrideDistanceFromEndCheckEdit";
            this.OverrideDistanceFromEndCheckEdit.Properties.Caption = "Distance From End override";
            this.OverrideDistanceFromEndCheckEdit.Size = new System.Drawing.Size(224, 30);
            this.OverrideDistanceFromEndCheckEdit.TabIndex = 2;
            // 
            // HighlightImmovableHangersCheckEdit
            // 
            resources.ApplyResources(this.HighlightImmovableHangersCheckEdit, "HighlightImmovableHangersCheckEdit");
            this.HighlightImmovableHangersCheckEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.HighlightImmovableHangersCheckEdit.EditValue = false;
            this.HighlightImmovableHangersCheckEdit.Location = new System.Drawing.Point(253, 82);
            this.HighlightImmovableHangersCheckEdit.MinimumSize = new System.Drawing.Size(0, 25);
            this.HighlightImmovableHangersCheckEdit.Name = "HighlightImmovableHangersCheckEdit";
            this.HighlightImmovableHangersCheckEdit.Properties.Caption = "Highlight Immovable Hangers";
            this.HighlightImmovableHangersCheckEdit.Size = new System.Drawing.Size(215, 30);
            this.HighlightImmovableHangersCheckEdit.TabIndex = 3;
            // 
            // MaximumStrutLengthLabelControl
            // 
            resources.ApplyResources(this.MaximumStrutLengthLabelControl, "MaximumStrutLengthLabelControl");
            this.MaximumStrutLengthLabelControl.Location = new System.Drawing.Point(32, 125);
            this.MaximumStrutLengthLabelControl.Name = "MaximumStrutLengthLabelControl";
            this.MaximumStrutLengthLabelControl.Size = new System.Drawing.Size(111, 19);
            this.MaximumStrutLengthLabelControl.TabIndex = 4;
            this.MaximumStrutLengthLabelControl.Text = "Maximum Strut Length:";
            this.MaximumStrutLengthLabelControl.ToolTip = "The maximum distance that is allowed before placing a second strut";
            this.MaximumStrutLengthLabelControl.ToolTipController = this.toolTipController;
            // 
            // MaximumStrutLengthTextEdit
            // 
            resources.ApplyResources(this.MaximumStrutLengthTextEdit, "MaximumStrutLengthTextEdit");
            this.MaximumStrutLengthTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.MaximumStrutLengthTextEdit.Location = new System.Drawing.Point(161, 125);
            this.MaximumStrutLengthTextEdit.MenuManager = this.BarManager;
            this.MaximumStrutLengthTextEdit.MinimumSize = new System.Drawing.Size(0, 25);
            this.MaximumStrutLengthTextEdit.Name = "MaximumStrutLengthTextEdit";
            this.MaximumStrutLengthTextEdit.Size = new System.Drawing.Size(70, 26);
            this.MaximumStrutLengthTextEdit.TabIndex = 5;
            this.MaximumStrutLengthTextEdit.ToolTipController = this.toolTipController;
            // 
            // MaximumStretchLabelControl
            // 
            resources.ApplyResources(this.MaximumStretchLabelControl, "MaximumStretchLabelControl");
            this.MaximumStretchLabelControl.Location = new System.Drawing.Point(31, 158);
            this.MaximumStretchLabelControl.Name = "MaximumStretchLabelControl";
            this.MaximumStretchLabelControl.Size = new System.Drawing.Size(112, 19);
            this.MaximumStretchLabelControl.TabIndex = 6;
            this.MaximumStretchLabelControl.Text = "Maximum Stretch ():";
            this.MaximumStretchLabelControl.ToolTip = "The maximum distance that is allowed before placing a second strut";
            this.MaximumStretchLabelControl.ToolTipController = this.toolTipController;
            // 
            // MaximumStretchTextEdit
            // 
            resources.ApplyResources(this.MaximumStretchTextEdit, "MaximumStretchTextEdit");
            this.MaximumStretchTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.MaximumStretchTextEdit.Location = new System.Drawing.Point(161, 158);
            this.MaximumStretchTextEdit.MenuManager = this.BarManager;
            this.MaximumStretchTextEdit.MinimumSize = new System.Drawing.Size(0, 25);
            this.MaximumStretchTextEdit.Name = "MaximumStretchTextEdit";
            this.MaximumStretchTextEdit.Size = new System.Drawing.Size(70, 26);
            this.MaximumStretchTextEdit.TabIndex = 7;
            this.MaximumStretchTextEdit.ToolTipController = this.toolTipController;
            // 
            // StretchIntervalLabelControl
            // 
            resources.ApplyResources(this.StretchIntervalLabelControl, "StretchIntervalLabelControl");
            this.StretchIntervalLabelControl.Location = new System.Drawing.Point(24, 191);
            this.StretchIntervalLabelControl.Name = "StretchIntervalLabelControl";
            this.StretchIntervalLabelControl.Size = new System.Drawing.Size(119, 19);
            this.StretchIntervalLabelControl.TabIndex = 8;
            this.StretchIntervalLabelControl.Text = "Increment while  Stretch:";
            this.StretchIntervalLabelControl.ToolTip = "The maximum distance that is allowed before placing a second strut";
            this.StretchIntervalLabelControl.ToolTipController = this.toolTipController;
            // 
            // StretchIntervalTextEdit
            // 
            resources.ApplyResources(this.StretchIntervalTextEdit, "StretchIntervalTextEdit");
            this.StretchIntervalTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.StretchIntervalTextEdit.Location = new System.Drawing.Point(161, 191);
            this.StretchIntervalTextEdit.MenuManager = this.BarManager;
            this.StretchIntervalTextEdit.MinimumSize = new System.Drawing.Size(0, 25);
            this.StretchIntervalTextEdit.Name = "StretchIntervalTextEdit";
            this.StretchIntervalTextEdit.Size = new System.Drawing.Size(70, 26);
            this.StretchIntervalTextEdit.TabIndex = 9;
            this.StretchIntervalTextEdit.ToolTipController = this.toolTipController;
            // 
            // MaximumMovementLabelControl
            // 
            resources.ApplyResources(this.MaximumMovementLabelControl, "MaximumMovementLabelControl");
            this.MaximumMovementLabelControl.Location = new System.Drawing.Point(29, 224);
            this.MaximumMovementLabelControl.Name = "MaximumMovementLabelControl";
            this.MaximumMovementLabelControl.Size = new System.Drawing.Size(114, 19);
            this.MaximumMovementLabelControl.TabIndex = 10;
            this.MaximumMovementLabelControl.Text = "Maximum Movement:";
            this.MaximumMovementLabelControl.ToolTip = "The maximum distance that is allowed before placing a second strut";
            this.MaximumMovementLabelControl.ToolTipController = this.toolTipController;
            // 
            // MaximumMovementTextEdit
            // 
            resources.ApplyResources(this.MaximumMovementTextEdit, "MaximumMovementTextEdit");
            this.MaximumMovementTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.MaximumMovementTextEdit.Location = new System.Drawing.Point(161, 224);
            this.MaximumMovementTextEdit.MenuManager = this.BarManager;
            this.MaximumMovementTextEdit.MinimumSize = new System.Drawing.Size(0, 25);
            this.MaximumMovementTextEdit.Name = "MaximumMovementTextEdit";
            this.MaximumMovementTextEdit.Size = new System.Drawing.Size(70, 26);
            this.MaximumMovementTextEdit.TabIndex = 11;
            this.MaximumMovementTextEdit.ToolTipController = this.toolTipController;
            // 
            // MovementIntervalLabelControl
            // 
            resources.ApplyResources(this.MovementIntervalLabelControl, "MovementIntervalLabelControl");
            this.MovementIntervalLabelControl.Location = new System.Drawing.Point(22, 257);
            this.MovementIntervalLabelControl.Name = "MovementIntervalLabelControl";
            this.MovementIntervalLabelControl.Size = new System.Drawing.Size(121, 19);
            this.MovementIntervalLabelControl.TabIndex = 12;
            this.MovementIntervalLabelControl.Text = "Increment wh. Moving";
            this.MovementIntervalLabelControl.ToolTip = "The maximum distance that is allowed before placing a second strut";
            this.MovementIntervalLabelControl.ToolTipController = this.toolTipController;
            // 
            // ToleranceLabelControl
            // 
            resources.ApplyResources(this.ToleranceLabelControl, "ToleranceLabelControl");
            this.ToleranceLabelControl.Location = new System.Drawing.Point(76, 290);
            this.ToleranceLabelControl.Name = "ToleranceLabelControl";
            this.ToleranceLabelControl.Size = new System.Drawing.Size(67, 19);
            this.ToleranceLabelControl.TabIndex = 14;
            this.ToleranceLabelControl.Text = "Tolerance:";
            this.ToleranceLabelControl.ToolTip = "The distance difference that will allow the hanger to re-adjusted to flush set to" +
    " beam.";
            // 
            // CollisionPreferenceLookUpEdit
            // 
            resources.ApplyResources(this.CollisionPreferenceLookUpEdit, "CollisionPreferenceLookUpEdit");
            this.CollisionPreferenceLookUpEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.CollisionPreferenceLookUpEdit.Location = new System.Drawing.Point(253, 112);
            this.CollisionPreferenceLookUpEdit.MenuManager = this.BarManager;
            this.CollisionPreferenceLookUpEdit.Name = "CollisionPreferenceLookUpEdit";
            this.CollisionPreferenceLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CollisionPreferenceLookUpEdit.Size = new System.Drawing.Size(267, 26);
            this.CollisionPreferenceLookUpEdit.TabIndex = 13;
            // 
            // CollisionPreferenceLabelControl
            // 
            resources.ApplyResources(this.CollisionPreferenceLabelControl, "CollisionPreferenceLabelControl");
            this.CollisionPreferenceLabelControl.Location = new System.Drawing.Point(65, 119);
            this.CollisionPreferenceLabelControl.Name = "CollisionPreferenceLabelControl";
            this.CollisionPreferenceLabelControl.Size = new System.Drawing.Size(78, 19);
            this.CollisionPreferenceLabelControl.TabIndex = 2;
            this.CollisionPreferenceLabelControl.Text = "Preference:";
            this.CollisionPreferenceLabelControl.ToolTip = "Preference for adjustment between flush or extended from the beam.";
            // 
            // CollisionAdjustmentCheckEdit
            // 
            resources.ApplyResources(this.CollisionAdjustmentCheckEdit, "CollisionAdjustmentCheckEdit");
            this.CollisionAdjustmentCheckEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.CollisionAdjustmentCheckEdit.Location = new System.Drawing.Point(17, 55);
            this.CollisionAdjustmentCheckEdit.MenuManager = this.BarManager;
            this.CollisionAdjustmentCheckEdit.MinimumSize = new System.Drawing.Size(0, 25);
            this.CollisionAdjustmentCheckEdit.Name = "CollisionAdjustmentCheckEdit";
            this.CollisionAdjustmentCheckEdit.Properties.Caption = "";
            this.CollisionAdjustmentCheckEdit.Size = new System.Drawing.Size(22, 30);
            this.CollisionAdjustmentCheckEdit.TabIndex = 0;
            // 
            // ToleranceComboBoxEdit
            // 
            resources.ApplyResources(this.ToleranceComboBoxEdit, "ToleranceComboBoxEdit");
            this.ToleranceComboBoxEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.ToleranceComboBoxEdit.Location = new System.Drawing.Point(161, 290);
            this.ToleranceComboBoxEdit.MenuManager = this.BarManager;
            this.ToleranceComboBoxEdit.MinimumSize = new System.Drawing.Size(0, 25);
            this.ToleranceComboBoxEdit.Name = "ToleranceComboBoxEdit";
            this.ToleranceComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ToleranceComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.ToleranceComboBoxEdit.Size = new System.Drawing.Size(140, 26);
            this.ToleranceComboBoxEdit.TabIndex = 15;
            // 
            // MovementIntervalTextEdit
            // 
            resources.ApplyResources(this.MovementIntervalTextEdit, "MovementIntervalTextEdit");
            this.MovementIntervalTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.MovementIntervalTextEdit.Location = new System.Drawing.Point(161, 257);
            this.MovementIntervalTextEdit.MenuManager = this.BarManager;
            this.MovementIntervalTextEdit.MinimumSize = new System.Drawing.Size(0, 25);
            this.MovementIntervalTextEdit.Name = "MovementIntervalTextEdit";
            this.MovementIntervalTextEdit.Size = new System.Drawing.Size(70, 26);
            this.MovementIntervalTextEdit.TabIndex = 16;
            this.MovementIntervalTextEdit.ToolTipController = this.toolTipController;
            // 
            // ProfileComboBoxEdit
            // 
            resources.ApplyResources(this.ProfileComboBoxEdit, "ProfileComboBoxEdit");
            this.ProfileComboBoxEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ProfileComboBoxEdit.Location = new System.Drawing.Point(13, 50);
            this.ProfileComboBoxEdit.Name = "ProfileComboBoxEdit";
            this.ProfileComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ProfileComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ProfileComboBoxEdit.Size = new System.Drawing.Size(1020, 28);
            this.ProfileComboBoxEdit.TabIndex = 1;
            // 
            // ClashHighlightColorGroupControl
            // 
            this.ClashHighlightColorGroupControl.Controls.Add(this.ClashHighlightColorEdit);
            resources.ApplyResources(this.ClashHighlightColorGroupControl, "ClashHighlightColorGroupControl");
            this.ClashHighlightColorGroupControl.Location = new System.Drawing.Point(813, 3);
            this.ClashHighlightColorGroupControl.MinimumSize = new System.Drawing.Size(0, 125);
            this.ClashHighlightColorGroupControl.Name = "ClashHighlightColorGroupControl";
            this.ClashHighlightColorGroupControl.Size = new System.Drawing.Size(187, 53);
            this.ClashHighlightColorGroupControl.TabIndex = 4;
            this.ClashHighlightColorGroupControl.Text = "Color Highlight";
            // 
            // ClashHighlightColorEdit
            // 
            resources.ApplyResources(this.ClashHighlightColorEdit, "ClashHighlightColorEdit");
            this.ClashHighlightColorEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ClashHighlightColorEdit.Location = new System.Drawing.Point(2, 23);
            this.ClashHighlightColorEdit.Name = "ClashHighlightColorEdit";
            this.ClashHighlightColorEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ClashHighlightColorEdit.Size = new System.Drawing.Size(183, 26);
            this.ClashHighlightColorEdit.TabIndex = 0;
            // 
            // HangerFamiliesConfigurationBase
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1048, 730);
            this.Controls.Add(this.ClashHighlightColorGroupControl);
            this.Controls.Add(this.ConfigurationFormAction);
            this.Controls.Add(this.ProfileGroupControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.MinimumSize = new System.Drawing.Size(943, 175);
            this.Name = "HangerFamiliesConfigurationBase";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.BarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProfileGroupControl)).EndInit();
            this.ProfileGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).EndInit();
            this.TabControl.ResumeLayout(false);
            this.PlacementTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CommonPlacementGroupControl)).EndInit();
            this.CommonPlacementGroupControl.ResumeLayout(false);
            this.CommonPlacementGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AlignToInsulationCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SpacingTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FromEndTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WidthRoundingComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HangerSelectionGroupControl)).EndInit();
            this.HangerSelectionGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.HangerSelectionRadioGroup.Properties)).EndInit();
            this.FamilySettingsTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.HardwareSizeGroupControl)).EndInit();
            this.HardwareSizeGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.HardwareSizeLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrapezeTypeGroupControl)).EndInit();
            this.TrapezeTypeGroupControl.ResumeLayout(false);
            this.TrapezeTypeGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HangerTypeLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AutoDetectTypeCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HangerAttachmentLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StrutConfigurationGroupControl)).EndInit();
            this.StrutConfigurationGroupControl.ResumeLayout(false);
            this.StrutConfigurationGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Tier1StrutTypeRadioGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tier2StrutTypeRadioGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tier3StrutTypeRadioGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tier4StrutTypeRadioGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StrutBackToBackPictureEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StrutInvertedPictureEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StrutStandardPictureEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tier4StrutSizeLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tier3StrutSizeLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tier2StrutSizeLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tier1StrutSizeLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tier1PositionLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tier2PositionLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tier3PositionLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tier4PositionLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RodConfigurationGroupControl)).EndInit();
            this.RodConfigurationGroupControl.ResumeLayout(false);
            this.RodConfigurationGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UseBeamClampOnOffsetCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BeamOffsetTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GapDistanceTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CenterRodGroupControl)).EndInit();
            this.CenterRodGroupControl.ResumeLayout(false);
            this.CenterRodGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CenterRodMinWidthTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CenterRodMinWidthCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CenterRodAllHangerCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CenterRodNoneCheckEdit.Properties)).EndInit();
            this.CollisionDetectionTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CollisionAdjustmentGroupControl)).EndInit();
            this.CollisionAdjustmentGroupControl.ResumeLayout(false);
            this.CollisionAdjustmentGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CollisionAutoCorrectCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OverrideDistanceFromEndCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HighlightImmovableHangersCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaximumStrutLengthTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaximumStretchTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StretchIntervalTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaximumMovementTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CollisionPreferenceLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CollisionAdjustmentCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToleranceComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MovementIntervalTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProfileComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClashHighlightColorGroupControl)).EndInit();
            this.ClashHighlightColorGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ClashHighlightColorEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
