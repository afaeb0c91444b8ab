/*
 * Lets the user pick, save, rename, delete and mark as default the named layouts (GridState) of a
 * DevExpress GridView, previewing each pick on the view. The constructor loads the saved states
 * for a view id from GridStateStore, adds the current state and wires the events. The combo box
 * selection, read through CurrentStateListItem, is what every handler acts on. UpdateComboBoxEdit
 * rebuilds the list after each change and repairs the selection and the default. On closing, the
 * list without the current state is written back to the store, together with the default's name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;

namespace alleBex.Core.Revit.UI.Forms
{
    internal partial class GridStateDialog : ValidatedForm
    {
        private IContainer components;
        private SimpleButton RenameStateButton;
        private SimpleButton DeleteStateButton;
        private ComboBoxEdit StateComboBoxEdit;
        private ConfigurationFormAction ConfigurationFormAction;
        private GroupControl GridStatesGroupControl;
        private SimpleButton SaveAsButton;
        private SimpleButton SetDefaultStateButton;
        private LabelControl DefaultLabelControl;
        private CheckEdit ShowGroupedColumnsCheckEdit;
        private CheckEdit BestFitColumnsCheckEdit;

        internal static string HelpLinkUrl { get; set; } = null;

        private GridView View { get; }

        private List<GridState> StateList { get; }

        /// <summary>
        /// Looks the selected entry up by the combo box's EditValue using IsEqualTo. It is null
        /// when nothing is selected or no name matches, and the first match wins when names repeat.
        /// </summary>
        private GridState CurrentStateListItem => StateList.FirstOrDefault(item => StringExtensions.IsEqualTo(item.Name, (string)StateComboBoxEdit.EditValue));

        private GridState OriginalState { get; }
        private GridState CurrentState { get; }

        private GridState DefaultState { get; set; } = null;

        /// <summary>
        /// True when there is no selection or the selection is the CurrentState or OriginalState
        /// entry. Delete and rename do nothing in that case.
        /// </summary>
        private bool IsReadOnlyState => CurrentStateListItem == null || CurrentStateListItem == CurrentState || CurrentStateListItem == OriginalState;

        private void UpdateComboBoxEdit(Action setTextAction = null)
        {
            // The selection is taken before the action runs, because a rename or a removal changes
            // what the name lookup would find afterwards.
            var savedSelectedItem = CurrentStateListItem;
            if (setTextAction != null)
            {
                setTextAction();
            }

            StateComboBoxEdit.Properties.Items.Clear();

            var itemSorted = StateList.Select(item => item.Name).OrderBy(name => name).ToArray();
            StateComboBoxEdit.Properties.Items.AddRange(itemSorted);

            // Clearing first makes the next assignment a change of value even when the name is
            // unchanged, so TextChanged refreshes the check boxes and the preview.
            StateComboBoxEdit.EditValue = null;
            // After a delete, the saved item is no longer in the list, so the selection falls back
            // to OriginalState's name.
            StateComboBoxEdit.EditValue = StateList.Contains(savedSelectedItem) ? savedSelectedItem.Name : OriginalState.Name;
            // A deleted or never-found default becomes OriginalState.
            if (!StateList.Contains(DefaultState)) { DefaultState = OriginalState; }
            // Tag holds the designer caption, and the default's name is appended to it, or nothing
            // when there is no default.
            DefaultLabelControl.Text = (string)DefaultLabelControl.Tag + (DefaultState?.Name ?? "");
        }


        /// <summary>
        /// Builds a dialog with a null view, so the constructor stops after InitializeComponent. It
        /// then returns the text and tooltip of both check boxes before disposing the dialog.
        /// </summary>
        internal static (string, string, string, string) Configuration()
        {
            using (var dialog = new GridStateDialog(null, null, null, null))
            {
                return (dialog.ShowGroupedColumnsCheckEdit.Text, dialog.ShowGroupedColumnsCheckEdit.ToolTip, dialog.BestFitColumnsCheckEdit.Text, dialog.BestFitColumnsCheckEdit.ToolTip);
            }
        }

        public GridStateDialog(GridView view, string viewId, GridState originalGridState, GridState currentGridState)
        {
            InitializeComponent();
            // With no view, the state properties stay null and nothing is loaded or wired.
            if (view is null) { return; }

            Text = string.Empty;
            // Keeps the designer caption so UpdateComboBoxEdit can rebuild the label text each
            // time.
            DefaultLabelControl.Tag = DefaultLabelControl.Text;

            View = view;
            OriginalState = originalGridState;
            CurrentState = currentGridState;

            var savedStateList = GridStateStore.Current.Find(viewId);

            StateList = savedStateList.ToList();

            // CurrentState is listed so it can be picked and previewed. The closing handler
            // filters it out, so it is never saved.
            if (CurrentState != null) { StateList.Add(CurrentState); }
            // Matches by the name the store reports as selected. If nothing matches, this is null
            // and UpdateComboBoxEdit replaces it with OriginalState.
            DefaultState = StateList.FirstOrDefault(item => StringExtensions.IsEqualTo(item.Name, savedStateList.GetSelectedState()));

            var checkEdits = new CheckEdit[] { ShowGroupedColumnsCheckEdit, BestFitColumnsCheckEdit };
            checkEdits.ForEach(checkEdit => checkEdit.CheckedChanged += UpdatePreview);

            // Subscribed before the first UpdateComboBoxEdit, so the initial selection already
            // applies its layout to the view.
            StateComboBoxEdit.TextChanged += OnStateComboBoxEditTextChanged;
            UpdateComboBoxEdit();

            FormClosing += (sender, e) =>
            {
                // Runs on every close, so deletes, renames and check box edits made in the dialog
                // are all persisted.
                savedStateList.SetCollection(StateList.Where(item => !Equals(item, CurrentState)).ToArray());
                savedStateList.SetSelectedState(DefaultState?.Name);
            };
        }

        private void OnDeleteButtonClicked(object sender, EventArgs e)
        {
            if (!IsReadOnlyState)
            {
                // The removal happens inside the action, so the captured selection is gone and the
                // selection moves to OriginalState.
                UpdateComboBoxEdit(() => StateList.Remove(CurrentStateListItem));
            }
        }

        /// <summary>
        /// Prompts until it gets an acceptable name or the user cancels. A clash is any state whose
        /// name ContainsInvariant matches the words of the input re-joined with single spaces.
        /// Without allowOverwrite, a clash warns and prompts again. With it, a clash with the
        /// OriginalState or CurrentState name warns, and any other clash returns the name once the
        /// overwrite is confirmed.
        /// </summary>
        private string GetNewName(string title, string previousName, bool allowOverwrite)
        {
            string name;
            while (true)
            {
                var result = XtraInputBox.Show(new XtraInputBoxArgs(this, RevitExtensions.GetDisplayName(BuiltInParameter.ROOM_NAME), title, previousName));
                name = result as string;

                if (name is null) { return null; }

                name = StringExtensions.SplitJoinWords(name, " ");

                if (!StateList.Any(item => StringExtensions.ContainsInvariant(item.Name, name))) { break; }
                else
                {
                    // The next prompt reopens with the rejected text.
                    previousName = name;

                    if (!allowOverwrite)
                    {
                        Logger.WarningPrompt("A saved state with this name already exists: " + name, null);
                    }
                    else
                    {
                        if (StringExtensions.ContainsInvariant(OriginalState.Name, name)
                            || StringExtensions.ContainsInvariant(CurrentState.Name, name))
                        {
                            Logger.WarningPrompt("The saved state with this name is a read-only state: " + name, null);
                        }
                        else if (Logger.DangerPrompt("Overwrite saved state: " + name, null))
                            break;
                    }
                }
            }
            return name;
        }

        private void OnRenameButtonClicked(object sender, EventArgs e)
        {
            if (IsReadOnlyState) { return; }

            // Passing false means any clash only re-prompts.
            var newName = GetNewName("Rename grid state", CurrentStateListItem.Name, false);

            if (!StringExtensions.IsNullOrEmpty(newName))
            {
                UpdateComboBoxEdit(() => CurrentStateListItem.Name = newName);
            }
        }

        private void OnSetDefaultButtonClicked(object sender, EventArgs e)
        {
            UpdateComboBoxEdit(() => DefaultState = CurrentStateListItem);
        }

        private void OnSaveAsButtonClicked(object sender, EventArgs e)
        {
            // Prefilled with the selected name unless the selection is read-only.
            var name = GetNewName("Save state", !IsReadOnlyState ? CurrentStateListItem.Name : string.Empty, true);

            if (StringExtensions.IsNullOrEmpty(name)) { return; }

            // After a confirmed overwrite, the matching entry is reused, so no duplicate is added.
            var state = StateList.FirstOrDefault(item => StringExtensions.ContainsInvariant(item.Name, name));
            if (state == null)
            {
                state = new GridState();
                StateList.Add(state);
            }

            state.Name = name;
            // Captures the layout that the view showed when the dialog opened (CurrentState) into
            // the named entry before the list and selection are rebuilt.
            state.Save(CurrentState);

            UpdateComboBoxEdit();

            // Selects the saved entry by its new name and previews it on the view.
            StateComboBoxEdit.EditValue = name;
            CurrentStateListItem.ApplyTo(View);
        }

        /// <summary>
        /// Shows the chosen state: its check boxes and, as a preview, its layout on the view.
        /// </summary>
        private void OnStateComboBoxEditTextChanged(object sender, EventArgs e)
        {
            var state = CurrentStateListItem;
            if (state == null) { return; }

            // Setting the boxes can raise CheckedChanged and so UpdatePreview, which writes back
            // the same values.
            ShowGroupedColumnsCheckEdit.Checked = state.ShowGroupedColumns;
            BestFitColumnsCheckEdit.Checked = state.BestFitColumns;
            state.ApplyTo(View);
        }

        private void UpdatePreview(object sender, EventArgs e)
        {
            var state = CurrentStateListItem;
            if (state == null) { return; }

            // The flag is written into the selected entry itself, with no read-only check, so the
            // change travels with that entry when the dialog closes.
            if (sender.Equals(ShowGroupedColumnsCheckEdit))
            {
                state.ShowGroupedColumns = ShowGroupedColumnsCheckEdit.Checked;
            }
            else if (sender.Equals(BestFitColumnsCheckEdit))
            {
                state.BestFitColumns = BestFitColumnsCheckEdit.Checked;
            }

            state.ApplyTo(View);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: captions and sizes come from the form's resources, and the button
        /// handlers are attached here. Every BeginInit and SuspendLayout is paired with an EndInit
        /// or ResumeLayout at the end.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(GridStateDialog));
            RenameStateButton = new SimpleButton();
            DeleteStateButton = new SimpleButton();
            StateComboBoxEdit = new ComboBoxEdit();
            this.ConfigurationFormAction = new ConfigurationFormAction();
            GridStatesGroupControl = new GroupControl();
            SetDefaultStateButton = new SimpleButton();
            SaveAsButton = new SimpleButton();
            DefaultLabelControl = new LabelControl();
            ShowGroupedColumnsCheckEdit = new CheckEdit();
            BestFitColumnsCheckEdit = new CheckEdit();
            ((ISupportInitialize)StateComboBoxEdit.Properties).BeginInit();
            ((ISupportInitialize)GridStatesGroupControl).BeginInit();
            GridStatesGroupControl.SuspendLayout();
            ((ISupportInitialize)ShowGroupedColumnsCheckEdit.Properties).BeginInit();
            ((ISupportInitialize)BestFitColumnsCheckEdit.Properties).BeginInit();
            SuspendLayout();
            // 
            // RenameStateButton
            // 
            resources.ApplyResources(RenameStateButton, "RenameStateButton");
            RenameStateButton.Name = "RenameStateButton";
            RenameStateButton.Click += OnRenameButtonClicked;
            // 
            // DeleteStateButton
            // 
            resources.ApplyResources(DeleteStateButton, "DeleteStateButton");
            DeleteStateButton.Name = "DeleteStateButton";
            DeleteStateButton.Click += OnDeleteButtonClicked;
            // 
            // StateComboBoxEdit
            // 
            resources.ApplyResources(StateComboBoxEdit, "StateComboBoxEdit");
            StateComboBoxEdit.Name = "StateComboBoxEdit";
            StateComboBoxEdit.Properties.AllowMouseWheel = false;
            StateComboBoxEdit.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton((ButtonPredefines)resources.GetObject("StateComboBoxEdit.Properties.Buttons"))});
            StateComboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            // 
            // ConfigurationFormAction
            // 
            resources.ApplyResources(this.ConfigurationFormAction, "ConfigurationFormAction");
            this.ConfigurationFormAction.ApplyButtonVisible = false;
            this.ConfigurationFormAction.CancelButtonVisible = false;
            this.ConfigurationFormAction.HelpButtonVisible = true;
            this.ConfigurationFormAction.Name = "ConfigurationFormAction";
            this.ConfigurationFormAction.OkButtonVisible = true;
            this.ConfigurationFormAction.ResetButtonVisible = false;
            // 
            // GridStatesGroupControl
            // 
            resources.ApplyResources(GridStatesGroupControl, "GridStatesGroupControl");
            GridStatesGroupControl.Controls.Add(SetDefaultStateButton);
            GridStatesGroupControl.Controls.Add(SaveAsButton);
            GridStatesGroupControl.Controls.Add(StateComboBoxEdit);
            GridStatesGroupControl.Controls.Add(RenameStateButton);
            GridStatesGroupControl.Controls.Add(DeleteStateButton);
            GridStatesGroupControl.Name = "GridStatesGroupControl";
            // 
            // SetDefaultStateButton
            // 
            resources.ApplyResources(SetDefaultStateButton, "SetDefaultStateButton");
            SetDefaultStateButton.Name = "SetDefaultStateButton";
            SetDefaultStateButton.Click += OnSetDefaultButtonClicked;
            // 
            // SaveAsButton
            // 
            resources.ApplyResources(SaveAsButton, "SaveAsButton");
            SaveAsButton.Name = "SaveAsButton";
            SaveAsButton.Click += OnSaveAsButtonClicked;
            // 
            // DefaultLabelControl
            // 
            resources.ApplyResources(DefaultLabelControl, "DefaultLabelControl");
            DefaultLabelControl.Name = "DefaultLabelControl";
            DefaultLabelControl.Tag = "";
            // 
            // ShowGroupedColumnsCheckEdit
            // 
            resources.ApplyResources(ShowGroupedColumnsCheckEdit, "ShowGroupedColumnsCheckEdit");
            ShowGroupedColumnsCheckEdit.Name = "ShowGroupedColumnsCheckEdit";
            ShowGroupedColumnsCheckEdit.Properties.Appearance.Options.UseTextOptions = true;
            ShowGroupedColumnsCheckEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            ShowGroupedColumnsCheckEdit.Properties.AutoWidth = true;
            ShowGroupedColumnsCheckEdit.Properties.Caption = resources.GetString("ShowGroupedColumnsCheckEdit.Properties.Caption");
            // 
            // BestFitColumnsCheckEdit
            // 
            resources.ApplyResources(BestFitColumnsCheckEdit, "BestFitColumnsCheckEdit");
            BestFitColumnsCheckEdit.Name = "BestFitColumnsCheckEdit";
            BestFitColumnsCheckEdit.Properties.Appearance.Options.UseTextOptions = true;
            BestFitColumnsCheckEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            BestFitColumnsCheckEdit.Properties.AutoWidth = true;
            BestFitColumnsCheckEdit.Properties.Caption = resources.GetString("BestFitColumnsCheckEdit.Properties.Caption");
            // 
            // GridStateDialog
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(BestFitColumnsCheckEdit);
            Controls.Add(ShowGroupedColumnsCheckEdit);
            Controls.Add(DefaultLabelControl);
            Controls.Add(GridStatesGroupControl);
            Controls.Add(this.ConfigurationFormAction);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "GridStateDialog";
            ((ISupportInitialize)StateComboBoxEdit.Properties).EndInit();
            ((ISupportInitialize)GridStatesGroupControl).EndInit();
            GridStatesGroupControl.ResumeLayout(false);
            ((ISupportInitialize)ShowGroupedColumnsCheckEdit.Properties).EndInit();
            ((ISupportInitialize)BestFitColumnsCheckEdit.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
