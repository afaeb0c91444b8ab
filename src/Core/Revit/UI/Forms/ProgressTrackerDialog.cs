/*
 * Runs a caller-supplied action while showing its progress, either inline or inside a modal
 * dialog. Run stores the action; after AsDialog, ShowDialog raises OnShown, which runs the action
 * and closes the form, otherwise RunAction runs it directly. The action reports back through
 * Advance, Increment and WithInfo, each of which calls UpdateElapsedTime; while the form is
 * visible that pumps pending window messages so Cancel clicks get handled, and once cancel is
 * pending it throws InterruptedException. RunAction records the outcome in State and Error, and
 * the With methods return the same instance so configuration can be chained before Run.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace alleBex.Core.Revit.UI.Forms;

internal sealed class ProgressTrackerDialog : XtraForm
{
    /*******************************************************************************
     ** Fields
     *******************************************************************************/
    #region Fields

    IContainer components;
    LabelControl CancelPendingLabel;
    LabelControl InfoLabel;
    LabelControl ElapsedTimeLabel;
    SimpleButton Cancel_Button;
    ProgressBarControl Progress;

    /// <summary>
    /// The session's log; null before it starts.
    /// </summary>
    static Logger Log => Logger.Current;

    /// <summary>
    /// Defaults to whichever form is active when the dialog is constructed; WithOwner replaces it.
    /// </summary>
    IWin32Window DialogOwner { get; set; } = Form.ActiveForm;
    /// <summary>
    /// When true, Run throws CanceledByUserException for a canceled run instead of returning
    /// Canceled.
    /// </summary>
    bool ThrowOnCancelation { get; set; }
    bool IsDialog { get; set; } = false;
    Action<ProgressTrackerDialog> Action { get; set; }
    Stopwatch Stopwatch { get; } = new();

    #endregion

    /*******************************************************************************
     ** Properties
     *******************************************************************************/
    #region Properties

    public ProgressDialogState State { get; set; }
    public Exception Error { get; private set; }
    public Exception Fault => Error;
    public TimeSpan Elapsed => Stopwatch.Elapsed;

    /// <summary>
    /// Only Finished counts as completed; Canceled and Error do not.
    /// </summary>
    public bool IsCompleted => State == ProgressDialogState.Finished;
    public string InfoMessage => InfoLabel.Text;

    #endregion

    /*******************************************************************************
     ** Constructors
     *******************************************************************************/
    #region Constructors

    public ProgressTrackerDialog()
    {
        InitializeComponent();

        Stream iconStream = CoreResources.GetApplicationIconStream();
        // Falls back to the system application icon when no icon resource stream is available.
        Icon = iconStream == null ? SystemIcons.Application : new Icon(iconStream);

        this.Text = CoreResources.GetProgressDialogTitle();
        this.InfoLabel.Text = CoreResources.GetProgressDialogInitialMessage();

        this.CancelPendingLabel.Visible = false;

        this.Cancel_Button.Click += Cancel_Button_Click;
    }

    #endregion

    /*******************************************************************************
     ** Methods
     *******************************************************************************/
    #region Methods

    public ProgressDialogState Run(Action<ProgressTrackerDialog> action)
    {
        Action = action;

        // ShowDialog blocks here until OnShown has run the action and closed the form.
        if (IsDialog) ShowDialog(DialogOwner);
        else RunAction();

        if (ThrowOnCancelation)
        {
            if (State == ProgressDialogState.Canceled) throw new CanceledByUserException();
        }

        return State;
    }

    public ProgressTrackerDialog WithOwner(IWin32Window owner)
    {
        DialogOwner = owner;
        return this;
    }

    public ProgressTrackerDialog WithThrowOnCancel(bool throwOnCancelation)
    {
        ThrowOnCancelation = throwOnCancelation;
        return this;
    }

    public ProgressTrackerDialog WithElapsedTimeVisible(bool displayElapsedTime)
    {
        ElapsedTimeLabel.Visible = displayElapsedTime;
        return this;
    }

    public ProgressTrackerDialog WithCancelEnabled(bool displayCancelButton)
    {
        Cancel_Button.Visible = displayCancelButton;
        return this;
    }

    public ProgressTrackerDialog WithTitle(string title)
    {
        Text = title;
        return this;
    }

    public ProgressTrackerDialog WithInfo(string info)
    {
        InfoLabel.Text = info;
        Log?.Debug(CoreResources.GetProgressDialogInfoMessage(info));
        UpdateElapsedTime();
        return this;
    }

    public ProgressTrackerDialog WithProgress(int max)
    {
        Progress.Properties.Maximum = max;
        return this;
    }

    public ProgressTrackerDialog AsDialog()
    {
        IsDialog = true;
        return this;
    }

    /// <summary>
    /// Goes through Advance, so the logging and the cancellation check apply to every step.
    /// </summary>
    public void Increment() => Advance(Progress.Position + 1);

    public void Advance(int position, string info)
    {
        Advance(position);
        WithInfo(info);
    }

    public void Advance(int position)
    {
        Progress.EditValue = position;
        // The position is read back from the control, and the double makes the logged ratio a real
        // division, for example 25 of 100 logs 0.25.
        double snapshot = Progress.Position;
        int max = Progress.Properties.Maximum;
        Log?.Debug(CoreResources.GetProgressDialogProgressMessage((snapshot / max), snapshot, max));
        UpdateElapsedTime();
    }

    protected override void OnShown(EventArgs e)
    {
        // Without a visible cancel button, the progress bar grows by the button's height to fill
        // the gap.
        if (!Cancel_Button.Visible) Progress.Height += Cancel_Button.Height;
        RunAction();
        // Closing after the action returns lets ShowDialog in Run return.
        Close();
    }

    public void UpdateElapsedTime()
    {
        if (Visible)
        {
            TimeSpan timeSpan = Stopwatch.Elapsed;
            // Minutes come from truncated TotalMinutes and seconds from the 0 to 59 component, so
            // 125 seconds shows as 2 and 5.
            ElapsedTimeLabel.Text = CoreResources.GetProgressDialogElapsedTimeMessage((int)timeSpan.TotalMinutes, timeSpan.Seconds);
            // Pumping messages here is what lets a Cancel click run while the action is still
            // executing.
            Application.DoEvents();
        }

        // Checked even when the form is hidden, so cancellation also stops inline runs.
        if (State == ProgressDialogState.CancelPending) throw new InterruptedException(CoreResources.GetProgressDialogCanceledMessage());
    }

    void RunAction()
    {
        try
        {
            Stopwatch.Start();
            State = ProgressDialogState.Started;
            UpdateElapsedTime();
            Action(this);
            // DialogResult is set to Cancel only by a cancel request, so an action that swallows
            // the interruption still ends as Canceled.
            State = DialogResult != DialogResult.Cancel ? ProgressDialogState.Finished : ProgressDialogState.Canceled;
        }
        catch (Exception e)
        {
            Log?.Error(e);
            this.Error = e;
            // An exception raised after a cancel request, including the InterruptedException,
            // yields Canceled rather than Error, though Error still holds it.
            State = DialogResult == DialogResult.Cancel ? ProgressDialogState.Canceled : ProgressDialogState.Error;
        }
    }

    void Cancel_Button_Click(object sender, EventArgs e)
    {
        DialogResult = DialogResult.Cancel;
        State = ProgressDialogState.CancelPending;
        CancelPendingLabel.Visible = true;
        // Disabled so that a second click cannot repeat the request.
        Cancel_Button.Enabled = false;
    }

    public void RequestCancel()
    {
        Cancel_Button_Click(null, EventArgs.Empty);
        // Throws InterruptedException right away, so calling this from inside the action aborts it
        // at this point.
        UpdateElapsedTime();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(ProgressTrackerDialog));
        this.CancelPendingLabel = new LabelControl();
        this.InfoLabel = new LabelControl();
        this.ElapsedTimeLabel = new LabelControl();
        this.Cancel_Button = new SimpleButton();
        this.Progress = new ProgressBarControl();
        ((ISupportInitialize)(this.Progress.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // CancelPendingLabel
        // 
        resources.ApplyResources(this.CancelPendingLabel, "CancelPendingLabel");
        this.CancelPendingLabel.Appearance.ForeColor = Color.Red;
        this.CancelPendingLabel.Appearance.Options.UseForeColor = true;
        this.CancelPendingLabel.Name = "CancelPendingLabel";
        // 
        // InfoLabel
        // 
        resources.ApplyResources(this.InfoLabel, "InfoLabel");
        this.InfoLabel.Name = "InfoLabel";
        // 
        // ElapsedTimeLabel
        // 
        resources.ApplyResources(this.ElapsedTimeLabel, "ElapsedTimeLabel");
        this.ElapsedTimeLabel.Appearance.Options.UseTextOptions = true;
        this.ElapsedTimeLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.ElapsedTimeLabel.Name = "ElapsedTimeLabel";
        // 
        // Cancel_Button
        // 
        resources.ApplyResources(this.Cancel_Button, "Cancel_Button");
        this.Cancel_Button.Name = "Cancel_Button";
        // 
        // Progress
        // 
        resources.ApplyResources(this.Progress, "Progress");
        this.Progress.Name = "Progress";
        this.Progress.Properties.ShowTitle = (bool)resources.GetObject("Progress.Properties.ShowTitle");
        this.Progress.Properties.ProgressViewStyle = ProgressViewStyle.Solid;
        this.Progress.ShowProgressInTaskBar = true;
        // 
        // ProgressTrackerDialog
        // 
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ControlBox = false;
        this.Controls.Add(this.CancelPendingLabel);
        this.Controls.Add(this.InfoLabel);
        this.Controls.Add(this.ElapsedTimeLabel);
        this.Controls.Add(this.Cancel_Button);
        this.Controls.Add(this.Progress);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.Name = "ProgressTrackerDialog";
        ((ISupportInitialize)(this.Progress.Properties)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion
}
