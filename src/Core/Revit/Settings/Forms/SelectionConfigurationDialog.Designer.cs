using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using alleBex.Core.Revit.Settings;
using alleBex.Core.Revit.UI;

namespace alleBex.Core.Revit.Settings.Forms
{
   partial class SelectionConfigurationDialog<TConfig>
   {
      private System.ComponentModel.IContainer components = null;

      private ConfigurationFormAction ConfigurationFormAction;

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }

         base.Dispose(disposing);
      }

      #region Component Designer generated code

      private void InitializeComponent()
      {
         var resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectionConfigurationDialog<TConfig>));
         ConfigurationFormAction = new ConfigurationFormAction();
         this.LocationAreasSelectionFilterEditButton = new SelectionFilterButtonEdit();
         this.PackagesSelectionFilterEditButton = new SelectionFilterButtonEdit();
         this.SpoolingSelectionFilterEditButton = new SelectionFilterButtonEdit();
         this.QuickToolsSelectionFilterEditButton = new SelectionFilterButtonEdit();
         this.SelectionFiltersGroupControl = new DevExpress.XtraEditors.GroupControl();
         this.HangerPlacementResetButton = new SimpleButton();
         this.HangerPlacementLabelControl = new LabelControl();
         this.HangerPlacementSelectionFilterEditButton = new SelectionFilterButtonEdit();
         this.RestartRequiredLabelControl = new LabelControl();
         this.AlignmentResetButton = new SimpleButton();
         this.AlignmentLabelControl = new LabelControl();
         this.AlignmentSelectionFilterEditButton = new SelectionFilterButtonEdit();
         this.SleevesResetButton = new SimpleButton();
         this.SleevesLabelControl = new LabelControl();
         this.SleevesSelectionFilterEditButton = new SelectionFilterButtonEdit();
         this.AssignLevelResetButton = new SimpleButton();
         this.AssignLevelLabelControl = new LabelControl();
         this.AssignLevelSelectionFilterEditButton = new SelectionFilterButtonEdit();
         this.QuickToolsResetButton = new SimpleButton();
         this.SpoolingResetButton = new SimpleButton();
         this.PackagesResetButton = new SimpleButton();
         this.LocationAreasResetButton = new SimpleButton();
         this.QuickToolsLabelControl = new LabelControl();
         this.SpoolingLabelControl = new LabelControl();
         this.PackagesLabelControl = new LabelControl();
         this.LocationAreasLabelControl = new LabelControl();
         ((System.ComponentModel.ISupportInitialize)(this.LocationAreasSelectionFilterEditButton.EditorRepositoryItem)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.PackagesSelectionFilterEditButton.EditorRepositoryItem)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.SpoolingSelectionFilterEditButton.EditorRepositoryItem)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.QuickToolsSelectionFilterEditButton.EditorRepositoryItem)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.SelectionFiltersGroupControl)).BeginInit();
         this.SelectionFiltersGroupControl.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.HangerPlacementSelectionFilterEditButton.EditorRepositoryItem)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.AlignmentSelectionFilterEditButton.EditorRepositoryItem)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.SleevesSelectionFilterEditButton.EditorRepositoryItem)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.AssignLevelSelectionFilterEditButton.EditorRepositoryItem)).BeginInit();
         base.SuspendLayout();
         // 
         // ConfigurationFormAction
         // 
         ConfigurationFormAction.Location = new System.Drawing.Point(12, 395);
         ConfigurationFormAction.Name = "ConfigurationFormAction";
         ConfigurationFormAction.ShowResetButton = true;
         ConfigurationFormAction.Size = new System.Drawing.Size(418, 42);
         ConfigurationFormAction.TabIndex = 4;
         // 
         // LocationAreasSelectionFilterEditButton
         // 
         LocationAreasSelectionFilterEditButton.EditValue = "";
         LocationAreasSelectionFilterEditButton.Location = new System.Drawing.Point(112, 181);
         LocationAreasSelectionFilterEditButton.Name = "LocationAreasSelectionFilterEditButton";
         LocationAreasSelectionFilterEditButton.EditorRepositoryItem.Appearance.Options.UseTextOptions = true;
         LocationAreasSelectionFilterEditButton.EditorRepositoryItem.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
         LocationAreasSelectionFilterEditButton.EditorRepositoryItem.AppearanceReadOnly.Options.UseTextOptions = true;
         LocationAreasSelectionFilterEditButton.EditorRepositoryItem.AppearanceReadOnly.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
         LocationAreasSelectionFilterEditButton.EditorRepositoryItem.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
         LocationAreasSelectionFilterEditButton.EditorRepositoryItem.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
         LocationAreasSelectionFilterEditButton.EditorRepositoryItem.NullText = "ALLEBEX.NET.CONFIGURATION_FORM.NONE_FILTER_TEXT";
         LocationAreasSelectionFilterEditButton.Size = new System.Drawing.Size(296, 20);
         LocationAreasSelectionFilterEditButton.TabIndex = 6;
         // 
         // PackagesSelectionFilterEditButton
         // 
         PackagesSelectionFilterEditButton.EditValue = "";
         PackagesSelectionFilterEditButton.Location = new System.Drawing.Point(112, 138);
         PackagesSelectionFilterEditButton.Name = "PackagesSelectionFilterEditButton";
         PackagesSelectionFilterEditButton.EditorRepositoryItem.Appearance.Options.UseTextOptions = true;
         PackagesSelectionFilterEditButton.EditorRepositoryItem.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
         PackagesSelectionFilterEditButton.EditorRepositoryItem.AppearanceReadOnly.Options.UseTextOptions = true;
         PackagesSelectionFilterEditButton.EditorRepositoryItem.AppearanceReadOnly.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
         PackagesSelectionFilterEditButton.EditorRepositoryItem.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
         PackagesSelectionFilterEditButton.EditorRepositoryItem.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
         PackagesSelectionFilterEditButton.EditorRepositoryItem.NullText = "ALLEBEX.NET.CONFIGURATION_FORM.NONE_FILTER_TEXT";
         PackagesSelectionFilterEditButton.Size = new System.Drawing.Size(296, 20);
         PackagesSelectionFilterEditButton.TabIndex = 11;
         // 
         // SpoolingSelectionFilterEditButton
         // 
         SpoolingSelectionFilterEditButton.EditValue = "";
         SpoolingSelectionFilterEditButton.Location = new System.Drawing.Point(112, 95);
         SpoolingSelectionFilterEditButton.Name = "SpoolingSelectionFilterEditButton";
         SpoolingSelectionFilterEditButton.EditorRepositoryItem.Appearance.Options.UseTextOptions = true;
         SpoolingSelectionFilterEditButton.EditorRepositoryItem.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
         SpoolingSelectionFilterEditButton.EditorRepositoryItem.AppearanceReadOnly.Options.UseTextOptions = true;
         SpoolingSelectionFilterEditButton.EditorRepositoryItem.AppearanceReadOnly.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
         SpoolingSelectionFilterEditButton.EditorRepositoryItem.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
         SpoolingSelectionFilterEditButton.EditorRepositoryItem.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
         SpoolingSelectionFilterEditButton.EditorRepositoryItem.NullText = "ALLEBEX.NET.CONFIGURATION_FORM.NONE_FILTER_TEXT";
         SpoolingSelectionFilterEditButton.Size = new System.Drawing.Size(296, 20);
         SpoolingSelectionFilterEditButton.TabIndex = 19;
         // 
         // QuickToolsSelectionFilterEditButton
         // 
         QuickToolsSelectionFilterEditButton.EditValue = "";
         QuickToolsSelectionFilterEditButton.Location = new System.Drawing.Point(112, 52);
         QuickToolsSelectionFilterEditButton.Name = "QuickToolsSelectionFilterEditButton";
         QuickToolsSelectionFilterEditButton.EditorRepositoryItem.Appearance.Options.UseTextOptions = true;
         QuickToolsSelectionFilterEditButton.EditorRepositoryItem.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
         QuickToolsSelectionFilterEditButton.EditorRepositoryItem.AppearanceReadOnly.Options.UseTextOptions = true;
         QuickToolsSelectionFilterEditButton.EditorRepositoryItem.AppearanceReadOnly.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
         QuickToolsSelectionFilterEditButton.EditorRepositoryItem.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
         QuickToolsSelectionFilterEditButton.EditorRepositoryItem.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
         QuickToolsSelectionFilterEditButton.EditorRepositoryItem.NullText = "ALLEBEX.NET.CONFIGURATION_FORM.NONE_FILTER_TEXT";
         QuickToolsSelectionFilterEditButton.Size = new System.Drawing.Size(296, 20);
         QuickToolsSelectionFilterEditButton.TabIndex = 18;
         // 
         // SelectionFiltersGroupControl
         // 
         SelectionFiltersGroupControl.Controls.Add(this.HangerPlacementResetButton);
         SelectionFiltersGroupControl.Controls.Add(this.HangerPlacementLabelControl);
         SelectionFiltersGroupControl.Controls.Add(this.HangerPlacementSelectionFilterEditButton);
         SelectionFiltersGroupControl.Controls.Add(this.RestartRequiredLabelControl);
         SelectionFiltersGroupControl.Controls.Add(this.AlignmentResetButton);
         SelectionFiltersGroupControl.Controls.Add(this.AlignmentLabelControl);
         SelectionFiltersGroupControl.Controls.Add(this.AlignmentSelectionFilterEditButton);
         SelectionFiltersGroupControl.Controls.Add(this.SleevesResetButton);
         SelectionFiltersGroupControl.Controls.Add(this.SleevesLabelControl);
         SelectionFiltersGroupControl.Controls.Add(this.SleevesSelectionFilterEditButton);
         SelectionFiltersGroupControl.Controls.Add(this.AssignLevelResetButton);
         SelectionFiltersGroupControl.Controls.Add(this.AssignLevelLabelControl);
         SelectionFiltersGroupControl.Controls.Add(this.AssignLevelSelectionFilterEditButton);
         SelectionFiltersGroupControl.Controls.Add(this.QuickToolsResetButton);
         SelectionFiltersGroupControl.Controls.Add(this.SpoolingResetButton);
         SelectionFiltersGroupControl.Controls.Add(this.PackagesResetButton);
         SelectionFiltersGroupControl.Controls.Add(this.LocationAreasResetButton);
         SelectionFiltersGroupControl.Controls.Add(this.QuickToolsLabelControl);
         SelectionFiltersGroupControl.Controls.Add(this.SpoolingLabelControl);
         SelectionFiltersGroupControl.Controls.Add(this.PackagesLabelControl);
         SelectionFiltersGroupControl.Controls.Add(this.LocationAreasLabelControl);
         SelectionFiltersGroupControl.Controls.Add(this.LocationAreasSelectionFilterEditButton);
         SelectionFiltersGroupControl.Controls.Add(this.QuickToolsSelectionFilterEditButton);
         SelectionFiltersGroupControl.Controls.Add(this.PackagesSelectionFilterEditButton);
         SelectionFiltersGroupControl.Controls.Add(this.SpoolingSelectionFilterEditButton);
         SelectionFiltersGroupControl.Location = new System.Drawing.Point(0, 0);
         SelectionFiltersGroupControl.Name = "SelectionFiltersGroupControl";
         SelectionFiltersGroupControl.Size = new System.Drawing.Size(442, 389);
         SelectionFiltersGroupControl.TabIndex = 14;
         SelectionFiltersGroupControl.Text = "ALLEBEX.NET.CONFIGURATION_FORM.SELECTION_FILTERS_GROUP";
         // 
         // HangerPlacementResetButton
         // 
         HangerPlacementResetButton.CausesValidation = false;
         HangerPlacementResetButton.ImageOptions.Image = global::alleBex.Core.Revit.Properties.Resources.reset_icon;
         HangerPlacementResetButton.Location = new System.Drawing.Point(414, 310);
         HangerPlacementResetButton.Name = "HangerPlacementResetButton";
         HangerPlacementResetButton.Size = new System.Drawing.Size(20, 20);
         HangerPlacementResetButton.TabIndex = 30;
         // 
         // HangerPlacementLabelControl
         // 
         HangerPlacementLabelControl.Location = new System.Drawing.Point(6, 313);
         HangerPlacementLabelControl.Name = "HangerPlacementLabelControl";
         HangerPlacementLabelControl.Size = new System.Drawing.Size(100, 13);
         HangerPlacementLabelControl.TabIndex = 28;
         HangerPlacementLabelControl.Text = "ALLEBEX.NET.MODULE.HANGER_PLACEMENT";
         // 
         // HangerPlacementSelectionFilterEditButton
         // 
         HangerPlacementSelectionFilterEditButton.EditValue = "";
         HangerPlacementSelectionFilterEditButton.Location = new System.Drawing.Point(112, 310);
         HangerPlacementSelectionFilterEditButton.Name = "HangerPlacementSelectionFilterEditButton";
         HangerPlacementSelectionFilterEditButton.EditorRepositoryItem.Appearance.Options.UseTextOptions = true;
         HangerPlacementSelectionFilterEditButton.EditorRepositoryItem.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
         HangerPlacementSelectionFilterEditButton.EditorRepositoryItem.AppearanceReadOnly.Options.UseTextOptions = true;
         HangerPlacementSelectionFilterEditButton.EditorRepositoryItem.AppearanceReadOnly.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
         HangerPlacementSelectionFilterEditButton.EditorRepositoryItem.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
         HangerPlacementSelectionFilterEditButton.EditorRepositoryItem.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
         HangerPlacementSelectionFilterEditButton.EditorRepositoryItem.NullText = "ALLEBEX.NET.CONFIGURATION_FORM.NONE_FILTER_TEXT";
         HangerPlacementSelectionFilterEditButton.Size = new System.Drawing.Size(296, 20);
         HangerPlacementSelectionFilterEditButton.TabIndex = 29;
         // 
         // RestartRequiredLabelControl
         // 
         RestartRequiredLabelControl.Appearance.FontStyleDelta = System.Drawing.FontStyle.Italic;
         RestartRequiredLabelControl.LineColor = System.Drawing.Color.Gray;
         RestartRequiredLabelControl.Location = new System.Drawing.Point(6, 358);
         RestartRequiredLabelControl.Name = "RestartRequiredLabelControl";
         RestartRequiredLabelControl.Size = new System.Drawing.Size(98, 13);
         RestartRequiredLabelControl.TabIndex = 27;
         RestartRequiredLabelControl.Text = "* Requires restart";
         RestartRequiredLabelControl.Visible = false;
         // 
         // AlignmentResetButton
         // 
         AlignmentResetButton.CausesValidation = false;
         AlignmentResetButton.ImageOptions.Image = global::alleBex.Core.Revit.Properties.Resources.reset_icon;
         AlignmentResetButton.Location = new System.Drawing.Point(414, 267);
         AlignmentResetButton.Name = "AlignmentResetButton";
         AlignmentResetButton.Size = new System.Drawing.Size(20, 20);
         AlignmentResetButton.TabIndex = 26;
         // 
         // AlignmentLabelControl
         // 
         AlignmentLabelControl.Location = new System.Drawing.Point(6, 270);
         AlignmentLabelControl.Name = "AlignmentLabelControl";
         AlignmentLabelControl.Size = new System.Drawing.Size(78, 13);
         AlignmentLabelControl.TabIndex = 24;
         AlignmentLabelControl.Text = "ALLEBEX.NET.MODULE.ALIGNMENT";
         // 
         // AlignmentSelectionFilterEditButton
         // 
         AlignmentSelectionFilterEditButton.EditValue = "";
         AlignmentSelectionFilterEditButton.Location = new System.Drawing.Point(112, 267);
         AlignmentSelectionFilterEditButton.Name = "AlignmentSelectionFilterEditButton";
         AlignmentSelectionFilterEditButton.EditorRepositoryItem.Appearance.Options.UseTextOptions = true;
         AlignmentSelectionFilterEditButton.EditorRepositoryItem.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
         AlignmentSelectionFilterEditButton.EditorRepositoryItem.AppearanceReadOnly.Options.UseTextOptions = true;
         AlignmentSelectionFilterEditButton.EditorRepositoryItem.AppearanceReadOnly.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
         AlignmentSelectionFilterEditButton.EditorRepositoryItem.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
         AlignmentSelectionFilterEditButton.EditorRepositoryItem.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
         AlignmentSelectionFilterEditButton.EditorRepositoryItem.NullText = "ALLEBEX.NET.CONFIGURATION_FORM.NONE_FILTER_TEXT";
         AlignmentSelectionFilterEditButton.Size = new System.Drawing.Size(296, 20);
         AlignmentSelectionFilterEditButton.TabIndex = 25;
         // 
         // SleevesResetButton
         // 
         SleevesResetButton.CausesValidation = false;
         SleevesResetButton.ImageOptions.Image = global::alleBex.Core.Revit.Properties.Resources.reset_icon;
         SleevesResetButton.Location = new System.Drawing.Point(414, 224);
         SleevesResetButton.Name = "SleevesResetButton";
         SleevesResetButton.Size = new System.Drawing.Size(20, 20);
         SleevesResetButton.TabIndex = 23;
         // 
         // SleevesLabelControl
         // 
         SleevesLabelControl.Location = new System.Drawing.Point(6, 227);
         SleevesLabelControl.Name = "SleevesLabelControl";
         SleevesLabelControl.Size = new System.Drawing.Size(89, 13);
         SleevesLabelControl.TabIndex = 21;
         SleevesLabelControl.Text = "ALLEBEX.NET.MODULE.SLEEVES";
         // 
         // SleevesSelectionFilterEditButton
         // 
         SleevesSelectionFilterEditButton.EditValue = "";
         SleevesSelectionFilterEditButton.Location = new System.Drawing.Point(112, 224);
         SleevesSelectionFilterEditButton.Name = "SleevesSelectionFilterEditButton";
         SleevesSelectionFilterEditButton.EditorRepositoryItem.Appearance.Options.UseTextOptions = true;
         SleevesSelectionFilterEditButton.EditorRepositoryItem.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
         SleevesSelectionFilterEditButton.EditorRepositoryItem.AppearanceReadOnly.Options.UseTextOptions = true;
         SleevesSelectionFilterEditButton.EditorRepositoryItem.AppearanceReadOnly.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
         SleevesSelectionFilterEditButton.EditorRepositoryItem.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
         SleevesSelectionFilterEditButton.EditorRepositoryItem.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
         SleevesSelectionFilterEditButton.EditorRepositoryItem.NullText = "ALLEBEX.NET.CONFIGURATION_FORM.NONE_FILTER_TEXT";
         SleevesSelectionFilterEditButton.Size = new System.Drawing.Size(296, 20);
         SleevesSelectionFilterEditButton.TabIndex = 22;
         // 
         // AssignLevelResetButton
         // 
         AssignLevelResetButton.CausesValidation = false;
         AssignLevelResetButton.ImageOptions.Image = global::alleBex.Core.Revit.Properties.Resources.reset_icon;
         AssignLevelResetButton.Location = new System.Drawing.Point(414, 20);
         AssignLevelResetButton.Name = "AssignLevelResetButton";
         AssignLevelResetButton.Size = new System.Drawing.Size(20, 20);
         AssignLevelResetButton.TabIndex = 20;
         // 
         // AssignLevelLabelControl
         // 
         AssignLevelLabelControl.Location = new System.Drawing.Point(6, 23);
         AssignLevelLabelControl.Name = "AssignLevelLabelControl";
         AssignLevelLabelControl.Size = new System.Drawing.Size(95, 13);
         AssignLevelLabelControl.TabIndex = 18;
         AssignLevelLabelControl.Text = "ALLEBEX.NET.MODULE.ASSIGN_LEVEL";
         // 
         // AssignLevelSelectionFilterEditButton
         // 
         AssignLevelSelectionFilterEditButton.EditValue = "";
         AssignLevelSelectionFilterEditButton.Location = new System.Drawing.Point(112, 20);
         AssignLevelSelectionFilterEditButton.Name = "AssignLevelSelectionFilterEditButton";
         AssignLevelSelectionFilterEditButton.EditorRepositoryItem.Appearance.Options.UseTextOptions = true;
         AssignLevelSelectionFilterEditButton.EditorRepositoryItem.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
         AssignLevelSelectionFilterEditButton.EditorRepositoryItem.AppearanceReadOnly.Options.UseTextOptions = true;
         AssignLevelSelectionFilterEditButton.EditorRepositoryItem.AppearanceReadOnly.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
         AssignLevelSelectionFilterEditButton.EditorRepositoryItem.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
         AssignLevelSelectionFilterEditButton.EditorRepositoryItem.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
         AssignLevelSelectionFilterEditButton.EditorRepositoryItem.NullText = "ALLEBEX.NET.CONFIGURATION_FORM.NONE_FILTER_TEXT";
         AssignLevelSelectionFilterEditButton.Size = new System.Drawing.Size(296, 20);
         AssignLevelSelectionFilterEditButton.TabIndex = 19;
         // 
         // QuickToolsResetButton
         // 
         QuickToolsResetButton.CausesValidation = false;
         QuickToolsResetButton.ImageOptions.Image = global::alleBex.Core.Revit.Properties.Resources.reset_icon;
         QuickToolsResetButton.Location = new System.Drawing.Point(414, 52);
         QuickToolsResetButton.Name = "QuickToolsResetButton";
         QuickToolsResetButton.Size = new System.Drawing.Size(20, 20);
         QuickToolsResetButton.TabIndex = 17;
         // 
         // SpoolingResetButton
         // 
         SpoolingResetButton.CausesValidation = false;
         SpoolingResetButton.ImageOptions.Image = global::alleBex.Core.Revit.Properties.Resources.reset_icon;
         SpoolingResetButton.Location = new System.Drawing.Point(414, 95);
         SpoolingResetButton.Name = "SpoolingResetButton";
         SpoolingResetButton.Size = new System.Drawing.Size(20, 20);
         SpoolingResetButton.TabIndex = 16;
         // 
         // PackagesResetButton
         // 
         PackagesResetButton.CausesValidation = false;
         PackagesResetButton.ImageOptions.Image = global::alleBex.Core.Revit.Properties.Resources.reset_icon;
         PackagesResetButton.Location = new System.Drawing.Point(414, 138);
         PackagesResetButton.Name = "PackagesResetButton";
         PackagesResetButton.Size = new System.Drawing.Size(20, 20);
         PackagesResetButton.TabIndex = 15;
         // 
         // LocationAreasResetButton
         // 
         LocationAreasResetButton.CausesValidation = false;
         LocationAreasResetButton.ImageOptions.Image = global::alleBex.Core.Revit.Properties.Resources.reset_icon;
         LocationAreasResetButton.Location = new System.Drawing.Point(414, 181);
         LocationAreasResetButton.Name = "LocationAreasResetButton";
         LocationAreasResetButton.Size = new System.Drawing.Size(20, 20);
         LocationAreasResetButton.TabIndex = 14;
         // 
         // QuickToolsLabelControl
         // 
         QuickToolsLabelControl.Location = new System.Drawing.Point(6, 55);
         QuickToolsLabelControl.Name = "QuickToolsLabelControl";
         QuickToolsLabelControl.Size = new System.Drawing.Size(83, 13);
         QuickToolsLabelControl.TabIndex = 9;
         QuickToolsLabelControl.Text = "ALLEBEX.NET.MODULE.QUICK_TOOLS";
         // 
         // SpoolingLabelControl
         // 
         SpoolingLabelControl.Location = new System.Drawing.Point(6, 98);
         SpoolingLabelControl.Name = "SpoolingLabelControl";
         SpoolingLabelControl.Size = new System.Drawing.Size(76, 13);
         SpoolingLabelControl.TabIndex = 10;
         SpoolingLabelControl.Text = "ALLEBEX.NET.MODULE.SPOOLING";
         // 
         // PackagesLabelControl
         // 
         PackagesLabelControl.Location = new System.Drawing.Point(6, 141);
         PackagesLabelControl.Name = "PackagesLabelControl";
         PackagesLabelControl.Size = new System.Drawing.Size(94, 13);
         PackagesLabelControl.TabIndex = 12;
         PackagesLabelControl.Text = "ALLEBEX.NET.MODULE.PACKAGES";
         // 
         // LocationAreasLabelControl
         // 
         LocationAreasLabelControl.Location = new System.Drawing.Point(6, 184);
         LocationAreasLabelControl.Name = "LocationAreasLabelControl";
         LocationAreasLabelControl.Size = new System.Drawing.Size(109, 13);
         LocationAreasLabelControl.TabIndex = 13;
         LocationAreasLabelControl.Text = "ALLEBEX.NET.MODULE.AREAS_LOCATIONS";
         // 
         // SelectionConfigurationDialog
         // 
         AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         ClientSize = new System.Drawing.Size(441, 447);
         Controls.Add(SelectionFiltersGroupControl);
         Controls.Add(ConfigurationFormAction);
         Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
         Name = "SelectionConfigurationDialog";
         Text = "ALLEBEX.NET.CONFIGURATION_FORM.SELECTION_ALWAYS_APPLY_FILTER_FORM";
         ((System.ComponentModel.ISupportInitialize)(this.LocationAreasSelectionFilterEditButton.EditorRepositoryItem)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.PackagesSelectionFilterEditButton.EditorRepositoryItem)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.SpoolingSelectionFilterEditButton.EditorRepositoryItem)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.QuickToolsSelectionFilterEditButton.EditorRepositoryItem)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.SelectionFiltersGroupControl)).EndInit();
         this.SelectionFiltersGroupControl.ResumeLayout(false);
         this.SelectionFiltersGroupControl.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.HangerPlacementSelectionFilterEditButton.EditorRepositoryItem)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.AlignmentSelectionFilterEditButton.EditorRepositoryItem)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.SleevesSelectionFilterEditButton.EditorRepositoryItem)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.AssignLevelSelectionFilterEditButton.EditorRepositoryItem)).EndInit();
         base.ResumeLayout(false);
         this.PerformLayout();
      }

      #endregion

      private SelectionFilterButtonEdit LocationAreasSelectionFilterEditButton;
      private SelectionFilterButtonEdit PackagesSelectionFilterEditButton;
      private SelectionFilterButtonEdit SpoolingSelectionFilterEditButton;
      private SelectionFilterButtonEdit QuickToolsSelectionFilterEditButton;
      private GroupControl SelectionFiltersGroupControl;
      private LabelControl QuickToolsLabelControl;
      private LabelControl SpoolingLabelControl;
      private LabelControl PackagesLabelControl;
      private LabelControl LocationAreasLabelControl;
      private SimpleButton QuickToolsResetButton;
      private SimpleButton SpoolingResetButton;
      private SimpleButton PackagesResetButton;
      private SimpleButton LocationAreasResetButton;
      private SimpleButton AssignLevelResetButton;
      private LabelControl AssignLevelLabelControl;
      private SelectionFilterButtonEdit AssignLevelSelectionFilterEditButton;
      private SimpleButton SleevesResetButton;
      private LabelControl SleevesLabelControl;
      private SelectionFilterButtonEdit SleevesSelectionFilterEditButton;
      private SimpleButton AlignmentResetButton;
      private LabelControl AlignmentLabelControl;
      private SelectionFilterButtonEdit AlignmentSelectionFilterEditButton;
      private LabelControl RestartRequiredLabelControl;
      private SimpleButton HangerPlacementResetButton;
      private LabelControl HangerPlacementLabelControl;
      private SelectionFilterButtonEdit HangerPlacementSelectionFilterEditButton;
   }
}
