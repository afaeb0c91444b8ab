namespace alleBex.Core.Revit.ParameterSync.Forms
{
    using DevExpress.LookAndFeel;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;

    partial class PowerShellScriptInput<TRule>
    {
        private System.ComponentModel.IContainer components;

        private global::DevExpress.XtraEditors.MemoEdit ScriptMemoEdit;
        private global::alleBex.Core.Revit.UI.ConfigurationFormAction ConfigurationFormAction;
        private DevExpress.XtraEditors.LabelControl InfoLabelControl;
        private DevExpress.XtraEditors.GroupControl AdditionalContextGroupControl;
        private DevExpress.XtraEditors.SimpleButton ConfigureAdditionalContextSimpleButton;
        private DevExpress.XtraEditors.MemoEdit AdditionalContextMemoEdit;
        private DevExpress.XtraEditors.GroupControl ContextGroupControl;
        private DevExpress.XtraEditors.GroupControl MessageBoxGroupControl;
        private DevExpress.XtraEditors.TextEdit MessageBoxTextEdit;
        private DevExpress.XtraEditors.LabelControl ElementInfoLabelControl;
        private DevExpress.XtraEditors.LabelControl FromParameterInfoLabelControl;
        private DevExpress.XtraEditors.TextEdit ElementTextEdit;
        private DevExpress.XtraEditors.TextEdit FromParameterTextEdit;
        private DevExpress.XtraEditors.GroupControl DataTablesGroupControl;
        private DevExpress.XtraEditors.MemoEdit DataTablesMemoEdit;
        private DevExpress.XtraEditors.SimpleButton ConfigureDataTablesSimpleButton;
        private DevExpress.XtraEditors.TextEdit RevitVersionTextEdit;
        private DevExpress.XtraEditors.LabelControl RevitVersionLabelControl;
        private DevExpress.XtraEditors.TextEdit PluginVersionTextEdit;
        private DevExpress.XtraEditors.LabelControl PluginVersionLabelControl;
        private DevExpress.XtraEditors.SimpleButton CopyScriptButton;
        private DevExpress.XtraEditors.SimpleButton PasteScriptButton;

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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PowerShellScriptInput<TRule>));
            this.ScriptMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.ConfigurationFormAction = new global::alleBex.Core.Revit.UI.ConfigurationFormAction();
            this.InfoLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.AdditionalContextGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.AdditionalContextMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.ConfigureAdditionalContextSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.ContextGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.PluginVersionTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.PluginVersionLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.RevitVersionTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.RevitVersionLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.DataTablesGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.DataTablesMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.ConfigureDataTablesSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.MessageBoxGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.MessageBoxTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.ElementInfoLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.FromParameterInfoLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.ElementTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.FromParameterTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.CopyScriptButton = new DevExpress.XtraEditors.SimpleButton();
            this.PasteScriptButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize) (this.ScriptMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.AdditionalContextGroupControl)).BeginInit();
            this.AdditionalContextGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.AdditionalContextMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.ContextGroupControl)).BeginInit();
            this.ContextGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.PluginVersionTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.RevitVersionTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.DataTablesGroupControl)).BeginInit();
            this.DataTablesGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.DataTablesMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.MessageBoxGroupControl)).BeginInit();
            this.MessageBoxGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.MessageBoxTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.ElementTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.FromParameterTextEdit.Properties)).BeginInit();
            this.SuspendLayout();
            resources.ApplyResources(this.ScriptMemoEdit, "ScriptMemoEdit");
            this.ScriptMemoEdit.Name = "ScriptMemoEdit";
            this.ScriptMemoEdit.Properties.AcceptsTab = true;
            this.ScriptMemoEdit.Properties.Appearance.Font = (System.Drawing.Font) resources.GetObject("ScriptMemoEdit.Properties.Appearance.Font");
            this.ScriptMemoEdit.Properties.Appearance.Options.UseFont = true;
            this.ScriptMemoEdit.Properties.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.ScriptMemoEdit.Properties.WordWrap = false;
            resources.ApplyResources(this.ConfigurationFormAction, "ConfigurationFormAction");
            this.ConfigurationFormAction.AllowInput = true;
            this.ConfigurationFormAction.AllowSelect = false;
            this.ConfigurationFormAction.Name = "ConfigurationFormAction";
            this.ConfigurationFormAction.OkayButtonAlwaysVisible = true;
            resources.ApplyResources(this.InfoLabelControl, "InfoLabelControl");
            this.InfoLabelControl.Appearance.Options.UseTextOptions = true;
            this.InfoLabelControl.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.InfoLabelControl.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.InfoLabelControl.Name = "InfoLabelControl";
            resources.ApplyResources(this.AdditionalContextGroupControl, "AdditionalContextGroupControl");
            this.AdditionalContextGroupControl.Controls.Add((System.Windows.Forms.Control) this.AdditionalContextMemoEdit);
            this.AdditionalContextGroupControl.Controls.Add((System.Windows.Forms.Control) this.ConfigureAdditionalContextSimpleButton);
            this.AdditionalContextGroupControl.Name = "AdditionalContextGroupControl";
            resources.ApplyResources(this.AdditionalContextMemoEdit, "AdditionalContextMemoEdit");
            this.AdditionalContextMemoEdit.Name = "AdditionalContextMemoEdit";
            resources.ApplyResources(this.ConfigureAdditionalContextSimpleButton, "ConfigureAdditionalContextSimpleButton");
            this.ConfigureAdditionalContextSimpleButton.Name = "ConfigureAdditionalContextSimpleButton";
            this.ConfigureAdditionalContextSimpleButton.Click += this.OnConfigureAdditionalContextClick;
            resources.ApplyResources(this.ContextGroupControl, "ContextGroupControl");
            this.ContextGroupControl.Controls.Add((System.Windows.Forms.Control) this.PluginVersionTextEdit);
            this.ContextGroupControl.Controls.Add((System.Windows.Forms.Control) this.PluginVersionLabelControl);
            this.ContextGroupControl.Controls.Add((System.Windows.Forms.Control) this.RevitVersionTextEdit);
            this.ContextGroupControl.Controls.Add((System.Windows.Forms.Control) this.RevitVersionLabelControl);
            this.ContextGroupControl.Controls.Add((System.Windows.Forms.Control) this.DataTablesGroupControl);
            this.ContextGroupControl.Controls.Add((System.Windows.Forms.Control) this.MessageBoxGroupControl);
            this.ContextGroupControl.Controls.Add((System.Windows.Forms.Control) this.ElementInfoLabelControl);
            this.ContextGroupControl.Controls.Add((System.Windows.Forms.Control) this.FromParameterInfoLabelControl);
            this.ContextGroupControl.Controls.Add((System.Windows.Forms.Control) this.ElementTextEdit);
            this.ContextGroupControl.Controls.Add((System.Windows.Forms.Control) this.AdditionalContextGroupControl);
            this.ContextGroupControl.Controls.Add((System.Windows.Forms.Control) this.FromParameterTextEdit);
            this.ContextGroupControl.Name = "ContextGroupControl";
            resources.ApplyResources(this.PluginVersionTextEdit, "PluginVersionTextEdit");
            this.PluginVersionTextEdit.Name = "PluginVersionTextEdit";
            resources.ApplyResources(this.PluginVersionLabelControl, "PluginVersionLabelControl");
            this.PluginVersionLabelControl.Name = "PluginVersionLabelControl";
            resources.ApplyResources(this.RevitVersionTextEdit, "RevitVersionTextEdit");
            this.RevitVersionTextEdit.Name = "RevitVersionTextEdit";
            resources.ApplyResources(this.RevitVersionLabelControl, "RevitVersionLabelControl");
            this.RevitVersionLabelControl.Name = "RevitVersionLabelControl";
            resources.ApplyResources(this.DataTablesGroupControl, "DataTablesGroupControl");
            this.DataTablesGroupControl.Controls.Add((System.Windows.Forms.Control) this.DataTablesMemoEdit);
            this.DataTablesGroupControl.Controls.Add((System.Windows.Forms.Control) this.ConfigureDataTablesSimpleButton);
            this.DataTablesGroupControl.Name = "DataTablesGroupControl";
            resources.ApplyResources(this.DataTablesMemoEdit, "DataTablesMemoEdit");
            this.DataTablesMemoEdit.Name = "DataTablesMemoEdit";
            resources.ApplyResources(this.ConfigureDataTablesSimpleButton, "ConfigureDataTablesSimpleButton");
            this.ConfigureDataTablesSimpleButton.Name = "ConfigureDataTablesSimpleButton";
            this.ConfigureDataTablesSimpleButton.Click += this.OnConfigureDataTablesClick;
            resources.ApplyResources(this.MessageBoxGroupControl, "MessageBoxGroupControl");
            this.MessageBoxGroupControl.Controls.Add((System.Windows.Forms.Control) this.MessageBoxTextEdit);
            this.MessageBoxGroupControl.Name = "MessageBoxGroupControl";
            resources.ApplyResources(this.MessageBoxTextEdit, "MessageBoxTextEdit");
            this.MessageBoxTextEdit.Name = "MessageBoxTextEdit";
            resources.ApplyResources(this.ElementInfoLabelControl, "ElementInfoLabelControl");
            this.ElementInfoLabelControl.Name = "ElementInfoLabelControl";
            resources.ApplyResources(this.FromParameterInfoLabelControl, "FromParameterInfoLabelControl");
            this.FromParameterInfoLabelControl.Name = "FromParameterInfoLabelControl";
            resources.ApplyResources(this.ElementTextEdit, "ElementTextEdit");
            this.ElementTextEdit.Name = "ElementTextEdit";
            resources.ApplyResources(this.FromParameterTextEdit, "FromParameterTextEdit");
            this.FromParameterTextEdit.Name = "FromParameterTextEdit";
            resources.ApplyResources(this.CopyScriptButton, "CopyScriptButton");
            this.CopyScriptButton.Name = "CopyScriptButton";
            this.CopyScriptButton.Click += this.OnCopyScriptClick;
            resources.ApplyResources(this.PasteScriptButton, "PasteScriptButton");
            this.PasteScriptButton.Name = "PasteScriptButton";
            this.PasteScriptButton.Click += this.OnPasteScriptClick;
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add((System.Windows.Forms.Control) this.PasteScriptButton);
            this.Controls.Add((System.Windows.Forms.Control) this.CopyScriptButton);
            this.Controls.Add((System.Windows.Forms.Control) this.ContextGroupControl);
            this.Controls.Add((System.Windows.Forms.Control) this.InfoLabelControl);
            this.Controls.Add((System.Windows.Forms.Control) this.ConfigurationFormAction);
            this.Controls.Add((System.Windows.Forms.Control) this.ScriptMemoEdit);
            this.Name = "PowerShellScriptInput";
            this.Shown += this.OnToggleEditing;
            ((System.ComponentModel.ISupportInitialize) (this.ScriptMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.AdditionalContextGroupControl)).EndInit();
            this.AdditionalContextGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this.AdditionalContextMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.ContextGroupControl)).EndInit();
            this.ContextGroupControl.ResumeLayout(false);
            this.ContextGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this.PluginVersionTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.RevitVersionTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.DataTablesGroupControl)).EndInit();
            this.DataTablesGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this.DataTablesMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.MessageBoxGroupControl)).EndInit();
            this.MessageBoxGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this.MessageBoxTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.ElementTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.FromParameterTextEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
