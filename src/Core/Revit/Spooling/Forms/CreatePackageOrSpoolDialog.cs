/*
 * A modal dialog that asks for the name of a new prefab package or spool, with optional sheet
 * creation using a chosen title block family and type. Each public constructor chains to the
 * private one, which registers the validation rules. It then sets up either package mode (a
 * message) or spool mode (SpoolGenerationData), filling the name editor's parameter names, title
 * block choices and captions. Callers show it through GetDialogResult and read the results from
 * the public properties. In spool mode, an OK close writes the open-sheets choice back to user
 * settings.
 */
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using alleBex.Core.Revit.Spooling;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using alleBex.Core.Revit;
using alleBex.Core.Revit.Queries;
using alleBex.Core.Revit.Settings;
using alleBex.Core.Revit.UI;
using Talnelia.Autodesk.Revit.PublicDefinitions;

namespace alleBex.Core.Revit.Spooling.Forms
{
    internal class CreatePackageOrSpoolDialog : ValidatedForm
    {
        /// <summary>
        /// Shared setup for both modes. The name rule is critical. The two title block combos are
        /// validated only while CreateSheetsCheckEdit is checked, so an empty family or type blocks
        /// the dialog only when sheets will be created.
        /// </summary>
        private CreatePackageOrSpoolDialog()
        {
            this.InitializeComponent();

            this.Validation.
                AddControlValidator(this.NameDynamicNameTextEdit, LabelControlHolder.Label).
                AddRule(new Func<DynamicNameTextEdit, string>(this.GetNameValidationErrorMessage), ErrorType.Critical);
            this.Validation.
                AddControlValidator(this.TitleBlockComboEdit, this.TitleBlockLabel).
                EnabledWhen(new Func<bool>(this.IsTitleBlockSheetCreationEnabled));
            this.Validation.
                AddControlValidator(this.TitleBlockTypeComboEdit, this.TitleBlockTypeLabel).
                EnabledWhen(new Func<bool>(this.IsTitleBlockTypeSheetCreationEnabled));
        }

        public CreatePackageOrSpoolDialog(string message)
            : this()
        {
            // The string values returned for the resolved model type go into a set. Parameter
            // names that match any of them are left out of the name editor's list below.
            var prefabPackageParamNames =
                    CollectionHelper.ToHashSet(
                        IconLoader.GetConstantValues<string>(
                            Type.GetTypeFromHandle(ModelTypeHandleProvider.GetModelTypeHandle())));

            alleBex.Core.Revit.SelectionFilter.SelectionFilter selectionFilter;
            // The spooling selection filter for the active document decides which built-in
            // categories supply the parameter names offered in the name editor.
            SelectionConfiguration.Load().
                ForDocument(ActiveUiDocument.Document).
                GetSelectionFilter(
                    SelectionConfigurationFeatures.Spooling,
                    out selectionFilter);

            // IsSpoolDialog is still false in this constructor, so the last argument passes true.
            this.NameDynamicNameTextEdit.Properties.AddParameterNames(
                RevitExtensions.
                    GetAllowedParameterNames(
                        ActiveUiDocument.Document,
                        selectionFilter.GetBuiltInCategories(),
                        ParameterScope.Instance,
                        !this.IsSpoolDialog).
                    Where(x => prefabPackageParamNames.Contains(x) == false).
                    ToArray());

            this.NameDynamicNameTextEdit.Text = message ?? "";

            // There is no remembered family in package mode. If the lookup has no empty-named key,
            // the family combo starts blank.
            this.PopulateTitleBlockControls(null, StringHolder.Text);

            ColumnEditorBinder.ApplyDarkColorsIfNecessary(this.CreateSheetsCheckEdit);

            // Package mode always starts with open-sheets unchecked. FormClosed is not hooked up
            // here, so this mode never saves the choice.
            this.OpenSheetsCheckEdit.Checked = false;

            this.Text = DialogResources.CreatePackageOrSpoolDialog_CreatePackageTitle;

            this.NameLabelControl.Text = DialogResources.CreatePackageOrSpoolDialog_PackageNameLabel;
        }

        public CreatePackageOrSpoolDialog(SpoolGenerationData data)
            : this()
        {
            this.IsSpoolDialog = true;

            this.NameDynamicNameTextEdit.Properties.AddParameterNames(
                SchemaQueries.GetActiveSchemaInstanceMemberNames(ActiveUiDocument.Document));

            this.NameDynamicNameTextEdit.Text = data.NextSpoolName ?? "";

            // Restores the title block family and type used last time. If either is no longer
            // available in the document, it falls back to blank.
            this.PopulateTitleBlockControls(
                    data.LastSelectedTitleBlock,
                    data.LastSelectedTitleBlockType);

            ColumnEditorBinder.ApplyDarkColorsIfNecessary(this.CreateSheetsCheckEdit);

            this.OpenSheetsCheckEdit.Checked = alleBex.Core.Revit.Framework.ApplicationBase.UserSettingsDataCore.SpoolingRememberedData.OpenSheetsOnCreation;

            this.Text = DialogResources.CreatePackageOrSpoolDialog_CreateSpoolTitle;

            this.NameLabelControl.Text = DialogResources.CreatePackageOrSpoolDialog_SpoolNameLabel;

            // Only spool mode persists the open-sheets choice on close.
            this.FormClosed += FormClosedHandler;
        }

        public string NameText
        {
            // Surrounding whitespace is removed, so "  S-01 " is returned as "S-01".
            get { return this.NameDynamicNameTextEdit.Text.Trim(); }
        }

        public bool CreateSheetsChecked
        {
            get { return this.CreateSheetsCheckEdit.Checked; }
        }

        public bool OpenSheetsChecked
        {
            get
            {
                // Returns false whenever sheets are not being created, whatever the open-sheets
                // box shows.
                return this.CreateSheetsChecked ?
                    this.OpenSheetsCheckEdit.Checked :
                    false;
            }
        }

        public string TitleBlockName
        {
            get
            {
                // Blank when sheet creation is off, so callers never receive a family left
                // selected from earlier.
                return this.CreateSheetsCheckEdit.Checked ?
                    this.TitleBlockComboEdit.Text :
                    "";
            }
        }

        public string TitleBlockType
        {
            get
            {
                return this.CreateSheetsCheckEdit.Checked ?
                    this.TitleBlockTypeComboEdit.Text :
                    "";
            }
        }

        private bool IsSpoolDialog { get; set; }

        /// <summary>
        /// Validation runs only while the form is shown.
        /// </summary>
        public override bool ShouldValidate => this.Visible;

        /// <summary>
        /// Builds a lookup from title block family to type names. It wires the family combo so that
        /// each change refills the type combo, then fills the families and applies the requested
        /// defaults. The handler must be attached before the family Text is assigned, because that
        /// assignment is what loads the type list.
        /// </summary>
        private void PopulateTitleBlockControls(
            string targetTitleBlockName,
            string targetTitleBlockTypeName)
        {
            var familyLookup =
                RevitExtensions.BuildTitleBlockLookup(ActiveUiDocument.Document);

            this.TitleBlockComboEdit.SelectedValueChanged +=
                (_, __) =>
            {
                // A family missing from the lookup, including blank, gets an empty array, which
                // leaves the type list empty and the type text blank.
                this.TitleBlockTypeComboEdit.Properties.Items.Clear();

                // Lookup Family and then update types

                var targetTypes =
                        CollectionHelper.
                            GetValueOrDefault(
                                    familyLookup,
                                    this.TitleBlockComboEdit.Text,
                                    Array.Empty<string>()
                                    );

                this.TitleBlockTypeComboEdit.Properties.Items.
                    AddRange(
                        targetTypes);

                this.TitleBlockTypeComboEdit.Text =
                    CollectionHelper.
                        FirstOrDefault(targetTypes, "");
            };

            // build families

            this.TitleBlockComboEdit.Properties.Items.Clear();

            // Families are listed in ordinal-default string order, not in document order.
            this.TitleBlockComboEdit.Properties.Items.AddRange(
                familyLookup.Keys.OrderBy(txt => txt).ToArray());

            // pick defaults for family and type
            // triggering the show and SelectedValueChanged
            // auto sets the types !!!

            this.TitleBlockComboEdit.Text =
            familyLookup.ContainsKey(targetTitleBlockName ?? "") ?
                targetTitleBlockName : "";

            // By this point the family change has already loaded that family's types and picked
            // the first one. A target type is kept only if it is in that list; otherwise the text
            // becomes blank. Example: types ["X","Y"] with target "Y" give "Y", but target "Z"
            // gives blank, not "X".
            this.TitleBlockTypeComboEdit.Text =
                this.TitleBlockTypeComboEdit.Properties.Items.Cast<string>().
                    Contains(targetTitleBlockTypeName ?? "") ?
                targetTitleBlockTypeName : "";
        }

        public override DialogResult GetDialogResult()
        {
            // Shown modally, with the main window as owner.
            return ((Form)this).ShowDialog(ResourceSource.MainWindow);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.components?.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Initialization of Controls

        /// <summary>
        /// Creates the controls, applies their layout and captions from the form's resources, and
        /// adds them to the title block group and the form.
        /// </summary>
        private void InitializeComponent()
        {
            global::System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreatePackageOrSpoolDialog));
            this.NameLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.DynamicNamingInfoLabel = new DevExpress.XtraEditors.LabelControl();
            this.TitleBlockGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.OpenSheetsCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.CreateSheetsCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.ConfigurationFormAction = new alleBex.Core.Revit.UI.ConfigurationFormAction();
            this.StartingSpoolNameDynamicNameTextEdit = new DynamicNameTextEdit();
            this.NameDynamicNameTextEdit = new DynamicNameTextEdit();
            this.TitleBlockTypeComboEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.TitleBlockTypeLabel = new DevExpress.XtraEditors.LabelControl();
            this.TitleBlockComboEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.TitleBlockLabel = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.TitleBlockGroupControl)).BeginInit();
            this.TitleBlockGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OpenSheetsCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CreateSheetsCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StartingSpoolNameDynamicNameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NameDynamicNameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TitleBlockTypeComboEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TitleBlockComboEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // NameLabelControl
            // 
            resources.ApplyResources(this.NameLabelControl, "NameLabelControl");
            this.NameLabelControl.Name = "NameLabelControl";
            // 
            // DynamicNamingInfoLabel
            // 
            this.DynamicNamingInfoLabel.Appearance.ForeColor = System.Drawing.Color.Black;
            this.DynamicNamingInfoLabel.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.DynamicNamingInfoLabel, "DynamicNamingInfoLabel");
            this.DynamicNamingInfoLabel.Name = "DynamicNamingInfoLabel";
            // 
            // TitleBlockGroupControl
            // 
            resources.ApplyResources(this.TitleBlockGroupControl, "TitleBlockGroupControl");
            this.TitleBlockGroupControl.Controls.Add(this.TitleBlockTypeComboEdit);
            this.TitleBlockGroupControl.Controls.Add(this.TitleBlockTypeLabel);
            this.TitleBlockGroupControl.Controls.Add(this.TitleBlockComboEdit);
            this.TitleBlockGroupControl.Controls.Add(this.TitleBlockLabel);
            this.TitleBlockGroupControl.Controls.Add(this.OpenSheetsCheckEdit);
            this.TitleBlockGroupControl.Controls.Add(this.CreateSheetsCheckEdit);
            this.TitleBlockGroupControl.Name = "TitleBlockGroupControl";
            // 
            // OpenSheetsCheckEdit
            // 
            resources.ApplyResources(this.OpenSheetsCheckEdit, "OpenSheetsCheckEdit");
            this.OpenSheetsCheckEdit.Name = "OpenSheetsCheckEdit";
            this.OpenSheetsCheckEdit.Properties.AutoWidth = true;
            this.OpenSheetsCheckEdit.Properties.Caption = resources.GetString(ResourceStrings.Get(30082));
            // 
            // CreateSheetsCheckEdit
            // 
            resources.ApplyResources(this.CreateSheetsCheckEdit, "CreateSheetsCheckEdit");
            this.CreateSheetsCheckEdit.Name = "CreateSheetsCheckEdit";
            this.CreateSheetsCheckEdit.Properties.AutoWidth = true;
            this.CreateSheetsCheckEdit.Properties.Caption = resources.GetString(ResourceStrings.Get(30202));
            // 
            // ConfigurationFormAction
            // 
            resources.ApplyResources(this.ConfigurationFormAction, "ConfigurationFormAction");
            this.ConfigurationFormAction.AllowCancel = true;
            this.ConfigurationFormAction.AllowConfigure = true;
            this.ConfigurationFormAction.CloseOnCancel = true;
            this.ConfigurationFormAction.Name = "ConfigurationFormAction";
            this.ConfigurationFormAction.ShowCancel = true;
            this.ConfigurationFormAction.ShowConfigure = true;
            // 
            // StartingSpoolNameDynamicNameTextEdit
            // 
            resources.ApplyResources(this.StartingSpoolNameDynamicNameTextEdit, "StartingSpoolNameDynamicNameTextEdit");
            this.StartingSpoolNameDynamicNameTextEdit.Name = "StartingSpoolNameDynamicNameTextEdit";
            // 
            // NameDynamicNameTextEdit
            // 
            resources.ApplyResources(this.NameDynamicNameTextEdit, "NameDynamicNameTextEdit");
            this.NameDynamicNameTextEdit.Name = "NameDynamicNameTextEdit";
            this.NameDynamicNameTextEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject(ResourceStrings.Get(30403)))});
            this.NameDynamicNameTextEdit.Properties.AllowFocused = false;
            this.NameDynamicNameTextEdit.Properties.AllowMouseWheel = false;
            this.NameDynamicNameTextEdit.Properties.AutoHeight = false;
            // 
            // TitleBlockTypeComboEdit
            // 
            resources.ApplyResources(this.TitleBlockTypeComboEdit, "TitleBlockTypeComboEdit");
            this.TitleBlockTypeComboEdit.Name = "TitleBlockTypeComboEdit";
            this.TitleBlockTypeComboEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject(ResourceStrings.Get(30535)))});
            this.TitleBlockTypeComboEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // TitleBlockTypeLabel
            // 
            resources.ApplyResources(this.TitleBlockTypeLabel, "TitleBlockTypeLabel");
            this.TitleBlockTypeLabel.Name = "TitleBlockTypeLabel";
            // 
            // TitleBlockComboEdit
            // 
            resources.ApplyResources(this.TitleBlockComboEdit, "TitleBlockComboEdit");
            this.TitleBlockComboEdit.Name = "TitleBlockComboEdit";
            this.TitleBlockComboEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject(ResourceStrings.Get(30698)))});
            this.TitleBlockComboEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // TitleBlockLabel
            // 
            resources.ApplyResources(this.TitleBlockLabel, "TitleBlockLabel");
            this.TitleBlockLabel.Name = "TitleBlockLabel";
            // 
            // CreatePackageOrSpoolDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TitleBlockGroupControl);
            this.Controls.Add(this.DynamicNamingInfoLabel);
            this.Controls.Add(this.ConfigurationFormAction);
            this.Controls.Add(this.NameLabelControl);
            this.Controls.Add(this.NameDynamicNameTextEdit);
            this.Name = ResourceStrings.Get(30806);
            ((System.ComponentModel.ISupportInitialize)(this.TitleBlockGroupControl)).EndInit();
            this.TitleBlockGroupControl.ResumeLayout(false);
            this.TitleBlockGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OpenSheetsCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CreateSheetsCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StartingSpoolNameDynamicNameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NameDynamicNameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TitleBlockTypeComboEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TitleBlockComboEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl NameLabelControl;
        private alleBex.Core.Revit.UI.ConfigurationFormAction ConfigurationFormAction;
        private DevExpress.XtraEditors.LabelControl DynamicNamingInfoLabel;
        private DevExpress.XtraEditors.GroupControl TitleBlockGroupControl;
        private DevExpress.XtraEditors.CheckEdit OpenSheetsCheckEdit;
        private DevExpress.XtraEditors.CheckEdit CreateSheetsCheckEdit;
        private DynamicNameTextEdit StartingSpoolNameDynamicNameTextEdit;
        private DynamicNameTextEdit NameDynamicNameTextEdit;
        private DevExpress.XtraEditors.ComboBoxEdit TitleBlockTypeComboEdit;
        private DevExpress.XtraEditors.LabelControl TitleBlockTypeLabel;
        private DevExpress.XtraEditors.ComboBoxEdit TitleBlockComboEdit;
        private DevExpress.XtraEditors.LabelControl TitleBlockLabel;
        #endregion

        /// <summary>
        /// Returns null when the name is valid. Otherwise it returns a message built from the
        /// current label text, which reads differently in package and spool mode.
        /// </summary>
        private string GetNameValidationErrorMessage(DynamicNameTextEdit uxName)
        {
            // Only the trailing digits are checked for emptiness. A name that ends in digits, such
            // as "A12" or "123", passes, while "A" counts as missing.
            if (!StringExtensions.IsNullOrEmpty(StringExtensions.GetTrailingDigits(this.NameDynamicNameTextEdit.Text)))
            {
                return null;
            }
            else
            {
                return
                    string.Format(
                        DialogResources.CreatePackageOrSpoolDialog_BuildPackageNameMissing,
                        this.NameLabelControl.Text);
            }
        }

        /// <summary>
        /// Same condition as the family check, so both combos switch validation on and off
        /// together.
        /// </summary>
        private bool IsTitleBlockTypeSheetCreationEnabled()
        {
            return this.CreateSheetsCheckEdit.Checked;
        }

        private bool IsTitleBlockSheetCreationEnabled()
        {
            return this.CreateSheetsCheckEdit.Checked;
        }

        /// <summary>
        /// Runs only in spool mode. Cancel leaves the stored setting unchanged. On OK the raw
        /// checkbox value is saved even when sheet creation is off, unlike OpenSheetsChecked, which
        /// would report false.
        /// </summary>
        private void FormClosedHandler(object sender, FormClosedEventArgs e)
        {
            if (this.DialogResult == DialogResult.OK)
            {
                alleBex.Core.Revit.Framework.ApplicationBase.UserSettingsDataCore.SpoolingRememberedData.OpenSheetsOnCreation = this.OpenSheetsCheckEdit.Checked;
            }
        }
    }
}
