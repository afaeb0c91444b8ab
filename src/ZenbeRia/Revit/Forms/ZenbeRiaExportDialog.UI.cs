/*
 * Lays out the export settings dialog: a login group with the user name and a change-login button,
 * a project picker, a backup file path box, a local-configuration check box, and a bottom action
 * bar where only the right button is shown and enabled.
 */
namespace alleBex.ZenbeRia.Revit.Forms
{
    partial class ZenbeRiaExportDialog
    {
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.TextEdit FileTextEdit;
        private DevExpress.XtraEditors.LabelControl FileLabel;
        private DevExpress.XtraEditors.LabelControl ProjectLabel;
        /// <summary>
        /// With text editing disabled, a project can only be picked from the list, not typed.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit ProjectComboBoxEdit;
        private alleBex.Core.Revit.UI.ConfigurationFormAction ConfigurationFormAction;
        private DevExpress.XtraEditors.SimpleButton ChangeLoginSimpleButton;
        private DevExpress.XtraEditors.GroupControl LoginInfoGroupControl;
        private DevExpress.XtraEditors.LabelControl UserNameLabelControl;
        private DevExpress.XtraEditors.CheckEdit WriteLocallyCheckEdit;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.FileTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.FileLabel = new DevExpress.XtraEditors.LabelControl();
            this.ProjectLabel = new DevExpress.XtraEditors.LabelControl();
            this.ProjectComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ConfigurationFormAction = new alleBex.Core.Revit.UI.ConfigurationFormAction();
            this.ChangeLoginSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.LoginInfoGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.UserNameLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.WriteLocallyCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.FileTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProjectComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LoginInfoGroupControl)).BeginInit();
            this.LoginInfoGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WriteLocallyCheckEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // FileTextEdit
            // 
            this.FileTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FileTextEdit.EditValue = "";
            this.FileTextEdit.Location = new System.Drawing.Point(12, 274);
            this.FileTextEdit.Name = "FileTextEdit";
            this.FileTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.FileTextEdit.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.FileTextEdit.Size = new System.Drawing.Size(500, 25);
            this.FileTextEdit.TabIndex = 14;
            // 
            // FileLabel
            // 
            this.FileLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.FileLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(62)))), ((int)(((byte)(82)))));
            this.FileLabel.Location = new System.Drawing.Point(12, 251);
            this.FileLabel.Name = "FileLabel";
            this.FileLabel.Size = new System.Drawing.Size(83, 17);
            this.FileLabel.TabIndex = 13;
            this.FileLabel.Text = "Save Backup As";
            // 
            // ProjectLabel
            // 
            this.ProjectLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.ProjectLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(62)))), ((int)(((byte)(82)))));
            this.ProjectLabel.Location = new System.Drawing.Point(12, 195);
            this.ProjectLabel.Name = "ProjectLabel";
            this.ProjectLabel.Size = new System.Drawing.Size(42, 17);
            this.ProjectLabel.TabIndex = 11;
            this.ProjectLabel.Text = "Project";
            // 
            // ProjectComboBoxEdit
            // 
            this.ProjectComboBoxEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ProjectComboBoxEdit.Location = new System.Drawing.Point(12, 218);
            this.ProjectComboBoxEdit.Name = "ProjectComboBoxEdit";
            this.ProjectComboBoxEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.ProjectComboBoxEdit.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.ProjectComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ProjectComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ProjectComboBoxEdit.Size = new System.Drawing.Size(500, 25);
            this.ProjectComboBoxEdit.TabIndex = 10;
            // 
            // ConfigurationFormAction
            // 
            this.ConfigurationFormAction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ConfigurationFormAction.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ConfigurationFormAction.BackColor = System.Drawing.Color.Transparent;
            this.ConfigurationFormAction.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ConfigurationFormAction.LeftButtonEnabled = false;
            this.ConfigurationFormAction.LeftButtonVisible = false;
            this.ConfigurationFormAction.Location = new System.Drawing.Point(0, 558);
            this.ConfigurationFormAction.Margin = new System.Windows.Forms.Padding(15);
            this.ConfigurationFormAction.MiddleButtonEnabled = false;
            this.ConfigurationFormAction.MiddleButtonVisible = false;
            this.ConfigurationFormAction.Name = "ConfigurationFormAction";
            this.ConfigurationFormAction.RightButtonEnabled = true;
            this.ConfigurationFormAction.RightButtonVisible = true;
            this.ConfigurationFormAction.Size = new System.Drawing.Size(527, 44);
            this.ConfigurationFormAction.TabIndex = 5;
            // 
            // ChangeLoginSimpleButton
            // 
            this.ChangeLoginSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ChangeLoginSimpleButton.Location = new System.Drawing.Point(355, 25);
            this.ChangeLoginSimpleButton.Name = "ChangeLoginSimpleButton";
            this.ChangeLoginSimpleButton.Size = new System.Drawing.Size(88, 22);
            this.ChangeLoginSimpleButton.TabIndex = 1;
            this.ChangeLoginSimpleButton.Text = "Change Login";
            // 
            // LoginInfoGroupControl
            // 
            this.LoginInfoGroupControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LoginInfoGroupControl.CaptionLocation = DevExpress.Utils.Locations.Top;
            this.LoginInfoGroupControl.Controls.Add(this.UserNameLabelControl);
            this.LoginInfoGroupControl.Controls.Add(this.ChangeLoginSimpleButton);
            this.LoginInfoGroupControl.Location = new System.Drawing.Point(12, 52);
            this.LoginInfoGroupControl.Name = "LoginInfoGroupControl";
            this.LoginInfoGroupControl.Size = new System.Drawing.Size(500, 62);
            this.LoginInfoGroupControl.TabIndex = 8;
            this.LoginInfoGroupControl.Text = "Login";
            // 
            // UserNameLabelControl
            // 
            this.UserNameLabelControl.Location = new System.Drawing.Point(5, 25);
            this.UserNameLabelControl.Name = "UserNameLabelControl";
            this.UserNameLabelControl.Size = new System.Drawing.Size(52, 15);
            this.UserNameLabelControl.TabIndex = 0;
            this.UserNameLabelControl.Text = "username";
            // 
            // WriteLocallyCheckEdit
            // 
            this.WriteLocallyCheckEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.WriteLocallyCheckEdit.Location = new System.Drawing.Point(12, 305);
            this.WriteLocallyCheckEdit.Name = "WriteLocallyCheckEdit";
            this.WriteLocallyCheckEdit.Properties.Caption = "Save local configuration";
            this.WriteLocallyCheckEdit.Size = new System.Drawing.Size(500, 19);
            this.WriteLocallyCheckEdit.TabIndex = 15;
            // 
            // ZenbeRiaExportDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(527, 602);
            this.Controls.Add(this.WriteLocallyCheckEdit);
            this.Controls.Add(this.LoginInfoGroupControl);
            this.Controls.Add(this.ConfigurationFormAction);
            this.Controls.Add(this.FileTextEdit);
            this.Controls.Add(this.FileLabel);
            this.Controls.Add(this.ProjectLabel);
            this.Controls.Add(this.ProjectComboBoxEdit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ZenbeRiaExportDialog";
            this.Text = "Eco - Export Settings";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.FileTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProjectComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LoginInfoGroupControl)).EndInit();
            this.LoginInfoGroupControl.ResumeLayout(false);
            this.LoginInfoGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WriteLocallyCheckEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
