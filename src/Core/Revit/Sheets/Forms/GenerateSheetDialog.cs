/*
 * Shows a modal dialog that asks the user to pick a title block family and one of its types for
 * new sheets. PromptSheetSelection fills the family list from the document, optionally putting a
 * "None" entry first. The constructor's handler refills the type list whenever the family
 * selection changes. On OK, the open-sheets choice is saved to user settings and the two combo
 * texts are returned.
 */
using Autodesk.Revit.DB;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using alleBex.Core.Extensions;
using alleBex.Core.Revit.UI;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace alleBex.Core.Revit.Sheets.Forms
{
    internal sealed class GenerateSheetDialog : ValidatedForm
    {
        private System.ComponentModel.IContainer components;
        private LabelControl TitleBlockLabel;
        private ComboBoxEdit TitleBlockComboEdit;
        private CheckEdit OpenSheetsCheckEdit;
        private ConfigurationFormAction ConfigurationFormAction;
        private ComboBoxEdit TitleBlockTypeComboEdit;
        private LabelControl TitleBlockTypeLabel;

        private GenerateSheetDialog(Dictionary<string, string[]> familyLookup)
        {
            InitializeComponent();

            // Each family change clears and rebuilds the type list from the lookup; a family with
            // no entry gives an empty list and empty type text.
            TitleBlockComboEdit.SelectedIndexChanged += (sender, e) =>
            {
              TitleBlockTypeComboEdit.Properties.Items.Clear();
              var typeNames = familyLookup.GetValueOrDefault(TitleBlockComboEdit.Text, Array.Empty<string>());
              TitleBlockTypeComboEdit.Properties.Items.AddRange(typeNames);
              TitleBlockTypeComboEdit.Text = CollectionHelper.FirstOrDefault(typeNames, "");
            };

            this.Validation.AddControlValidator<ComboBoxEdit>(TitleBlockComboEdit, TitleBlockLabel);
            // The type validator is switched on only while the family text is not "None", so
            // choosing "None" needs no type.
            this.Validation.AddControlValidator<ComboBoxEdit>(TitleBlockTypeComboEdit, TitleBlockTypeLabel)
                .EnabledWhen(() => TitleBlockComboEdit.Text != "None");
        }

        public static (string FamiliyName, string TypeName) PromptSheetSelection(Document document, IWin32Window owner, string title, string defaultTitleBlock, Stream imagebytes, bool includeNone = true, bool showOpenSheets = true)
        {
            var titleBlockNames = document.GetTitleBlockNames();

            using(var dialog = new GenerateSheetDialog(document.BuildTitleBlockLookup()))
            {
                dialog.Text = title;
                dialog.Owner = owner as System.Windows.Forms.Form;
                ColumnEditorBinder.ApplyFormLayout(dialog, imagebytes, null, false);
                
                // "None" is added before the document's names so that it appears first in the
                // list.
                if(includeNone)
                {
                    dialog.TitleBlockComboEdit.Properties.Items.Add("None");
                }

                dialog.TitleBlockComboEdit.Properties.Items.AddRange(titleBlockNames);
                dialog.TitleBlockComboEdit.Text = defaultTitleBlock;
                    
                // The checkbox starts from the remembered setting and is written back only on OK,
                // so cancelling leaves the setting unchanged.
                dialog.OpenSheetsCheckEdit.Checked = alleBex.Core.Revit.Framework.ApplicationBase.UserSettingsDataCore.SpoolingRememberedData.OpenSheetsOnCreation;
                dialog.OpenSheetsCheckEdit.Visible = showOpenSheets;
                if(dialog.ShowDialog(owner) == DialogResult.OK)
                {
                    alleBex.Core.Revit.Framework.ApplicationBase.UserSettingsDataCore.SpoolingRememberedData.OpenSheetsOnCreation = dialog.OpenSheetsCheckEdit.Checked;
                    return (dialog.TitleBlockComboEdit.Text, dialog.TitleBlockTypeComboEdit.Text);
                }
                // Cancel or close returns the default tuple, in which both names are null.
                return default;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    // The designer container is released before the base form disposes the
                    // controls.
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both combos use DisableTextEditor, so users can only pick listed items. The action bar
        /// has import, export, reset, load and save all turned off.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GenerateSheetDialog));
            this.TitleBlockLabel = new LabelControl();
            this.TitleBlockComboEdit = new ComboBoxEdit();
            this.OpenSheetsCheckEdit = new CheckEdit();
            this.ConfigurationFormAction = new ConfigurationFormAction();
            this.TitleBlockTypeComboEdit = new ComboBoxEdit();
            this.TitleBlockTypeLabel = new LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.TitleBlockComboEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OpenSheetsCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TitleBlockTypeComboEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // TitleBlockLabel
            // 
            resources.ApplyResources(this.TitleBlockLabel, "TitleBlockLabel");
            this.TitleBlockLabel.Name = "TitleBlockLabel";
            // 
            // TitleBlockComboEdit
            // 
            resources.ApplyResources(this.TitleBlockComboEdit, "TitleBlockComboEdit");
            this.TitleBlockComboEdit.Name = "TitleBlockComboEdit";
            this.TitleBlockComboEdit.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton((ButtonPredefines)resources.GetObject("TitleBlockComboEdit.Properties.Buttons"))});
            this.TitleBlockComboEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            // 
            // OpenSheetsCheckEdit
            // 
            resources.ApplyResources(this.OpenSheetsCheckEdit, "OpenSheetsCheckEdit");
            this.OpenSheetsCheckEdit.Name = "OpenSheetsCheckEdit";
            this.OpenSheetsCheckEdit.Properties.AutoWidth = true;
            this.OpenSheetsCheckEdit.Properties.Caption = resources.GetString("OpenSheetsCheckEdit.Properties.Caption");
            // 
            // ConfigurationFormAction
            // 
            resources.ApplyResources(this.ConfigurationFormAction, "ConfigurationFormAction");
            this.ConfigurationFormAction.AllowExport = false;
            this.ConfigurationFormAction.AllowImport = false;
            this.ConfigurationFormAction.AllowReset = false;
            this.ConfigurationFormAction.Name = "ConfigurationFormAction";
            this.ConfigurationFormAction.ShowLoad = false;
            this.ConfigurationFormAction.ShowSave = false;
            // 
            // TitleBlockTypeComboEdit
            // 
            resources.ApplyResources(this.TitleBlockTypeComboEdit, "TitleBlockTypeComboEdit");
            this.TitleBlockTypeComboEdit.Name = "TitleBlockTypeComboEdit";
            this.TitleBlockTypeComboEdit.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton((ButtonPredefines)resources.GetObject("TitleBlockTypeComboEdit.Properties.Buttons"))});
            this.TitleBlockTypeComboEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            // 
            // TitleBlockTypeLabel
            // 
            resources.ApplyResources(this.TitleBlockTypeLabel, "TitleBlockTypeLabel");
            this.TitleBlockTypeLabel.Name = "TitleBlockTypeLabel";
            // 
            // GenerateSheetDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.TitleBlockTypeComboEdit);
            this.Controls.Add(this.TitleBlockTypeLabel);
            this.Controls.Add(this.OpenSheetsCheckEdit);
            this.Controls.Add(this.TitleBlockComboEdit);
            this.Controls.Add(this.TitleBlockLabel);
            this.Controls.Add(this.ConfigurationFormAction);
            this.Name = "GenerateSheetDialog";
            ((System.ComponentModel.ISupportInitialize)(this.TitleBlockComboEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OpenSheetsCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TitleBlockTypeComboEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
