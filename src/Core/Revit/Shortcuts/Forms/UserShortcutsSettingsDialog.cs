using System;
using System.ComponentModel;
using System.Linq;
using alleBex.Core.Revit.UI;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace alleBex.Core.Revit.Shortcuts.Forms
{
    /// <summary>
    /// Edits the user's shortcuts in a grid where rows can be added and removed; the command reads
    /// Preferences once OK has been pressed.
    /// </summary>
    internal sealed class UserShortcutsSettingsDialog : ValidatedForm
    {
        private System.ComponentModel.IContainer components;
        private GridControl ShortcutsGridControl;
        private GridView ShortcutsGridView;
        private GridColumn DisplayNameGridColumn;
        private GridColumn IconPathGridColumn;
        private GridColumn FilePathGridColumn;
        private ConfigurationFormAction ConfigurationFormAction;

        private BindingList<UserShortcut> ShortcutsData { get; }

        public UserShortcutsSettingsDialog(UserShortcut[] preferences)
        {
            InitializeComponent();
            // The grid edits a copied list, so the caller's array stays unchanged; edits come back
            // only through Preferences. A null array throws.
            ShortcutsData = new BindingList<UserShortcut>(preferences.ToList());
            ShortcutsGridControl.DataSource = ShortcutsData;
            ConfigurationFormAction.OKButton.Click += OKButton_Click;
        }

        internal bool OkPressed { get; private set; }

        internal UserShortcut[] Preferences => ShortcutsData.ToArray();

        private void OKButton_Click(object sender, EventArgs e)
        {
            // Commits the cell being edited, so the last typed value is in Preferences.
            ShortcutsGridView.PostEditor();
            // Also ends the row edit, so a row still being typed in the new-item row is added to
            // the list.
            ShortcutsGridView.UpdateCurrentRow();
            // Stays false if the dialog closes any other way.
            OkPressed = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserShortcutsSettingsDialog));
            this.ShortcutsGridControl = new DevExpress.XtraGrid.GridControl();
            this.ShortcutsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.DisplayNameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.IconPathGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.FilePathGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ConfigurationFormAction = new ConfigurationFormAction();
            ((System.ComponentModel.ISupportInitialize)(this.ShortcutsGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ShortcutsGridView)).BeginInit();
            this.SuspendLayout();
            // ShortcutsGridControl
            this.ShortcutsGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ShortcutsGridControl.MainView = this.ShortcutsGridView;
            this.ShortcutsGridControl.Name = "ShortcutsGridControl";
            this.ShortcutsGridControl.UseEmbeddedNavigator = true;
            this.ShortcutsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ShortcutsGridView});
            // ShortcutsGridView
            this.ShortcutsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.DisplayNameGridColumn,
            this.IconPathGridColumn,
            this.FilePathGridColumn});
            this.ShortcutsGridView.GridControl = this.ShortcutsGridControl;
            this.ShortcutsGridView.Name = "ShortcutsGridView";
            this.ShortcutsGridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.ShortcutsGridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.ShortcutsGridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.ShortcutsGridView.OptionsView.ShowGroupPanel = false;
            // DisplayNameGridColumn
            this.DisplayNameGridColumn.Caption = resources.GetString("DisplayNameGridColumn.Caption");
            this.DisplayNameGridColumn.FieldName = "DisplayName";
            this.DisplayNameGridColumn.Name = "DisplayNameGridColumn";
            this.DisplayNameGridColumn.Visible = true;
            this.DisplayNameGridColumn.VisibleIndex = 0;
            // IconPathGridColumn
            this.IconPathGridColumn.Caption = resources.GetString("IconPathGridColumn.Caption");
            this.IconPathGridColumn.FieldName = "IconPath";
            this.IconPathGridColumn.Name = "IconPathGridColumn";
            this.IconPathGridColumn.Visible = true;
            this.IconPathGridColumn.VisibleIndex = 1;
            // FilePathGridColumn
            this.FilePathGridColumn.Caption = resources.GetString("FilePathGridColumn.Caption");
            this.FilePathGridColumn.FieldName = "FilePath";
            this.FilePathGridColumn.Name = "FilePathGridColumn";
            this.FilePathGridColumn.Visible = true;
            this.FilePathGridColumn.VisibleIndex = 2;
            // ConfigurationFormAction
            this.ConfigurationFormAction.ApplyButtonVisible = false;
            this.ConfigurationFormAction.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ConfigurationFormAction.ExportImportVisible = false;
            this.ConfigurationFormAction.Name = "ConfigurationFormAction";
            this.ConfigurationFormAction.Size = new System.Drawing.Size(584, 42);
            this.ConfigurationFormAction.TakeOwnershipVisible = false;
            // UserShortcutsSettingsDialog
            this.ClientSize = new System.Drawing.Size(584, 361);
            this.Controls.Add(this.ShortcutsGridControl);
            this.Controls.Add(this.ConfigurationFormAction);
            this.Name = "UserShortcutsSettingsDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = resources.GetString("$this.Text");
            ((System.ComponentModel.ISupportInitialize)(this.ShortcutsGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ShortcutsGridView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
