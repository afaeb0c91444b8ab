using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using alleBex.Core.Revit.UI;

namespace alleBex.Core.Revit.LocationArea.Forms
{
    partial class NameConflictDialog
    {
        private System.ComponentModel.IContainer components;
        private ConfigurationFormAction ConfigurationFormAction;
        private DevExpress.XtraEditors.LabelControl PromptLabelControl;
        private CheckEdit ApplyToAllCheckEdit;
        private LookUpEdit ConflictOptionsLookUpEdit;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NameConflictDialog));
            this.ConfigurationFormAction = new ConfigurationFormAction();
            this.PromptLabelControl = new LabelControl();
            this.ApplyToAllCheckEdit = new CheckEdit();
            this.ConflictOptionsLookUpEdit = new LookUpEdit();
            ((System.ComponentModel.ISupportInitialize)this.ApplyToAllCheckEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ConflictOptionsLookUpEdit.Properties).BeginInit();
            this.SuspendLayout();
            // 
            // ConfigurationFormAction
            // 
            resources.ApplyResources(this.ConfigurationFormAction, "ConfigurationFormAction");
            this.ConfigurationFormAction.ShowApplyButton = false;
            this.ConfigurationFormAction.LayoutMode = true;
            this.ConfigurationFormAction.Name = "ConfigurationFormAction";
            this.ConfigurationFormAction.ShowOkButton = true;
            // 
            // PromptLabelControl
            // 
            resources.ApplyResources(this.PromptLabelControl, "PromptLabelControl");
            this.PromptLabelControl.Name = "PromptLabelControl";
            // 
            // ApplyToAllCheckEdit
            // 
            resources.ApplyResources(this.ApplyToAllCheckEdit, "ApplyToAllCheckEdit");
            this.ApplyToAllCheckEdit.Name = "ApplyToAllCheckEdit";
            this.ApplyToAllCheckEdit.Properties.AutoHeight = false;
            this.ApplyToAllCheckEdit.Properties.Caption = resources.GetString("ApplyToAllCheckEdit.Properties.Caption");
            // 
            // ConflictOptionsLookUpEdit
            // 
            resources.ApplyResources(this.ConflictOptionsLookUpEdit, "ConflictOptionsLookUpEdit");
            this.ConflictOptionsLookUpEdit.Name = "ConflictOptionsLookUpEdit";
            this.ConflictOptionsLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new EditorButton(((ButtonPredefines)(resources.GetObject("ConflictOptionsLookUpEdit.Properties.Buttons"))))});
            this.ConflictOptionsLookUpEdit.Properties.NullText = resources.GetString("ConflictOptionsLookUpEdit.Properties.NullText");
            this.ConflictOptionsLookUpEdit.Properties.ShowHeader = false;
            this.ConflictOptionsLookUpEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            // 
            // NameConflictDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.ApplyToAllCheckEdit);
            this.Controls.Add(this.PromptLabelControl);
            this.Controls.Add(this.ConfigurationFormAction);
            this.Controls.Add(this.ConflictOptionsLookUpEdit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "NameConflictDialog";
            ((System.ComponentModel.ISupportInitialize)(this.ApplyToAllCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ConflictOptionsLookUpEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
