namespace alleBex.Core.Revit.HangerPlacement.Forms
{
    partial class HangerPointLoadDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HangerPointLoadDialog));
            this.ConfigurationFormAction = new alleBex.Core.Revit.UI.ConfigurationFormAction();
            this.ElementsWithWeightLabel = new DevExpress.XtraEditors.LabelControl();
            this.ElementsWithoutWeightLabel = new DevExpress.XtraEditors.LabelControl();
            this.SelectedPointsLabel = new DevExpress.XtraEditors.LabelControl();
            this.AverageWeightLabel = new DevExpress.XtraEditors.LabelControl();
            this.AdditionalAdjustmentLabel = new DevExpress.XtraEditors.LabelControl();
            this.AdjustedAverageLabel = new DevExpress.XtraEditors.LabelControl();
            this.AdditionalAdjustmentValueTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.ImportantMessageLabel = new DevExpress.XtraEditors.LabelControl();
            this.AverageWeightValueTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.AdjustedAverageValueTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.ElementsWithWeightTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.ElementsWithoutWeightTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.SelectedPointsTextEdit = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.AdditionalAdjustmentValueTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AverageWeightValueTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AdjustedAverageValueTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ElementsWithWeightTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ElementsWithoutWeightTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SelectedPointsTextEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ConfigurationFormAction
            // 
            resources.ApplyResources(this.ConfigurationFormAction, "ConfigurationFormAction");
            this.ConfigurationFormAction.CancelLocked = true;
            this.ConfigurationFormAction.DisplayInformation = true;
            this.ConfigurationFormAction.Name = "ConfigurationFormAction";
            this.ConfigurationFormAction.OkLocked = true;
            // 
            // ElementsWithWeightLabel
            // 
            resources.ApplyResources(this.ElementsWithWeightLabel, "ElementsWithWeightLabel");
            this.ElementsWithWeightLabel.Name = "ElementsWithWeightLabel";
            // 
            // ElementsWithoutWeightLabel
            // 
            resources.ApplyResources(this.ElementsWithoutWeightLabel, "ElementsWithoutWeightLabel");
            this.ElementsWithoutWeightLabel.Name = "ElementsWithoutWeightLabel";
            // 
            // SelectedPointsLabel
            // 
            resources.ApplyResources(this.SelectedPointsLabel, "SelectedPointsLabel");
            this.SelectedPointsLabel.Name = "SelectedPointsLabel";
            // 
            // AverageWeightLabel
            // 
            resources.ApplyResources(this.AverageWeightLabel, "AverageWeightLabel");
            this.AverageWeightLabel.Name = "AverageWeightLabel";
            // 
            // AdditionalAdjustmentLabel
            // 
            resources.ApplyResources(this.AdditionalAdjustmentLabel, "AdditionalAdjustmentLabel");
            this.AdditionalAdjustmentLabel.Name = "AdditionalAdjustmentLabel";
            // 
            // AdjustedAverageLabel
            // 
            resources.ApplyResources(this.AdjustedAverageLabel, "AdjustedAverageLabel");
            this.AdjustedAverageLabel.Name = "AdjustedAverageLabel";
            // 
            // AdditionalAdjustmentValueTextEdit
            // 
            resources.ApplyResources(this.AdditionalAdjustmentValueTextEdit, "AdditionalAdjustmentValueTextEdit");
            this.AdditionalAdjustmentValueTextEdit.Name = "AdditionalAdjustmentValueTextEdit";
            // 
            // ImportantMessageLabel
            // 
            resources.ApplyResources(this.ImportantMessageLabel, "ImportantMessageLabel");
            this.ImportantMessageLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ImportantMessageLabel.Appearance.Font")));
            this.ImportantMessageLabel.Appearance.ForeColor = System.Drawing.Color.Red;
            this.ImportantMessageLabel.Appearance.Options.UseFont = true;
            this.ImportantMessageLabel.Appearance.Options.UseForeColor = true;
            this.ImportantMessageLabel.Appearance.Options.UseTextOptions = true;
            this.ImportantMessageLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.ImportantMessageLabel.Name = "ImportantMessageLabel";
            // 
            // AverageWeightValueTextEdit
            // 
            resources.ApplyResources(this.AverageWeightValueTextEdit, "AverageWeightValueTextEdit");
            this.AverageWeightValueTextEdit.Name = "AverageWeightValueTextEdit";
            this.AverageWeightValueTextEdit.Properties.ReadOnly = true;
            // 
            // AdjustedAverageValueTextEdit
            // 
            resources.ApplyResources(this.AdjustedAverageValueTextEdit, "AdjustedAverageValueTextEdit");
            this.AdjustedAverageValueTextEdit.Name = "AdjustedAverageValueTextEdit";
            this.AdjustedAverageValueTextEdit.Properties.ReadOnly = true;
            // 
            // ElementsWithWeightTextEdit
            // 
            resources.ApplyResources(this.ElementsWithWeightTextEdit, "ElementsWithWeightTextEdit");
            this.ElementsWithWeightTextEdit.Name = "ElementsWithWeightTextEdit";
            this.ElementsWithWeightTextEdit.Properties.ReadOnly = true;
            // 
            // ElementsWithoutWeightTextEdit
            // 
            resources.ApplyResources(this.ElementsWithoutWeightTextEdit, "ElementsWithoutWeightTextEdit");
            this.ElementsWithoutWeightTextEdit.Name = "ElementsWithoutWeightTextEdit";
            this.ElementsWithoutWeightTextEdit.Properties.ReadOnly = true;
            // 
            // SelectedPointsTextEdit
            // 
            resources.ApplyResources(this.SelectedPointsTextEdit, "SelectedPointsTextEdit");
            this.SelectedPointsTextEdit.Name = "SelectedPointsTextEdit";
            this.SelectedPointsTextEdit.Properties.ReadOnly = true;
            // 
            // HangerPointLoadDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.SelectedPointsTextEdit);
            this.Controls.Add(this.ElementsWithoutWeightTextEdit);
            this.Controls.Add(this.ElementsWithWeightTextEdit);
            this.Controls.Add(this.AdjustedAverageValueTextEdit);
            this.Controls.Add(this.AverageWeightValueTextEdit);
            this.Controls.Add(this.ImportantMessageLabel);
            this.Controls.Add(this.AdditionalAdjustmentValueTextEdit);
            this.Controls.Add(this.AdjustedAverageLabel);
            this.Controls.Add(this.AdditionalAdjustmentLabel);
            this.Controls.Add(this.AverageWeightLabel);
            this.Controls.Add(this.SelectedPointsLabel);
            this.Controls.Add(this.ElementsWithoutWeightLabel);
            this.Controls.Add(this.ElementsWithWeightLabel);
            this.Controls.Add(this.ConfigurationFormAction);
            this.Name = "HangerPointLoadDialog";
            ((System.ComponentModel.ISupportInitialize)(this.AdditionalAdjustmentValueTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AverageWeightValueTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AdjustedAverageValueTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ElementsWithWeightTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ElementsWithoutWeightTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SelectedPointsTextEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private alleBex.Core.Revit.UI.ConfigurationFormAction ConfigurationFormAction;
        private DevExpress.XtraEditors.LabelControl ElementsWithWeightLabel;
        private DevExpress.XtraEditors.LabelControl ElementsWithoutWeightLabel;
        private DevExpress.XtraEditors.LabelControl SelectedPointsLabel;
        private DevExpress.XtraEditors.LabelControl AverageWeightLabel;
        private DevExpress.XtraEditors.LabelControl AdditionalAdjustmentLabel;
        private DevExpress.XtraEditors.TextEdit AdditionalAdjustmentValueTextEdit;
        private DevExpress.XtraEditors.LabelControl ImportantMessageLabel;
        private DevExpress.XtraEditors.TextEdit AverageWeightValueTextEdit;
        private DevExpress.XtraEditors.TextEdit AdjustedAverageValueTextEdit;
        public DevExpress.XtraEditors.LabelControl AdjustedAverageLabel;
        private DevExpress.XtraEditors.TextEdit ElementsWithWeightTextEdit;
        private DevExpress.XtraEditors.TextEdit ElementsWithoutWeightTextEdit;
        private DevExpress.XtraEditors.TextEdit SelectedPointsTextEdit;
    }
}
