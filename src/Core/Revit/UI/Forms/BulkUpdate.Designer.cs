namespace alleBex.Core.Revit.UI.Forms
{
    partial class BulkUpdate
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BulkUpdate));
            this.FieldNameComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ValueComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.FieldNameLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.ValueLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.ConfigurationFormAction = new alleBex.Core.Revit.UI.ConfigurationFormAction();
            ((System.ComponentModel.ISupportInitialize)(this.FieldNameComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ValueComboBoxEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // FieldNameComboBoxEdit
            // 
            resources.ApplyResources(this.FieldNameComboBoxEdit, "FieldNameComboBoxEdit");
            this.FieldNameComboBoxEdit.Name = "FieldNameComboBoxEdit";
            this.FieldNameComboBoxEdit.Properties.AutoComplete = false;
            this.FieldNameComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.FieldNameComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // ValueComboBoxEdit
            // 
            resources.ApplyResources(this.ValueComboBoxEdit, "ValueComboBoxEdit");
            this.ValueComboBoxEdit.Name = "ValueComboBoxEdit";
            this.ValueComboBoxEdit.Properties.AutoComplete = false;
            this.ValueComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            // 
            // FieldNameLabelControl
            // 
            resources.ApplyResources(this.FieldNameLabelControl, "FieldNameLabelControl");
            this.FieldNameLabelControl.Name = "FieldNameLabelControl";
            this.FieldNameLabelControl.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            // 
            // ValueLabelControl
            // 
            resources.ApplyResources(this.ValueLabelControl, "ValueLabelControl");
            this.ValueLabelControl.Name = "ValueLabelControl";
            this.ValueLabelControl.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            // 
            // ConfigurationFormAction
            // 
            this.ConfigurationFormAction.ActionButtonHorizontalPadding = 0;
            this.ConfigurationFormAction.ActionButtonImage = global::alleBex.Core.Properties.Resources.Image_16x16;
            this.ConfigurationFormAction.ActionButtonNormalBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(116)))), ((int)(((byte)(228)))));
            this.ConfigurationFormAction.ActionButtonNormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(234)))), ((int)(((byte)(237)))));
            this.ConfigurationFormAction.ActionButtonNormalForeColor = System.Drawing.Color.White;
            this.ConfigurationFormAction.ActionButtonWidth = 85;
            this.ConfigurationFormAction.ButtonDisabledBackColor = System.Drawing.Color.Empty;
            this.ConfigurationFormAction.ButtonDisabledBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(215)))), ((int)(((byte)(219)))));
            this.ConfigurationFormAction.ButtonDisabledForeColor = System.Drawing.Color.Empty;
            this.ConfigurationFormAction.ButtonDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(6)))), ((int)(((byte)(67)))), ((int)(((byte)(131)))));
            this.ConfigurationFormAction.ButtonDownBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(234)))), ((int)(((byte)(237)))));
            this.ConfigurationFormAction.ButtonDownForeColor = System.Drawing.Color.White;
            this.ConfigurationFormAction.ButtonHoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(81)))), ((int)(((byte)(157)))));
            this.ConfigurationFormAction.ButtonHoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(111)))), ((int)(((byte)(214)))));
            this.ConfigurationFormAction.ButtonHoverForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.ConfigurationFormAction, "ConfigurationFormAction");
            this.ConfigurationFormAction.HelpButtonTooltip = "More information on entering configuration";
            this.ConfigurationFormAction.HelpTooltipImage = global::alleBex.Core.Properties.Resources.hand;
            this.ConfigurationFormAction.HelpTooltipIconType = DevExpress.Utils.ToolTipIconType.Information;
            this.ConfigurationFormAction.Name = "ConfigurationFormAction";
            // 
            // BulkUpdate
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ValueLabelControl);
            this.Controls.Add(this.FieldNameLabelControl);
            this.Controls.Add(this.ValueComboBoxEdit);
            this.Controls.Add(this.FieldNameComboBoxEdit);
            this.Controls.Add(this.ConfigurationFormAction);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BulkUpdate";
            this.ShowIcon = false;
            ((System.ComponentModel.ISupportInitialize)(this.FieldNameComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ValueComboBoxEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private alleBex.Core.Revit.UI.ConfigurationFormAction ConfigurationFormAction;
        private DevExpress.XtraEditors.ComboBoxEdit FieldNameComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl FieldNameLabelControl;
        private DevExpress.XtraEditors.ComboBoxEdit ValueComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl ValueLabelControl;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider ValidationProvider { get; } = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider();
    }
}
