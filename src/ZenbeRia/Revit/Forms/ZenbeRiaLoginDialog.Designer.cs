namespace alleBex.ZenbeRia.Revit.Forms
{
    using DevExpress.XtraEditors;
    using alleBex.Core.Revit.UI;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    partial class ZenbeRiaLoginDialog
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        private LabelControl UserNameLabel;
        private LabelControl PasswordLabel;
        private TextEdit UserNameTextEdit;
        private TextEdit PasswordTextEdit;
        private CheckEdit RememberPasswordCheckEdit;
        private ConfigurationFormAction ConfigurationFormAction;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            //
            // Instantiate components
            //
            UserNameLabel = new LabelControl();
            PasswordLabel = new LabelControl();
            UserNameTextEdit = new TextEdit();
            PasswordTextEdit = new TextEdit();
            RememberPasswordCheckEdit = new CheckEdit();
            ConfigurationFormAction = new ConfigurationFormAction();
            ((ISupportInitialize)UserNameTextEdit.Properties).BeginInit();
            ((ISupportInitialize)PasswordTextEdit.Properties).BeginInit();
            ((ISupportInitialize)RememberPasswordCheckEdit.Properties).BeginInit();
            SuspendLayout();
            //
            // UserNameLabel
            //
            UserNameLabel.Location = new Point(13, 16);
            UserNameLabel.Name = "UserNameLabel";
            UserNameLabel.Size = new Size(121, 14);
            UserNameLabel.TabIndex = 2;
            UserNameLabel.Text = "Username:";
            //
            // PasswordLabel
            //
            PasswordLabel.Location = new Point(13, 48);
            PasswordLabel.Name = "PasswordLabel";
            PasswordLabel.Size = new Size(121, 14);
            PasswordLabel.TabIndex = 4;
            PasswordLabel.Text = "Password:";
            //
            // UserNameTextEdit
            //
            UserNameTextEdit.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            UserNameTextEdit.Location = new Point(150, 13);
            UserNameTextEdit.Name = "UserNameTextEdit";
            UserNameTextEdit.Size = new Size(304, 21);
            UserNameTextEdit.TabIndex = 1;
            //
            // PasswordTextEdit
            //
            PasswordTextEdit.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            PasswordTextEdit.EditValue = "";
            PasswordTextEdit.Location = new System.Drawing.Point(150, 45);
            PasswordTextEdit.Name = "PasswordTextEdit";
            PasswordTextEdit.Properties.UseSystemPasswordChar = true;
            PasswordTextEdit.Size = new System.Drawing.Size(304, 21);
            PasswordTextEdit.TabIndex = 3;
            //
            // RememberPasswordCheckEdit
            //
            RememberPasswordCheckEdit.Location = new System.Drawing.Point(150, 79);
            RememberPasswordCheckEdit.Name = "RememberPasswordCheckEdit";
            RememberPasswordCheckEdit.Properties.AutoWidth = true;
            RememberPasswordCheckEdit.Properties.Caption = "Remember password";
            RememberPasswordCheckEdit.Size = new System.Drawing.Size(114, 21);
            RememberPasswordCheckEdit.TabIndex = 5;
            //
            // ConfigurationFormAction
            //
            ConfigurationFormAction.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            ConfigurationFormAction.ApplyButtonVisible = false;
            ConfigurationFormAction.Enabled = false;
            ConfigurationFormAction.Location = new System.Drawing.Point(150, 106);
            ConfigurationFormAction.HelpButtonVisible = false;
            ConfigurationFormAction.Margin = new System.Windows.Forms.Padding(5);
            ConfigurationFormAction.Name = "ConfigurationFormAction";
            ConfigurationFormAction.Size = new System.Drawing.Size(304, 31);
            ConfigurationFormAction.SettingsButtonVisible = false;
            ConfigurationFormAction.TabIndex = 6;
            ConfigurationFormAction.UseCachedSettings = false;
            //
            // ZenbeRiaLoginDialog
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(467, 144);
            Controls.Add(ConfigurationFormAction);
            Controls.Add(RememberPasswordCheckEdit);
            Controls.Add(PasswordTextEdit);
            Controls.Add(UserNameTextEdit);
            Controls.Add(PasswordLabel);
            Controls.Add(UserNameLabel);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ZenbeRiaLoginDialog";
            this.Text = "ZenbeRiaLoginDialog";
            ((ISupportInitialize)UserNameTextEdit.Properties).EndInit();
            ((ISupportInitialize)PasswordTextEdit.Properties).EndInit();
            ((ISupportInitialize)RememberPasswordCheckEdit.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
