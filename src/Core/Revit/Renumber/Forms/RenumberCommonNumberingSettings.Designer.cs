namespace alleBex.Core.Revit.Renumber.Forms
{
    partial class RenumberCommonNumberingSettings
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RenumberCommonNumberingSettings));
            this.ConfigurationFormAction = new alleBex.Core.Revit.UI.ConfigurationFormAction();
            this.CompatibilityLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.IgnoreGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.IgnoreCheckedListBox = new DevExpress.XtraEditors.CheckedListBoxControl();
            ((System.ComponentModel.ISupportInitialize)(this.IgnoreGroupControl)).BeginInit();
            this.IgnoreGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IgnoreCheckedListBox)).BeginInit();
            this.SuspendLayout();
            // 
            // ConfigurationFormAction
            // 
            resources.ApplyResources(this.ConfigurationFormAction, "ConfigurationFormAction");
            this.ConfigurationFormAction.ApplyVisible = false;
            this.ConfigurationFormAction.CancelVisible = true;
            this.ConfigurationFormAction.HelpVisible = false;
            this.ConfigurationFormAction.Name = "ConfigurationFormAction";
            this.ConfigurationFormAction.OkVisible = true;
            this.ConfigurationFormAction.ResetVisible = false;
            // 
            // CompatibilityLabelControl
            // 
            this.CompatibilityLabelControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.CompatibilityLabelControl.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.CompatibilityLabelControl, "CompatibilityLabelControl");
            this.CompatibilityLabelControl.Name = "CompatibilityLabelControl";
            // 
            // IgnoreGroupControl
            // 
            resources.ApplyResources(this.IgnoreGroupControl, "IgnoreGroupControl");
            this.IgnoreGroupControl.Controls.Add(this.IgnoreCheckedListBox);
            this.IgnoreGroupControl.Name = "IgnoreGroupControl";
            // 
            // IgnoreCheckedListBox
            // 
            resources.ApplyResources(this.IgnoreCheckedListBox, "IgnoreCheckedListBox");
            this.IgnoreCheckedListBox.CheckOnClick = true;
            this.IgnoreCheckedListBox.MultiColumn = true;
            this.IgnoreCheckedListBox.Name = "IgnoreCheckedListBox";
            // 
            // RenumberCommonNumberingSettings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.IgnoreGroupControl);
            this.Controls.Add(this.CompatibilityLabelControl);
            this.Controls.Add(this.ConfigurationFormAction);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RenumberCommonNumberingSettings";
            this.Load += new System.EventHandler(this._Load);
            ((System.ComponentModel.ISupportInitialize)(this.IgnoreGroupControl)).EndInit();
            this.IgnoreGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.IgnoreCheckedListBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private alleBex.Core.Revit.UI.ConfigurationFormAction ConfigurationFormAction;
        private DevExpress.XtraEditors.LabelControl CompatibilityLabelControl;
        private DevExpress.XtraEditors.GroupControl IgnoreGroupControl;
        private DevExpress.XtraEditors.CheckedListBoxControl IgnoreCheckedListBox;
    }
}
