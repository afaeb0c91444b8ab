/*
 * Shows a short-lived alert popup. ShowAlert packs the title, text, image and click callback into
 * an AlertContext together with a new AlertForm that hosts the alert control, then passes the
 * context's methods to helpers as event handlers. A timer, set from the requested seconds plus a
 * table offset, later hands both the form and the timer to ComponentReleaser, so each call owns
 * its own form, control and timer.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraBars.Alerter;
using alleBex;

namespace alleBex
{

    internal sealed class AlertForm : ValidatedForm
    {

        private AlertForm()
        {
            InitializeComponent();

            WindowStateSetter.Invoke(this, (FormWindowState)ConstantTable.GetInt32(12168));
            FormFlagSetter.Invoke(this, ConstantTable.GetInt32(12172) != 0);
        }

        public static void ShowAlert(string title, string text, Action onClick, Image image = null, int seconds = 10)
        {
            var inlinedClosure = new AlertContext();
            inlinedClosure.Title = title;
            inlinedClosure.Text = text;
            inlinedClosure.Image = image;
            inlinedClosure.OnClick = onClick;
            // A fresh form per call keeps concurrent alerts from sharing the alert control or
            // timer.
            inlinedClosure.Owner = new AlertForm();

            InstanceHolder073.Execute(inlinedClosure.Owner, new EventHandler(inlinedClosure.ShowAlertPopup));

            var localAlerter = inlinedClosure.Owner.alertControl;
            TimeSpan durationTimeSpan = InstanceHolder1044.Invoke(seconds);
            // The popup duration comes from seconds alone; the close timer below uses a separate,
            // offset value.
            StarkCradle.Execute(localAlerter, (int)DurationConverter.Invoke(ref durationTimeSpan));

            InstanceHolder1355.Execute(inlinedClosure.Owner.alertControl, new AlertClickEventHandler(inlinedClosure.OnAlertClicked));
            FormOwnerHelper.Execute(inlinedClosure.Owner, ResourceSource.OwnerWindow);

            // CloseTimer is stored before OnTimerTick is wired, because the tick handler reads it
            // from the context.
            inlinedClosure.CloseTimer = TimerFactory.Invoke();
            System.Windows.Forms.Timer closeTimer = inlinedClosure.CloseTimer;
            TimeSpan timerTimeSpan = InstanceHolder1044.Invoke(seconds + ConstantTable.GetInt32(12140));
            StaticInstanceHolder061.Execute(closeTimer, (int)DurationConverter.Invoke(ref timerTimeSpan));

            InstanceHolder10013.Execute(inlinedClosure.CloseTimer, new EventHandler(inlinedClosure.OnTimerTick));
            PoplarHolder.Execute(inlinedClosure.CloseTimer);
        }

        protected override void Dispose(bool disposing)
        {
            // components is set by InitializeComponent; the disposing check follows the standard
            // pattern of touching managed members only on an explicit Dispose.
            if (disposing && components != null)
            {
                GestureTracker.Execute(components);
            }
            base.Dispose(disposing);
        }
        #region Windows

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.Alerter.AlertControl alertControl;

        private void InitializeComponent()
        {
            components = InstanceHolder010.Invoke();
            alertControl = InstanceHolder715.Invoke(components);
            FormInitializer.Invoke(this);
            SentinelHolder82.Invoke(this, new SizeF(ConstantTable.GetSingle(12144), ConstantTable.GetSingle(12148)));
            WidgetTree.Invoke(this, (AutoScaleMode)ConstantTable.GetInt32(12152));
            Marker098.Invoke(this, new Size(ConstantTable.GetInt32(12156), ConstantTable.GetInt32(12160)));
            ClashDetector.Invoke(this, ParameterIds.GetString(57879));
            ContextHolder034.Execute(this, ParameterIds.GetString(57879));
            Holder032.Invoke(this, ConstantTable.GetInt32(12164) != 0);
        }
        #endregion

        /// <summary>
        /// Holds per-alert state so the handlers passed from ShowAlert can reach the form, texts,
        /// callback and timer after ShowAlert returns.
        /// </summary>
        private sealed class AlertContext
        {
            public AlertForm Owner;
            public string Title;
            public string Text;
            public Image Image;
            public Action OnClick;

            public AlertContext()
            {
            }

            internal void ShowAlertPopup(object sender, EventArgs args)
            {
                StateHolder84.Execute(Owner.alertControl, Owner, Title, Text, null, Image, null, ConstantTable.GetInt32(71836) != 0);
                StaticHolder0384.Execute(Owner);
            }

            internal void OnAlertClicked(object sender, AlertClickEventArgs args)
            {
                Action e = OnClick;
                // A null OnClick makes clicks on the alert do nothing.
                if (e == null) { return; }
                MessageRouter.Execute(e);
            }

            public System.Windows.Forms.Timer CloseTimer;
            internal void OnTimerTick(object sender, EventArgs args)
            {
                ComponentReleaser.Execute(Owner);
                ComponentReleaser.Execute(CloseTimer);
            }

        }

    }

}
