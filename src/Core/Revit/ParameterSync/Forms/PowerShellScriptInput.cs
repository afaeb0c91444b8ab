/*
 * Lets the user edit the PowerShell script stored on a rule of type TRule, alongside read-only
 * context fields and the extra context and data tables the rule requests. EditRule creates the
 * dialog, copies the caller's rule into a private working copy, loads the script into the editor
 * and shows the dialog modally. Only when the dialog closes with OK is the editor text saved and
 * the working copy copied back over the caller's rule. Loading, the two configure buttons and
 * paste all change the working copy and then call RefreshContextMemos, which rebuilds both context
 * memos from it. Copy and paste move the rule through the clipboard as JSON.
 */
namespace alleBex.Core.Revit.ParameterSync.Forms
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using alleBex.Core.Revit.Reporting;
    using alleBex.Core.Revit.Reporting.Forms;
    using alleBex.Core.Revit.SelectionFilter;
    using alleBex.Core.Revit.UI;
    using alleBex.Core.Revit.Utilities;

    internal sealed partial class PowerShellScriptInput<TRule> : ValidatedForm
        where TRule : class, IPowerShellOptions, new()
    {
        /// <summary>
        /// Working copy that EditRule fills through CopyTo. Edits land here, so cancelling leaves
        /// the caller's rule untouched.
        /// </summary>
        private TRule ModifiedRule { get; set; } = new TRule();

        /// <summary>
        /// Private, so instances come only from EditRule.
        /// </summary>
        private PowerShellScriptInput()
        {
            this.InitializeComponent();
            this.Load += this.OnFormLoad;
        }

        /// <summary>
        /// Source parameter template captured on the first load only; null means it has not been
        /// captured yet. SaveScriptToRule always writes this captured value back, so a template
        /// arriving later through paste is replaced on save.
        /// </summary>
        private string OriginalSourceParameter { get; set; }

        /// <summary>
        /// Shows dialog box to input PowerShell script to run as validation.
        /// </summary>
        /// <param name="owner">Dialog owner.</param>
        /// <param name="modifiedRule">The Rule to modify.</param>
        /// <param name="command">The command whose form layout is applied to the dialog.</param>
        /// <param name="parameterName">Text appended to the parameter label; when empty the parameter fields are hidden.</param>
        /// <param name="elementName">The expected Revit element(s) name to run this Rule.</param>
        /// <param name="fromParameterName">Additional line shown in the information label.</param>
        /// <param name="appletStrings">Text shown in the information label instead of the element and parameter lines.</param>
        /// <returns><c>true</c> if the form validation is successful, otherwise <c>false</c>.</returns>
        public static bool EditRule(
            System.Windows.Forms.IWin32Window owner,
            ref TRule modifiedRule,
            RibbonCommandBase command,
            string parameterName,
            string elementName,
            string fromParameterName,
            string appletStrings = null)
        {
            using PowerShellScriptInput<TRule> form = new PowerShellScriptInput<TRule>();
            // A non-empty parameterName is appended to the label's designer text. Otherwise the
            // parameter label and its text box are both hidden.
            if (!StringExtensions.IsNullOrEmpty(parameterName))
            {
                form.FromParameterInfoLabelControl.Text = form.FromParameterInfoLabelControl.Text + parameterName;
            }
            else
            {
                Control[] controls = new Control[2];
                controls[0] = form.FromParameterTextEdit;
                controls[1] = form.FromParameterInfoLabelControl;

                controls.ForEach(c => { c.Visible = false; });
            }
            // A non-null appletStrings replaces the whole text. Otherwise the element line and
            // fromParameterName are joined by newlines with empty entries dropped. Example:
            // elementName "Wall" with fromParameterName null gives the single line ElementPrefix +
            // "Wall".
            form.InfoLabelControl.Text = appletStrings ?? string.Join(
                                                        global::System.Environment.NewLine,
                                                        new[]
                                                        {
                                                            StringExtensions.IsNullOrEmpty(elementName) ? string.Empty : Resources.Strings.ElementPrefix + elementName,
                                                            fromParameterName ?? string.Empty
                                                        }.Where(l => !string.IsNullOrEmpty(l)));
            // Only a Form owner becomes Owner and has its title appended. Any other window is
            // still passed to ShowDialog.
            var mainForm = owner as Form;
            if (mainForm != null)
            {
                form.Owner = mainForm;
                form.Text = form.Text + Resources.Strings.TitleSeparator + mainForm.Text;
            }
            ColumnEditorBinder.ApplyFormLayout(form, command, true);
            // The copy must come before LoadScriptFromRule, because loading reads the working
            // copy.
            modifiedRule.CopyTo(form.ModifiedRule);
            form.LoadScriptFromRule();
            // Any result other than OK returns false, discarding the editor text and all option
            // changes.
            if (form.ShowDialog(owner) != DialogResult.OK)
            {
                return false;
            }
            // The script exists only in the editor until this call, so it must run before copying
            // back.
            form.SaveScriptToRule();
            form.ModifiedRule.CopyTo(modifiedRule);
            return true;
        }

        /// <summary>
        /// Wired to Shown, so it runs after EditRule has already loaded the rule. Each tooltip gets
        /// the other button's caption appended.
        /// </summary>
        private void OnToggleEditing(object sender, EventArgs e)
        {
            this.CopyScriptButton.ToolTip = this.CopyScriptButton.ToolTip + this.PasteScriptButton.Text;
            this.PasteScriptButton.ToolTip = this.PasteScriptButton.ToolTip + this.CopyScriptButton.Text;
            // The context editors become read-only and use the script font; see
            // ApplyEditorSettings.
            new[]
            {
                this.ElementTextEdit,
                this.FromParameterTextEdit,
                this.MessageBoxTextEdit,
                this.RevitVersionTextEdit,
                this.PluginVersionTextEdit,
                this.DataTablesMemoEdit,
                this.AdditionalContextMemoEdit
            }.ForEach(this.ApplyEditorSettings);
            this.FromParameterTextEdit.Text = Resources.Strings.FromParameterVariable;
            this.ElementTextEdit.Text = Resources.Strings.ElementVariable;
            this.RevitVersionTextEdit.Text = Resources.Strings.RevitVersionVariable;
            // The designer label texts act as prefixes. The plugin label is used as a format
            // string, with the name in slot 0 and the version in slot 1.
            this.RevitVersionLabelControl.Text = this.RevitVersionLabelControl.Text + ResourceSource.RevitVersion;
            this.PluginVersionTextEdit.Text = Resources.Strings.PluginVersionVariable;
            this.PluginVersionLabelControl.Text = string.Format(this.PluginVersionLabelControl.Text, ResourceSource.PluginName, ResourceSource.PluginVersion);
            this.MessageBoxTextEdit.Text = Resources.Strings.MessageBoxVariable;
            this.RefreshContextMemos();
        }

        /// <summary>
        /// Called from EditRule and after a confirmed paste.
        /// </summary>
        private void LoadScriptFromRule()
        {
            if (this.OriginalSourceParameter == null)
            {
                this.OriginalSourceParameter = StringExtensions.OrIfEmpty(this.ModifiedRule.SourceParameterTemplate, string.Empty);
            }
            this.ScriptMemoEdit.Text = this.ModifiedRule.PowerShellScript;
            this.RefreshContextMemos();
        }

        private void SaveScriptToRule()
        {
            this.ModifiedRule.PowerShellScript = this.ScriptMemoEdit.Text;
            this.ModifiedRule.SourceParameterTemplate = this.OriginalSourceParameter;
        }

        /// <summary>
        /// Each memo's Tag keeps its designer text from the first call, and that text is shown
        /// again whenever the rule selects nothing. Example: with only contained elements and
        /// linked models set, the memo shows those two lines; with every flag false it shows the
        /// saved placeholder.
        /// </summary>
        private void RefreshContextMemos()
        {
            if (this.AdditionalContextMemoEdit.Tag == null)
            {
                this.AdditionalContextMemoEdit.Tag = this.AdditionalContextMemoEdit.Text;
            }
            string[] contextLines = new string[5];
            contextLines[0] = this.ModifiedRule.PowerShellConnectedElements ? Resources.Strings.ConnectedContext : null;
            contextLines[1] = this.ModifiedRule.PowerShellContainedElements ? Resources.Strings.ContainedElementsContext : null;
            contextLines[2] = this.ModifiedRule.PowerShellLinkedModels ? Resources.Strings.LinkedModelsContext : null;
            contextLines[3] = this.ModifiedRule.PowerShellNestedElements ? Resources.Strings.NestedElementsContext : null;
            contextLines[4] = this.ModifiedRule.PowerShellRunElements ? Resources.Strings.TraversalContext : null;
            this.AdditionalContextMemoEdit.Text = StringExtensions.OrIfEmpty(
                string.Join(Environment.NewLine, contextLines.Where(l => l != null)),
                this.AdditionalContextMemoEdit.Tag?.ToString() ?? string.Empty);

            // Stored table names missing from the data tables directory are pruned. Example: names
            // A and B with only A present gives a memo showing A, removes B from the working copy,
            // and shows a warning naming B. Characters are filtered after the existence check, and
            // Distinct runs last, so names that differ only by invalid characters appear once.
            string[] currentTables = TableInfo.GetTableNames(ResourceSource.DataTablesDirectory);
            HashSet<string> tablesRemoved = new HashSet<string>();
            if (this.DataTablesMemoEdit.Tag == null)
            {
                this.DataTablesMemoEdit.Tag = this.DataTablesMemoEdit.Text;
            }
            string tablesText = string.Join(
                Environment.NewLine,
                this.ModifiedRule.PowerShellDataTableNames
                    .Where(t =>
                    {
                        if (!currentTables.Contains(t))
                        {
                            tablesRemoved.Add(t);
                            return false;
                        }
                        return true;
                    })
                    .Select(AlleBexUtilities.ReservedTokens.FilterValidChars)
                    .Distinct());
            this.DataTablesMemoEdit.Text = StringExtensions.OrIfEmpty(tablesText, this.DataTablesMemoEdit.Tag?.ToString() ?? string.Empty);
            if (tablesRemoved.Any())
            {
                // This changes only the working copy, so the pruning reaches the caller only on
                // OK.
                this.ModifiedRule.PowerShellDataTableNames = this.ModifiedRule.PowerShellDataTableNames.Where(t => !tablesRemoved.Contains(t)).ToArray();
                Logger.ShowWarning(
                    Resources.Strings.TablesRemovedPrefix + this.DataTablesGroupControl.Text + Resources.Strings.TablesRemovedSeparator + string.Join(Resources.Strings.ListSeparator, tablesRemoved),
                    this.Text);
            }
        }

        /// <summary>
        /// The dialog is prefilled with the seven context settings from the working copy. On OK
        /// they are all written back, and a null traversal filter is stored as an empty string. The
        /// memos are refreshed even after Cancel.
        /// </summary>
        private void OnConfigureAdditionalContextClick(object sender, System.EventArgs e)
        {
            using var configureAdditionalContextForm = new PowerShellAdditionalContextDialog();
            configureAdditionalContextForm.Owner = this;
            ColumnEditorBinder.ApplyFormLayout(configureAdditionalContextForm, new ParameterSyncCommand(), false);
            configureAdditionalContextForm.ConnectedCheckEdit.Checked = this.ModifiedRule.PowerShellConnectedElements;
            configureAdditionalContextForm.ContainedElementsCheckEdit.Checked = this.ModifiedRule.PowerShellContainedElements;
            configureAdditionalContextForm.LinkedModelsCheckEdit.Checked = this.ModifiedRule.PowerShellLinkedModels;
            configureAdditionalContextForm.NestedElementsCheckEdit.Checked = this.ModifiedRule.PowerShellNestedElements;
            configureAdditionalContextForm.TraversalCheckEdit.Checked = this.ModifiedRule.PowerShellRunElements;
            configureAdditionalContextForm.TraverseBranchesCheckEdit.Checked = this.ModifiedRule.PowerShellRunElementsProcessBranches;
            configureAdditionalContextForm.TraversalSelectionFilterEditButton.Filter = this.ModifiedRule.PowerShellRunElementsSelectionFilterData.ToSelectionFilter();
            if (configureAdditionalContextForm.ShowDialog(this) == DialogResult.OK)
            {
                this.ModifiedRule.PowerShellConnectedElements = configureAdditionalContextForm.ConnectedCheckEdit.Checked;
                this.ModifiedRule.PowerShellContainedElements = configureAdditionalContextForm.ContainedElementsCheckEdit.Checked;
                this.ModifiedRule.PowerShellLinkedModels = configureAdditionalContextForm.LinkedModelsCheckEdit.Checked;
                this.ModifiedRule.PowerShellNestedElements = configureAdditionalContextForm.NestedElementsCheckEdit.Checked;
                this.ModifiedRule.PowerShellRunElements = configureAdditionalContextForm.TraversalCheckEdit.Checked;
                this.ModifiedRule.PowerShellRunElementsProcessBranches = configureAdditionalContextForm.TraverseBranchesCheckEdit.Checked;
                this.ModifiedRule.PowerShellRunElementsSelectionFilterData =
                    configureAdditionalContextForm.TraversalSelectionFilterEditButton.Filter == null
                    ? string.Empty
                    : configureAdditionalContextForm.TraversalSelectionFilterEditButton.Filter.SerializeFilter();
            }
            this.RefreshContextMemos();
        }

        /// <summary>
        /// A null selection keeps the current table list. Otherwise each selected table's
        /// VariableName replaces the stored names.
        /// </summary>
        private void OnConfigureDataTablesClick(object sender, System.EventArgs e)
        {
            var moduleDirectory = ResourceSource.ApplicationDataDirectory + new ConfigureTablesCommand().InternalName;
            var tables = SelectTableDataDialog.Show(
                this,
                moduleDirectory,
                this.ModifiedRule.PowerShellDataTableNames,
                true,
                false);
            if (tables != null)
            {
                this.ModifiedRule.PowerShellDataTableNames = tables.Select(t => t.VariableName).ToArray();
            }
            this.RefreshContextMemos();
        }

        /// <summary>
        /// Saving first puts the current editor text into the JSON. The rule is copied into a
        /// PowerShellTestRule because paste deserializes exactly that type.
        /// </summary>
        private void OnCopyScriptClick(object sender, System.EventArgs e)
        {
            this.SaveScriptToRule();
            var rule = new PowerShellTestRule();
            this.ModifiedRule.CopyTo(rule);
            Clipboard.SetText(JsonHelper.Serialize(rule));
            Logger.ShowInformation(Resources.Strings.ScriptCopied, string.Empty);
        }

        /// <summary>
        /// When deserialization yields null, an error names the copy button. Only after the user
        /// confirms does the pasted rule overwrite the working copy and reload the editor.
        /// </summary>
        private void OnPasteScriptClick(object sender, System.EventArgs e)
        {
            var rule = JsonHelper.Deserialize<PowerShellTestRule>(Clipboard.GetText(), false, false);
            if (rule == null)
            {
                Logger.ShowError(Resources.Strings.NoClipboardRuleFound + this.CopyScriptButton.Text, string.Empty);
                return;
            }
            if (Logger.ShowQuestion(Resources.Strings.ReplaceScriptConfirmation, string.Empty))
            {
                rule.CopyTo(this.ModifiedRule);
                this.LoadScriptFromRule();
            }
        }

        /// <summary>
        /// Places the caret at the start of the script and clears any selection.
        /// </summary>
        private void OnFormLoad(object sender, EventArgs e)
        {
            this.ScriptMemoEdit.Select(0, 0);
        }

        /// <summary>
        /// Context fields use the script font, are read-only and take the control background
        /// colour.
        /// </summary>
        private void ApplyEditorSettings(TextEdit editor)
        {
            editor.Font = this.ScriptMemoEdit.Font;
            editor.Properties.ReadOnly = true;
            editor.BackColor = System.Drawing.SystemColors.Control;
        }
    }
}
