/*
 * Shows a DevExpress-based Windows Forms dialog where the user picks how elements are collected
 * for renumbering and how they are ordered. The constructor builds the layout, fills the
 * collection-mode radio group and links the two ordering check boxes through one handler that
 * keeps them consistent. The Options property converts between that control state and a
 * RenumberOptionsConfigurationData in both directions.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using alleBex.Core.Revit.UI;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace alleBex.Core.Revit.Renumber.Forms
{
    internal sealed class RenumberDialog : ConfigurationFormBase, IConfigurable<RenumberOptionsConfigurationData>, ICommandItem
    {
        public RenumberDialog()
        {
            InitializeComponent();

            // Clearing first leaves the group with exactly the two or three modes added below,
            // whatever the designer resources supplied.
            RenumberByRadioGroup.Properties.Items.Clear();

            RenumberByRadioGroup.Properties.Items.Add(new RadioGroupItem(RenumberCollectionMode.Normal,
                Properties.Resources.AllElements));

            RenumberByRadioGroup.Properties.Items.Add(new RadioGroupItem(RenumberCollectionMode.BySpool,
                Properties.Resources.ByRun));

            // The zone mode is offered only when DialogResources reports zone support.
            if (DialogResources.SupportsZones)
            {
                RenumberByRadioGroup.Properties.Items.Add(new RadioGroupItem(RenumberCollectionMode.ByService,
                    Properties.Resources.ByZone));
            }

            var checkBoxes = new[] { SelectElementCheckEdit, SelectRunCheckEdit };
            checkBoxes.ForEach(c => c.CheckedChanged += CheckEdit_CheckedChanged);
        }

        public override bool IsComplete => true;

        public override DialogResult ShowDialog()
        {
          // The result comes from the document's configuration form for RenumberConfigurationData,
          // not from showing this form's own window.
          return   ActiveUiDocument.Document.ShowConfigurationForm<RenumberConfigurationData>();            
        }


        /// <summary>
        /// Checking the starting-element box also checks the run box, and unchecking the run box
        /// also unchecks the starting-element box.
        /// </summary>
        private void CheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            // Setting the other box's Checked here raises this handler again, but that second pass
            // changes nothing: a run box that was just checked, or an element box that was just
            // unchecked, matches neither branch.
            if (Equals(sender, SelectElementCheckEdit))
            {
                if (SelectElementCheckEdit.IsChecked())
                {
                    SelectRunCheckEdit.Checked = SelectElementCheckEdit.Checked;
                    return;
                }
            }

            if (Equals(sender, SelectRunCheckEdit))
            {
                if (!SelectRunCheckEdit.IsChecked())
                {
                    SelectElementCheckEdit.Checked = SelectRunCheckEdit.Checked;
                }
            }
        }

        public RenumberOptionsConfigurationData Options
        {
            get
            {
                var p = new RenumberOptionsConfigurationData();
                // A radio item must be selected, because EditValue is unboxed straight to the
                // enum.
                p.CollectionMode = (RenumberCollectionMode)RenumberByRadioGroup.EditValue;

                // The starting-element box takes precedence over the run box; with neither checked
                // the order is None.
                var orderedBy = SelectElementCheckEdit.IsChecked()
                    ? RenumberOrderMode.ByRun
                    : SelectRunCheckEdit.IsChecked()
                        ? RenumberOrderMode.BySelection
                        : RenumberOrderMode.None;

                p.OrderMode = orderedBy;
                return p;
            }
            set
            {
                // Round trip: ByRun checks both boxes and BySelection checks only the run box, and
                // the getter maps those states back to ByRun and BySelection.
                RenumberByRadioGroup.EditValue = value.CollectionMode;
                // With None both boxes end up unchecked, so the getter maps that state
                // back to None.
                SelectElementCheckEdit.Checked = value.OrderMode == RenumberOrderMode.ByRun;
                SelectRunCheckEdit.Checked = value.OrderMode != RenumberOrderMode.None;
            }
        }
        /// <summary>
        /// The internal name of a new RenumberCommand is inserted into the localized title format.
        /// </summary>
        public string Title => string.Format(Properties.Resources.RenumberDialogTitle, new RenumberCommand().InternalName);
        public System.IO.Stream IconResource => new DialogResources().GetIconStream();
        public string HelpLink => new DialogResources().HelpTopic;
        public Action SaveToRevit { get; set; }
        /// <summary>
        /// Execute is empty, so running this item does nothing.
        /// </summary>
        public void Execute() { }

        private IContainer components;
        private ConfigurationFormAction ConfigurationFormAction;
        private GroupControl RenumberByGroupControl;
        private RadioGroup RenumberByRadioGroup;
        private GroupControl OptionsGroupControl;
        private CheckEdit SelectRunCheckEdit;
        private CheckEdit SelectElementCheckEdit;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each control sits between BeginInit/SuspendLayout and EndInit/ResumeLayout while its
        /// resource-driven properties are applied, so layout is computed once at the end. The
        /// action bar shows OK, Cancel, Help and Save but hides Apply.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(RenumberDialog));
            ConfigurationFormAction = new ConfigurationFormAction();
            RenumberByGroupControl = new GroupControl();
            RenumberByRadioGroup = new RadioGroup();
            OptionsGroupControl = new GroupControl();
            SelectRunCheckEdit = new CheckEdit();
            SelectElementCheckEdit = new CheckEdit();
            ((ISupportInitialize)RenumberByGroupControl).BeginInit();
            RenumberByGroupControl.SuspendLayout();
            ((ISupportInitialize)RenumberByRadioGroup.Properties).BeginInit();
            ((ISupportInitialize)OptionsGroupControl).BeginInit();
            OptionsGroupControl.SuspendLayout();
            ((ISupportInitialize)SelectRunCheckEdit.Properties).BeginInit();
            ((ISupportInitialize)SelectElementCheckEdit.Properties).BeginInit();
            SuspendLayout();

            resources.ApplyResources(ConfigurationFormAction, nameof(ConfigurationFormAction));
            ConfigurationFormAction.ApplyButtonVisible = false;
            ConfigurationFormAction.CancelButtonVisible = true;
            ConfigurationFormAction.HelpButtonVisible = true;
            ConfigurationFormAction.Name = nameof(ConfigurationFormAction);
            ConfigurationFormAction.OkButtonVisible = true;
            ConfigurationFormAction.SaveButtonVisible = true;

            resources.ApplyResources(RenumberByGroupControl, nameof(RenumberByGroupControl));
            RenumberByGroupControl.Controls.Add(RenumberByRadioGroup);
            RenumberByGroupControl.Name = nameof(RenumberByGroupControl);

            resources.ApplyResources(RenumberByRadioGroup, nameof(RenumberByRadioGroup));
            RenumberByRadioGroup.Name = nameof(RenumberByRadioGroup);
            RenumberByRadioGroup.Properties.Appearance.BackColor = Color.Transparent;
            RenumberByRadioGroup.Properties.Appearance.Options.UseBackColor = true;

            resources.ApplyResources(OptionsGroupControl, nameof(OptionsGroupControl));
            OptionsGroupControl.Controls.Add(SelectRunCheckEdit);
            OptionsGroupControl.Controls.Add(SelectElementCheckEdit);
            OptionsGroupControl.Name = nameof(OptionsGroupControl);

            resources.ApplyResources(SelectRunCheckEdit, nameof(SelectRunCheckEdit));
            SelectRunCheckEdit.Name = nameof(SelectRunCheckEdit);
            SelectRunCheckEdit.Properties.Caption = resources.GetString("SelectRunCheckEdit.Properties.Caption");

            resources.ApplyResources(SelectElementCheckEdit, nameof(SelectElementCheckEdit));
            SelectElementCheckEdit.Name = nameof(SelectElementCheckEdit);
            SelectElementCheckEdit.Properties.Caption = resources.GetString("SelectElementCheckEdit.Properties.Caption");

            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(OptionsGroupControl);
            Controls.Add(RenumberByGroupControl);
            Controls.Add(ConfigurationFormAction);
            ControlBox = false;
            MaximizeBox = false;
            Name = nameof(RenumberDialog);

            ((ISupportInitialize)RenumberByGroupControl).EndInit();
            RenumberByGroupControl.ResumeLayout(false);
            ((ISupportInitialize)RenumberByRadioGroup.Properties).EndInit();
            ((ISupportInitialize)OptionsGroupControl).EndInit();
            OptionsGroupControl.ResumeLayout(false);
            ((ISupportInitialize)SelectRunCheckEdit.Properties).EndInit();
            ((ISupportInitialize)SelectElementCheckEdit.Properties).EndInit();
            ResumeLayout(false);
        }
    }
}
