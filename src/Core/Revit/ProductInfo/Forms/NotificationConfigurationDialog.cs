/*
 * Shows a modal dialog for editing the notification settings that NotificationService holds as a
 * five-part tuple. ShowConfigurationDialog builds the form and applies the layout for
 * NotificationsCommand. It then loads the interval and three flags into the editors and writes
 * them back only when the user confirms with OK. A separate button runs a notification check at
 * once and reports the outcome through Logger.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using alleBex.Core.Revit.UI;

namespace alleBex.Core.Revit.ProductInfo.Forms
{
    internal sealed class NotificationConfigurationDialog : ValidatedForm
    {
        private System.ComponentModel.IContainer components;
        private alleBex.Core.Revit.UI.ConfigurationFormAction ConfigurationFormAction;
        private DevExpress.XtraEditors.SpinEdit IntervalCheckSpinEdit;
        private DevExpress.XtraEditors.SimpleButton UpdateNotificationsButton;
        private DevExpress.XtraEditors.GroupControl NotificationsGroupControl;
        private DevExpress.XtraEditors.CheckEdit ShowPopupsCheckEdit;
        private DevExpress.XtraEditors.GroupControl IndicatorGroupControl;
        private DevExpress.XtraEditors.CheckEdit IncludeNormalPopupCheckEdit;
        private DevExpress.XtraEditors.CheckEdit IncludeNormalIndicatorCheckEdit;
        private DevExpress.XtraEditors.LabelControl IntervalCheckLabelControl;

        private NotificationConfigurationDialog()
        {
            this.InitializeComponent();

            // Replaces the minimum of 15 that InitializeComponent sets, so the interval editor
            // accepts 31 to 999.
            this.IntervalCheckSpinEdit.Properties.MinValue = 31m;
        }

        public static bool ShowConfigurationDialog()
        {
            using (NotificationConfigurationDialog dialog = new NotificationConfigurationDialog())
            {
                // The Tag is set to the command's internal name before ApplyFormLayout runs, so
                // the layout call can already read it.
                dialog.Tag = new NotificationsCommand().InternalName;

                ColumnEditorBinder.ApplyFormLayout(dialog, new NotificationsCommand(), true);

                // Item1 is converted from double to decimal because SpinEdit works in decimals;
                // the save path converts it back.
                dialog.IntervalCheckSpinEdit.Value = Convert.ToDecimal(NotificationService.NotificationSettings.Item1);

                dialog.IncludeNormalIndicatorCheckEdit.Checked = NotificationService.NotificationSettings.Item2;

                dialog.ShowPopupsCheckEdit.Checked = NotificationService.NotificationSettings.Item3;

                dialog.IncludeNormalPopupCheckEdit.Checked = NotificationService.NotificationSettings.Item4;

                // Any result other than OK, such as Cancel or closing the window, returns false
                // and leaves the stored settings unchanged.
                if (dialog.ShowDialog(ActiveUiDocument.MainWindow) != DialogResult.OK) return false;

                // The fifth element is copied from the current LatestNotificationTime, so saving
                // the dialog carries that value over.
                NotificationService.NotificationSettings =

                    (Convert.ToDouble(dialog.IntervalCheckSpinEdit.Value),
                     dialog.IncludeNormalIndicatorCheckEdit.Checked,
                     dialog.ShowPopupsCheckEdit.Checked,
                     dialog.IncludeNormalPopupCheckEdit.Checked,
                     NotificationService.LatestNotificationTime);

                return true;
            }
        }

        private void UpdateNotificationsButton_Click(object sender, EventArgs e)
        {
            try
            {
                // On success, the message is built from the help command's name and passed with
                // this form as the owner.
                NotificationService.CheckNotifications(true);

                Logger.Information

                    (string.Format(Logger.InformationFormat, new HelpCommand().InternalName),
                     UpdateNotificationsButton.FindForm());
            }
            catch (Exception exception)
            {
                // The exception is caught so that a failed check leaves the dialog open. The log
                // text joins the formatted prefix, a fixed string and the exception message.
                Logger.Error

                    (string.Concat

                        (string.Format(Logger.ErrorFormat, new HelpCommand().InternalName),
                         "PopupsText4",
                         exception.Message),

                     UpdateNotificationsButton.FindForm());
            }
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so the null check keeps disposal from
            // throwing.
            if (disposing && components != null) components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// BeginInit and SuspendLayout come before any property is set, and EndInit and
        /// ResumeLayout follow the last one, so layout runs once.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System

                .ComponentModel
                .ComponentResourceManager(typeof(NotificationConfigurationDialog));

            this.ConfigurationFormAction = new alleBex.Core.Revit.UI.ConfigurationFormAction();
            this.IntervalCheckSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.UpdateNotificationsButton = new DevExpress.XtraEditors.SimpleButton();
            this.NotificationsGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.IncludeNormalPopupCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.ShowPopupsCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.IndicatorGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.IncludeNormalIndicatorCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.IntervalCheckLabelControl = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.IntervalCheckSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NotificationsGroupControl)).BeginInit();
            this.NotificationsGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IncludeNormalPopupCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ShowPopupsCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IndicatorGroupControl)).BeginInit();
            this.IndicatorGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IncludeNormalIndicatorCheckEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // ConfigurationFormAction
            resources.ApplyResources(this.ConfigurationFormAction, "ConfigurationFormAction");
            this.ConfigurationFormAction.AllowCancel = true;
            this.ConfigurationFormAction.AllowHelp = true;
            this.ConfigurationFormAction.AllowReset = true;
            this.ConfigurationFormAction.Name = "ConfigurationFormAction";
            this.ConfigurationFormAction.ShowLoadButton = true;
            this.ConfigurationFormAction.ShowSaveButton = true;
            // IntervalCheckSpinEdit
            resources.ApplyResources(this.IntervalCheckSpinEdit, "IntervalCheckSpinEdit");
            this.IntervalCheckSpinEdit.Name = "IntervalCheckSpinEdit";
            this.IntervalCheckSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("IntervalCheckSpinEdit.Properties.Buttons"))))});
            this.IntervalCheckSpinEdit.Properties.MaxValue = new decimal(new int[] {
                                                                                       999,
                                                                                       0,
                                                                                       0,
                                                                                       0});
            this.IntervalCheckSpinEdit.Properties.MinValue = new decimal(new int[] {
                                                                                       15,
                                                                                       0,
                                                                                       0,
                                                                                       0});
            // UpdateNotificationsButton
            resources.ApplyResources(this.UpdateNotificationsButton, "UpdateNotificationsButton");
            this.UpdateNotificationsButton.Name = "UpdateNotificationsButton";
            this.UpdateNotificationsButton.Click += new System.EventHandler(this.UpdateNotificationsButton_Click);
            // NotificationsGroupControl
            resources.ApplyResources(this.NotificationsGroupControl, "NotificationsGroupControl");
            this.NotificationsGroupControl.Controls.Add(this.IncludeNormalPopupCheckEdit);
            this.NotificationsGroupControl.Controls.Add(this.ShowPopupsCheckEdit);
            this.NotificationsGroupControl.Name = "NotificationsGroupControl";
            // IncludeNormalPopupCheckEdit
            resources.ApplyResources(this.IncludeNormalPopupCheckEdit, "IncludeNormalPopupCheckEdit");
            this.IncludeNormalPopupCheckEdit.Name = "IncludeNormalPopupCheckEdit";
            this.IncludeNormalPopupCheckEdit.Properties.AutoWidth = true;
            this.IncludeNormalPopupCheckEdit.Properties.Caption = resources.GetString("IncludeNormalPopupCheckEdit.Properties.Caption");
            // ShowPopupsCheckEdit
            resources.ApplyResources(this.ShowPopupsCheckEdit, "ShowPopupsCheckEdit");
            this.ShowPopupsCheckEdit.Name = "ShowPopupsCheckEdit";
            this.ShowPopupsCheckEdit.Properties.AutoWidth = true;
            this.ShowPopupsCheckEdit.Properties.Caption = resources.GetString("ShowPopupsCheckEdit.Properties.Caption");
            // IndicatorGroupControl
            resources.ApplyResources(this.IndicatorGroupControl, "IndicatorGroupControl");
            this.IndicatorGroupControl.Controls.Add(this.IncludeNormalIndicatorCheckEdit);
            this.IndicatorGroupControl.Name = "IndicatorGroupControl";
            // IncludeNormalIndicatorCheckEdit
            resources.ApplyResources(this.IncludeNormalIndicatorCheckEdit, "IncludeNormalIndicatorCheckEdit");
            this.IncludeNormalIndicatorCheckEdit.Name = "IncludeNormalIndicatorCheckEdit";
            this.IncludeNormalIndicatorCheckEdit.Properties.AutoWidth = true;
            this.IncludeNormalIndicatorCheckEdit.Properties.Caption = resources.GetString("IncludeNormalIndicatorCheckEdit.Properties.Caption");
            // IntervalCheckLabelControl
            resources.ApplyResources(this.IntervalCheckLabelControl, "IntervalCheckLabelControl");
            this.IntervalCheckLabelControl.Name = "IntervalCheckLabelControl";
            // NotificationConfigurationDialog
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.IntervalCheckLabelControl);
            this.Controls.Add(this.IndicatorGroupControl);
            this.Controls.Add(this.NotificationsGroupControl);
            this.Controls.Add(this.UpdateNotificationsButton);
            this.Controls.Add(this.IntervalCheckSpinEdit);
            this.Controls.Add(this.ConfigurationFormAction);
            this.Name = "NotificationConfigurationDialog";
            ((System.ComponentModel.ISupportInitialize)(this.IntervalCheckSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NotificationsGroupControl)).EndInit();
            this.NotificationsGroupControl.ResumeLayout(false);
            this.NotificationsGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IncludeNormalPopupCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ShowPopupsCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IndicatorGroupControl)).EndInit();
            this.IndicatorGroupControl.ResumeLayout(false);
            this.IndicatorGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IncludeNormalIndicatorCheckEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
