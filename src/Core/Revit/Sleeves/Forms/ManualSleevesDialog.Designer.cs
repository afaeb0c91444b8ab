namespace alleBex.Core.Revit.Sleeves.Forms
{
    internal partial class ManualSleevesDialog
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManualSleevesDialog));
            this.ManualGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.TypeLabel = new DevExpress.XtraEditors.LabelControl();
            this.FamilyLabel = new DevExpress.XtraEditors.LabelControl();
            this.TypeComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.FamilyComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ExtensionValuesGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.LengthTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.HeightTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.WidthTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.HeightLabel = new DevExpress.XtraEditors.LabelControl();
            this.LengthLabel = new DevExpress.XtraEditors.LabelControl();
            this.WidthLabel = new DevExpress.XtraEditors.LabelControl();
            this.PredefinedRulesComboEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ConfigurationFormAction = new alleBex.Core.Revit.UI.ConfigurationFormAction();
            this.LoadFromGroupControl = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.ManualGroupControl)).BeginInit();
            this.ManualGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TypeComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FamilyComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExtensionValuesGroupControl)).BeginInit();
            this.ExtensionValuesGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LengthTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HeightTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WidthTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PredefinedRulesComboEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LoadFromGroupControl)).BeginInit();
            this.LoadFromGroupControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // ManualGroupControl
            // 
            this.ManualGroupControl.AppearanceCaption.BackColor = System.Drawing.Color.Transparent;
            this.ManualGroupControl.AppearanceCaption.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ManualGroupControl.AppearanceCaption.Options.UseBackColor = true;
            this.ManualGroupControl.AppearanceCaption.Options.UseForeColor = true;
            this.ManualGroupControl.CaptionLocation = DevExpress.Utils.Locations.Left;
            this.ManualGroupControl.Controls.Add(this.TypeLabel);
            this.ManualGroupControl.Controls.Add(this.FamilyLabel);
            this.ManualGroupControl.Controls.Add(this.TypeComboBoxEdit);
            this.ManualGroupControl.Controls.Add(this.FamilyComboBoxEdit);
            this.ManualGroupControl.Location = new System.Drawing.Point(22, 107);
            this.ManualGroupControl.Name = "ManualGroupControl";
            this.ManualGroupControl.Size = new System.Drawing.Size(603, 38);
            this.ManualGroupControl.TabIndex = 7;
            this.ManualGroupControl.Text = "Family";
            // 
            // TypeLabel
            // 
            this.TypeLabel.Location = new System.Drawing.Point(174, 5);
            this.TypeLabel.Name = "TypeLabel";
            this.TypeLabel.Size = new System.Drawing.Size(17, 13);
            this.TypeLabel.TabIndex = 3;
            this.TypeLabel.Text = "Type";
            // 
            // FamilyLabel
            // 
            this.FamilyLabel.Location = new System.Drawing.Point(8, 6);
            this.FamilyLabel.Name = "FamilyLabel";
            this.FamilyLabel.Size = new System.Drawing.Size(32, 13);
            this.FamilyLabel.TabIndex = 2;
            this.FamilyLabel.Text = "Family";
            // 
            // TypeComboBoxEdit
            // 
            this.TypeComboBoxEdit.Location = new System.Drawing.Point(333, 5);
            this.TypeComboBoxEdit.Name = "TypeComboBoxEdit";
            this.TypeComboBoxEdit.Properties.Appearance.Font = new System.Drawing.Font("Lucida Sans", 9.75F);
            this.TypeComboBoxEdit.Properties.Appearance.Options.UseFont = true;
            this.TypeComboBoxEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.TypeComboBoxEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.TypeComboBoxEdit.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.TypeComboBoxEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.TypeComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.TypeComboBoxEdit.Size = new System.Drawing.Size(250, 20);
            this.TypeComboBoxEdit.TabIndex = 1;
            // 
            // FamilyComboBoxEdit
            // 
            this.FamilyComboBoxEdit.Location = new System.Drawing.Point(54, 5);
            this.FamilyComboBoxEdit.Name = "FamilyComboBoxEdit";
            this.FamilyComboBoxEdit.Properties.Appearance.Font = new System.Drawing.Font("Lucida Sans", 9.75F);
            this.FamilyComboBoxEdit.Properties.Appearance.Options.UseFont = true;
            this.FamilyComboBoxEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.FamilyComboBoxEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.FamilyComboBoxEdit.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FamilyComboBoxEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.FamilyComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.FamilyComboBoxEdit.Size = new System.Drawing.Size(105, 20);
            this.FamilyComboBoxEdit.TabIndex = 0;
            // 
            // ExtensionValuesGroupControl
            // 
            this.ExtensionValuesGroupControl.AppearanceCaption.BackColor = System.Drawing.Color.Transparent;
            this.ExtensionValuesGroupControl.AppearanceCaption.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ExtensionValuesGroupControl.AppearanceCaption.Options.UseBackColor = true;
            this.ExtensionValuesGroupControl.AppearanceCaption.Options.UseForeColor = true;
            this.ExtensionValuesGroupControl.CaptionLocation = DevExpress.Utils.Locations.Left;
            this.ExtensionValuesGroupControl.Controls.Add(this.LengthTextEdit);
            this.ExtensionValuesGroupControl.Controls.Add(this.HeightTextEdit);
            this.ExtensionValuesGroupControl.Controls.Add(this.WidthTextEdit);
            this.ExtensionValuesGroupControl.Controls.Add(this.HeightLabel);
            this.ExtensionValuesGroupControl.Controls.Add(this.LengthLabel);
            this.ExtensionValuesGroupControl.Controls.Add(this.WidthLabel);
            this.ExtensionValuesGroupControl.Location = new System.Drawing.Point(22, 151);
            this.ExtensionValuesGroupControl.Name = "ExtensionValuesGroupControl";
            this.ExtensionValuesGroupControl.Size = new System.Drawing.Size(603, 38);
            this.ExtensionValuesGroupControl.TabIndex = 8;
            this.ExtensionValuesGroupControl.Text = "Sizes";
            // 
            // LengthTextEdit
            // 
            this.LengthTextEdit.Location = new System.Drawing.Point(53, 5);
            this.LengthTextEdit.Name = "LengthTextEdit";
            this.LengthTextEdit.Properties.Appearance.Font = new System.Drawing.Font("Lucida Sans", 9.75F);
            this.LengthTextEdit.Properties.Appearance.Options.UseFont = true;
            this.LengthTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.LengthTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.LengthTextEdit.Size = new System.Drawing.Size(105, 20);
            this.LengthTextEdit.TabIndex = 1;
            // 
            // HeightTextEdit
            // 
            this.HeightTextEdit.Location = new System.Drawing.Point(333, 5);
            this.HeightTextEdit.Name = "HeightTextEdit";
            this.HeightTextEdit.Properties.Appearance.Font = new System.Drawing.Font("Lucida Sans", 9.75F);
            this.HeightTextEdit.Properties.Appearance.Options.UseFont = true;
            this.HeightTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.HeightTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.HeightTextEdit.Size = new System.Drawing.Size(105, 20);
            this.HeightTextEdit.TabIndex = 4;
            // 
            // WidthTextEdit
            // 
            this.WidthTextEdit.Location = new System.Drawing.Point(198, 5);
            this.WidthTextEdit.Name = "WidthTextEdit";
            this.WidthTextEdit.Properties.Appearance.Font = new System.Drawing.Font("Lucida Sans", 9.75F);
            this.WidthTextEdit.Properties.Appearance.Options.UseFont = true;
            this.WidthTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.WidthTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.WidthTextEdit.Size = new System.Drawing.Size(105, 20);
            this.WidthTextEdit.TabIndex = 3;
            // 
            // HeightLabel
            // 
            this.HeightLabel.Location = new System.Drawing.Point(304, 5);
            this.HeightLabel.Name = "HeightLabel";
            this.HeightLabel.Size = new System.Drawing.Size(23, 13);
            this.HeightLabel.TabIndex = 7;
            this.HeightLabel.Text = "Height";
            // 
            // LengthLabel
            // 
            this.LengthLabel.Location = new System.Drawing.Point(8, 6);
            this.LengthLabel.Name = "LengthLabel";
            this.LengthLabel.Size = new System.Drawing.Size(64, 13);
            this.LengthLabel.TabIndex = 8;
            this.LengthLabel.Text = "Sleeve Depth";
            // 
            // WidthLabel
            // 
            this.WidthLabel.Location = new System.Drawing.Point(172, 5);
            this.WidthLabel.Name = "WidthLabel";
            this.WidthLabel.Size = new System.Drawing.Size(20, 13);
            this.WidthLabel.TabIndex = 6;
            this.WidthLabel.Text = "Width";
            // 
            // PredefinedRulesComboEdit
            // 
            this.PredefinedRulesComboEdit.Location = new System.Drawing.Point(70, 5);
            this.PredefinedRulesComboEdit.Name = "PredefinedRulesComboEdit";
            this.PredefinedRulesComboEdit.Properties.Appearance.Font = new System.Drawing.Font("Lucida Sans", 9.75F);
            this.PredefinedRulesComboEdit.Properties.Appearance.Options.UseFont = true;
            this.PredefinedRulesComboEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.PredefinedRulesComboEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.PredefinedRulesComboEdit.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.PredefinedRulesComboEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.PredefinedRulesComboEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.PredefinedRulesComboEdit.Size = new System.Drawing.Size(250, 20);
            this.PredefinedRulesComboEdit.TabIndex = 0;
            // 
            // ConfigurationFormAction
            // 
            this.ConfigurationFormAction.Location = new System.Drawing.Point(22, 12);
            this.ConfigurationFormAction.Name = "ConfigurationFormAction";
            this.ConfigurationFormAction.Size = new System.Drawing.Size(603, 94);
            this.ConfigurationFormAction.TabIndex = 0;
            // 
            // LoadFromGroupControl
            // 
            this.LoadFromGroupControl.AppearanceCaption.BackColor = System.Drawing.Color.Transparent;
            this.LoadFromGroupControl.AppearanceCaption.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LoadFromGroupControl.AppearanceCaption.Options.UseBackColor = true;
            this.LoadFromGroupControl.AppearanceCaption.Options.UseForeColor = true;
            this.LoadFromGroupControl.CaptionLocation = DevExpress.Utils.Locations.Left;
            this.LoadFromGroupControl.Controls.Add(this.PredefinedRulesComboEdit);
            this.LoadFromGroupControl.Location = new System.Drawing.Point(22, 63);
            this.LoadFromGroupControl.Name = "LoadFromGroupControl";
            this.LoadFromGroupControl.Size = new System.Drawing.Size(603, 38);
            this.LoadFromGroupControl.TabIndex = 12;
            this.LoadFromGroupControl.Text = "Load from";
            // 
            // ManualSleevesDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(653, 290);
            this.Controls.Add(this.ExtensionValuesGroupControl);
            this.Controls.Add(this.LoadFromGroupControl);
            this.Controls.Add(this.ConfigurationFormAction);
            this.Controls.Add(this.ManualGroupControl);
            this.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(204)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Name = "ManualSleevesDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "alleBex Aspire V3.0- Sleeves";
            ((System.ComponentModel.ISupportInitialize)(this.ManualGroupControl)).EndInit();
            this.ManualGroupControl.ResumeLayout(false);
            this.ManualGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TypeComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FamilyComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExtensionValuesGroupControl)).EndInit();
            this.ExtensionValuesGroupControl.ResumeLayout(false);
            this.ExtensionValuesGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LengthTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HeightTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WidthTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PredefinedRulesComboEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LoadFromGroupControl)).EndInit();
            this.LoadFromGroupControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.ComboBoxEdit FamilyComboBoxEdit;
        private DevExpress.XtraEditors.ComboBoxEdit PredefinedRulesComboEdit;
        private DevExpress.XtraEditors.GroupControl ManualGroupControl;
        private DevExpress.XtraEditors.LabelControl TypeLabel;
        private DevExpress.XtraEditors.LabelControl FamilyLabel;
        private DevExpress.XtraEditors.ComboBoxEdit TypeComboBoxEdit;
        private DevExpress.XtraEditors.GroupControl ExtensionValuesGroupControl;
        private DevExpress.XtraEditors.TextEdit LengthTextEdit;
        private DevExpress.XtraEditors.TextEdit HeightTextEdit;
        private DevExpress.XtraEditors.TextEdit WidthTextEdit;
        private DevExpress.XtraEditors.LabelControl HeightLabel;
        private DevExpress.XtraEditors.LabelControl LengthLabel;
        private DevExpress.XtraEditors.LabelControl WidthLabel;
        private UI.ConfigurationFormAction ConfigurationFormAction;
        private DevExpress.XtraEditors.GroupControl LoadFromGroupControl;
    }
}
