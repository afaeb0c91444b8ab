/*
 * A DevExpress user control that supplies the button strip for configuration forms: Apply, OK,
 * Cancel, an export/import flyout, a logo, and a take-ownership button that shares its slot with
 * an ownership label. Most public properties only forward to a child control's Visible, Enabled or
 * Text, so form designers can set them. On Load it makes OK and Cancel the host form's accept and
 * cancel buttons, and slides buttons right to fill the gaps left by hidden ones. In a workshared
 * document, LoadConfiguration stores the configuration and reads the checkout status of its
 * storage element. That status decides what the ownership UI shows and whether OK and Apply are
 * enabled. RequestOwnership checks the element out before the registered apply action runs.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using alleBex.Core.Revit.Framework;

namespace alleBex.Core.Revit.UI
{
using DevExpress.XtraEditors;
using Autodesk.Revit.DB;

internal class ConfigurationFormAction : XtraUserControl
{
    private const string ButtonVisibilityCategory = "Button Visibility";

    private System.ComponentModel.IContainer components;

    public ConfigurationFormAction()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Set only by LoadConfiguration and null until then; while it is null, the ownership checks
    /// treat the settings as owned by the current user.
    /// </summary>
    public ConfigurationDataBase Data
    {
        get;
        private set;
    }

    #region Button Visibility

    [Description("Specifies if the 'OK' button is visible.")]
    [DefaultValue(true)]
    [Browsable(true)]
    [Category("Button Visibility")]
    public bool OKButtonVisible
    {
        get
        {
            return OKButton.Visible;
        }
        set
        {
            OKButton.Visible = value;
        }
    }

    [Category("Button Visibility")]
    [Description("Specifies the 'OK' button text.")]
    [Localizable(true)]
    [DefaultValue("OK")]
    [Browsable(true)]
    public string OKButtonText
    {
        get
        {
            return OKButton.Text;
        }
        set
        {
            OKButton.Text = value;
        }
    }

    [Category("Button Visibility")]
    [Description("Specifies if the 'Cancel' button is visible.")]
    [DefaultValue(true)]
    [Browsable(true)]
    public bool CancelButtonVisible
    {
        get
        {
            return Cancel_Button.Visible;
        }
        set
        {
            Cancel_Button.Visible = value;
        }
    }

    [Description("Specifies the 'Cancel' button text.")]
    [Category("Button Visibility")]
    [Browsable(true)]
    [Localizable(true)]
    [DefaultValue("Cancel")]
    public string CancelButtonText
    {
        get
        {
            return Cancel_Button.Text;
        }
        set
        {
            Cancel_Button.Text = value;
        }
    }

    [Browsable(true)]
    [Description("Specifies if the 'Apply' button is visible.")]
    [Category("Button Visibility")]
    [DefaultValue(true)]
    public bool ApplyButtonVisible
    {
        get
        {
            return ApplyButton.Visible;
        }
        set
        {
            ApplyButton.Visible = value;
        }
    }

    [Category("Button Visibility")]
    [DefaultValue("Apply")]
    [Browsable(true)]
    [Localizable(true)]
    [Description("Specifies the 'Apply' button text.")]
    public string ApplyButtonText
    {
        get
        {
            return ApplyButton.Text;
        }
        set
        {
            ApplyButton.Text = value;
        }
    }

    [Browsable(true)]
    [Description("Specifies if the 'Export/Import' button is visible. Actual visibility may be overridden at runtime")]
    [Category("Button Visibility")]
    public bool ExportImportVisible
    {
        get
        {
            return ExportImportButton.Visible;
        }
        set
        {
            ExportImportButton.Visible = value;
        }
    }

    /// <summary>
    /// The setter toggles both the button and the label, but the getter reads only the button.
    /// UpdateOwnershipStatus overwrites both whenever it runs.
    /// </summary>
    [Category("Button Visibility")]
    [Description("Specifies if the 'Take Ownership' fields are visible in the designer. Actual visibility is determined at runtime.")]
    [Browsable(true)]
    public bool TakeOwnershipVisible
    {
        get
        {
            return TakeOwnershipButton.Visible;
        }
        set
        {
            TakeOwnershipButton.Visible = value;
            OwnershipLabel.Visible = value;
        }
    }

    [Browsable(true)]
    [Category("Button Visibility")]
    [Description("Specifies if the logo is visible.")]
    public bool LogoVisible
    {
        get
        {
            return LogoGraphic.Visible;
        }
        set
        {
            LogoGraphic.Visible = value;
        }
    }

    /// <summary>
    /// Plain flag with no control behind it; it is read only once, in the Load handler.
    /// </summary>
    [Category("Button Visibility")]
    [Browsable(true)]
    [Description("Specifies if the leftmost visible button consumes all available space to its left.")]
    public bool SpringLeftmostButton
    {
        get;
        set;
    }

    // The forms' designers set the buttons under these names too.
    public bool OkButtonVisible { get => OKButtonVisible; set => OKButtonVisible = value; }
    public bool OkVisible { get => OKButtonVisible; set => OKButtonVisible = value; }
    public bool ShowOkButton { get => OKButtonVisible; set => OKButtonVisible = value; }
    public bool OkayButtonAlwaysVisible { get => OKButtonVisible; set => OKButtonVisible = value; }
    public bool CancelVisible { get => CancelButtonVisible; set => CancelButtonVisible = value; }
    public bool ShowCancel { get => CancelButtonVisible; set => CancelButtonVisible = value; }
    public bool AllowCancel { get => CancelButtonVisible; set => CancelButtonVisible = value; }
    public bool ApplyVisible { get => ApplyButtonVisible; set => ApplyButtonVisible = value; }
    public bool ShowApplyButton { get => ApplyButtonVisible; set => ApplyButtonVisible = value; }
    /// <summary>
    /// UpdateOwnershipStatus rewrites OK's and Apply's Enabled on every call, so values set here
    /// last only until the next ownership refresh.
    /// </summary>
    public bool EnableOkControl { get => OKButton.Enabled; set => OKButton.Enabled = value; }
    public bool EnableApplyControl { get => ApplyButton.Enabled; set => ApplyButton.Enabled = value; }
    public bool ResetVisible { get => RestoreDefaultButton.Visible; set => RestoreDefaultButton.Visible = value; }
    public bool ResetButtonVisible { get => RestoreDefaultButton.Visible; set => RestoreDefaultButton.Visible = value; }
    public bool ShowResetButton { get => RestoreDefaultButton.Visible; set => RestoreDefaultButton.Visible = value; }
    public bool AllowReset { get => RestoreDefaultButton.Visible; set => RestoreDefaultButton.Visible = value; }
    public bool AllowImport { get => ImportFromFileButton.Visible; set => ImportFromFileButton.Visible = value; }
    public bool ShowLoad { get => ImportFromFileButton.Visible; set => ImportFromFileButton.Visible = value; }
    public bool ShowLoadButton { get => ImportFromFileButton.Visible; set => ImportFromFileButton.Visible = value; }
    public bool LoadButtonVisible { get => ImportFromFileButton.Visible; set => ImportFromFileButton.Visible = value; }
    public bool AllowExport { get => ExportToFileButton.Visible; set => ExportToFileButton.Visible = value; }
    public bool ShowSave { get => SaveAsDefaultButton.Visible; set => SaveAsDefaultButton.Visible = value; }
    public bool ShowSaveButton { get => SaveAsDefaultButton.Visible; set => SaveAsDefaultButton.Visible = value; }
    public bool SaveVisible { get => SaveAsDefaultButton.Visible; set => SaveAsDefaultButton.Visible = value; }
    public bool SaveButtonVisible { get => SaveAsDefaultButton.Visible; set => SaveAsDefaultButton.Visible = value; }
    /// <summary>
    /// Hides the whole panel, which also holds the logo, the ownership label and the flyout.
    /// </summary>
    public bool ButtonsVisible { get => ControlPanelControl.Visible; set => ControlPanelControl.Visible = value; }

    // Left to right the buttons are Apply, OK and Cancel.
    public bool LeftButtonVisible { get => ApplyButton.Visible; set => ApplyButton.Visible = value; }
    /// <summary>
    /// These map to fixed controls, whatever position the Load handler shifts them to.
    /// </summary>
    public bool LeftButtonEnabled { get => ApplyButton.Enabled; set => ApplyButton.Enabled = value; }
    public bool MiddleButtonVisible { get => OKButton.Visible; set => OKButton.Visible = value; }
    public bool MiddleButtonEnabled { get => OKButton.Enabled; set => OKButton.Enabled = value; }
    public bool RightButtonVisible { get => Cancel_Button.Visible; set => Cancel_Button.Visible = value; }
    public bool RightButtonEnabled { get => Cancel_Button.Enabled; set => Cancel_Button.Enabled = value; }

    /// <summary>
    /// Sets the logo panel's background image; LogoVisible decides whether it shows.
    /// </summary>
    public void SetImage(System.Drawing.Image image)
    {
        LogoGraphic.BackgroundImage = image;
    }

    // Designer settings for parts this control does not have; they keep the values set.
    public bool HelpButtonVisible { get; set; }
    public bool HelpVisible { get; set; }
    public bool AllowHelp { get; set; }
    public bool EnableHelpControl { get; set; }
    public string HelpButtonTooltip { get; set; }
    public System.Drawing.Image HelpTooltipImage { get; set; }
    public DevExpress.Utils.ToolTipIconType HelpTooltipIconType { get; set; }
    public bool PinButtonVisible { get; set; }
    public bool SettingsVisible { get; set; }
    public bool SettingsButtonVisible { get; set; }
    public bool ShowConfigure { get; set; }
    public bool AllowConfigure { get; set; }
    public bool AllowInput { get; set; }
    public bool AllowSelect { get; set; }
    public bool OkLocked { get; set; }
    public bool CancelLocked { get; set; }
    public bool CloseOnCancel { get; set; }
    public bool DisplayInformation { get; set; }
    public bool EnterMoveNextControl { get; set; }
    public bool ShowSeparator { get; set; }
    public bool ShowToolTips { get; set; }
    public bool LayoutMode { get; set; }
    public bool UseCachedSettings { get; set; }
    public bool VisibleLicenseView { get; set; }
    public bool LoadFormParameters { get; set; }
    public bool LoadWindowState { get; set; }
    public bool SaveWindowState { get; set; }
    public bool LoadConfigurationEnabled { get; set; }
    public bool SaveConfiguration { get; set; }
    public bool EnableAddColumnButton { get; set; }
    public bool EnableExtendedButtonSupport { get; set; }
    public int ActionButtonHorizontalPadding { get; set; }
    public int ActionButtonWidth { get; set; }
    public System.Drawing.Image ActionButtonImage { get; set; }
    public System.Drawing.Color ActionButtonNormalBackColor { get; set; }
    public System.Drawing.Color ActionButtonNormalBorderColor { get; set; }
    public System.Drawing.Color ActionButtonNormalForeColor { get; set; }
    public System.Drawing.Color ButtonDisabledBackColor { get; set; }
    public System.Drawing.Color ButtonDisabledBorderColor { get; set; }
    public System.Drawing.Color ButtonDisabledForeColor { get; set; }
    public System.Drawing.Color ButtonDownBackColor { get; set; }
    public System.Drawing.Color ButtonDownBorderColor { get; set; }
    public System.Drawing.Color ButtonDownForeColor { get; set; }
    public System.Drawing.Color ButtonHoverBackColor { get; set; }
    public System.Drawing.Color ButtonHoverBorderColor { get; set; }
    public System.Drawing.Color ButtonHoverForeColor { get; set; }

    #endregion

    #region methods

    /// <summary>
    /// FindForm returns null until this control sits on a form, so call this after it is placed.
    /// The handler gets the host form, cast by TagStyleCaster, together with the OK and Cancel
    /// buttons; the instance is not kept here, so any effect comes from its constructor.
    /// </summary>
    public void BindButtonNavigation()
    {
        new ConfigurationFormHandler<RevitConfiguration>(TagStyleCaster.CastToTagStyle(FindForm()), OKButton, Cancel_Button);
    }

    /// <summary>
    /// Each call adds one more Click handler, so two calls run both actions on one click. The
    /// action runs only after RequestOwnership returns true, and a null action is skipped.
    /// </summary>
    public void SetApplyAction(Action applyAction)
    {
        ApplyButton.Click += (o, args) => { if (RequestOwnership()){ applyAction?.Invoke(); } };
    }

    private void ConfigurationForm_Load(object sender, EventArgs e)
    {
        FindForm().AcceptButton = OKButton;
        FindForm().CancelButton = Cancel_Button;

        // The spacing between neighbouring buttons, taken from OK and Cancel as laid out by
        // resources. For example, OK.Left 300, Cancel.Left 380 and OK.Width 75 give a gap of 5.
        // Math.Abs makes it independent of which button lies further right.
        var buttonGap = Math.Abs(OKButton.Left - Cancel_Button.Left) - OKButton.Width;

        // When export/import is hidden, the ownership button and label move right by its width
        // plus the gap into its slot: width 90 and gap 5 move them 95.
        bool exportImportHidden = !ExportImportVisible;
        var exportImportShift = ExportImportButton.Width + buttonGap;
        Control[] leftControls = new Control[] { TakeOwnershipButton, OwnershipLabel };
        ShiftButtons(exportImportHidden, exportImportShift, leftControls);

        bool applyHidden = !ApplyButtonVisible;
        var applyShift = ApplyButton.Width + buttonGap;

        // Shifts add up across steps: with export/import, Apply and Cancel all hidden, the
        // ownership button moves by the sum of all three shifts. Hidden controls in these lists
        // move too, which has no visible effect.
        Control[] applyControls = new Control[]
        {
            TakeOwnershipButton, ExportImportButton, OKButton, Cancel_Button
        };

        ShiftButtons(applyHidden, applyShift, applyControls);
        
        bool cancelHidden = !CancelButtonVisible;
        var cancelShift = Cancel_Button.Width + buttonGap;

        // Apply is not in this list, so hiding Cancel never moves Apply.
        Control[] cancelControls = new Control[]
        {
            TakeOwnershipButton, ExportImportButton, OKButton
        };

        ShiftButtons(cancelHidden, cancelShift, cancelControls);

        // The label takes the button's final position because UpdateOwnershipStatus shows at most
        // one of the two, and they share one slot.
        OwnershipLabel.Left = TakeOwnershipButton.Left;

        OwnershipLabel.Top = TakeOwnershipButton.Top;

        // The first visible button in this fixed order grows leftwards to x = 0 while its right
        // edge stays put. With Left 120 and Width 80 it becomes Left 0 and Width 200, so the right
        // edge is still at 200.
        if (SpringLeftmostButton)
        {
            var btns = new SimpleButton[]
            {
                TakeOwnershipButton, ExportImportButton, OKButton, Cancel_Button, ApplyButton
            };
            var leftmostButton = btns.FirstOrDefault(btn => btn.Visible);
            if (leftmostButton != null)
            {
                leftmostButton.Width = leftmostButton.Left + leftmostButton.Width;
                leftmostButton.Left = 0;
                // Adds a left anchor and keeps whatever anchors resources gave it, so the left
                // edge stays pinned when the panel resizes.
                leftmostButton.Anchor |= AnchorStyles.Left;
            }
        }
    }

    private void ExportImportButton_Click(object sender, EventArgs e)
    {
        // The flyout belongs to ExportImportButton, as set in InitializeComponent, and holds the
        // restore, import, export and save buttons.
        ExportImportFlyoutPanel.ShowPopup();
    }

    private void TakeOwnershipButton_Click(object sender, EventArgs e)
    {
        // The bool result is dropped; the call already refreshes the label, the button and
        // OK/Apply state through UpdateOwnershipStatus.
        RequestOwnership();
    }

    /// <summary>
    /// Replaces Data and refreshes the ownership UI at once. It reads ActiveUiDocument.Document, so
    /// a document must be active.
    /// </summary>
    public void LoadConfiguration(ConfigurationDataBase configData)
    {
        Data = configData;
        UpdateOwnershipStatus();
    }

    /// <summary>
    /// Returns OwnedByCurrentUser without asking Revit when the document is not workshared, Data is
    /// null or Data.IsActiveView is true; in that case it also hides the ownership UI and enables
    /// OK and Apply. Otherwise it returns the real checkout status of Data's storage element.
    /// </summary>
    public CheckoutStatus UpdateOwnershipStatus()
    {
        var doc = ActiveUiDocument.Document;
        bool visible;
        if (doc.IsWorkshared)
        {
            ConfigurationDataBase cfgdata = Data;
            visible = cfgdata != null && !cfgdata.IsActiveView;
        }
        else
            visible = false;

        OwnershipLabel.Visible = visible;
        TakeOwnershipButton.Visible = visible;
        
        if (!visible)
        {
            ApplyButton.Enabled = true;
            OKButton.Enabled = true;
            return CheckoutStatus.OwnedByCurrentUser;
        }

        // The owner name comes back through the out parameter; it is only used for
        // OwnedByOtherUser.
        var dataStorage = DocumentStorageExtensions.GetDataStorage(Data, doc);
        string owner;
        var ownership = WorksharingUtils.GetCheckoutStatus(doc, dataStorage.Id, out owner);
        // The button shows only for NotOwned; the label shows for every other status. Its text is
        // the owned message for the current user, or the other-owner message with the owner's
        // name, or the Unknown message for any other status.
        TakeOwnershipButton.Visible = ownership == CheckoutStatus.NotOwned;
        OwnershipLabel.Visible = TakeOwnershipButton.Visible == false;
        OwnershipLabel.Text = ownership == CheckoutStatus.OwnedByCurrentUser ? 
            ResManager.getMessage("Common", "OwnedLabel") : 
            string.Format(ResManager.getMessage("Common", "OwnedByOtherLabel"), ownership == CheckoutStatus.OwnedByOtherUser ? owner : ResManager.getMessage("Common", "Unknown"));                
        // Only ownership by another user disables OK and Apply. NotOwned keeps them enabled, so
        // Apply can still attempt a checkout through RequestOwnership.
        ApplyButton.Enabled = ownership != CheckoutStatus.OwnedByOtherUser;
        OKButton.Enabled = ownership != CheckoutStatus.OwnedByOtherUser;
        return ownership;
    }

    /// <summary>
    /// Executed to take ownership.
    /// </summary>
    /// <returns>Returns true if no ownership is needed or the current user owns the settings.</returns>
    public bool RequestOwnership()
    {
        // Returns true early when there is no document, it is not workshared, or no configuration
        // is loaded. Unlike UpdateOwnershipStatus, it does not check IsActiveView before trying
        // the checkout.
        var doc = ActiveUiDocument.Document;
        if ((doc == null) || !doc.IsWorkshared || Data == null) return true;

        // The checkout result set is ignored; success is judged only by re-reading the status
        // below, which also refreshes the UI.
        RetryHelper.Retry(() =>
        {
            var elements = WorksharingUtils.CheckoutElements(doc, new[]
            {
                    DocumentStorageExtensions.GetDataStorage(Data, doc).Id
                });
        }, null, null, 3, 500);

        return UpdateOwnershipStatus() == CheckoutStatus.OwnedByCurrentUser;
    }

    /// <summary>
    /// Exactly one ConfigurationFormAction among the controls CenterRodCheckFinder.GetControls
    /// returns is required. None throws the explicit error below, and more than one makes
    /// SingleOrDefault throw InvalidOperationException.
    /// </summary>
    public static ConfigurationFormAction FromForm(System.Windows.Forms.Form form)
    {
        var action = CenterRodCheckFinder.GetControls(form, true).OfType<ConfigurationFormAction>().SingleOrDefault();
        if (action == null)
        {
            throw new InvalidOperationException(string.Format("The form does not contain a {0}.", typeof(ConfigurationFormAction)));
        }
        return action;
    }

    /// <summary>
    /// When shift is true, adds amount to each control's Left, so a positive amount moves controls
    /// right; otherwise nothing changes. The Load handler passes the hidden state as shift.
    /// </summary>
    internal static void ShiftButtons(bool shift, int amount, Control[] controls)
    {
        if (shift)
        {
            foreach (var control in controls)
            {
                control.Left = control.Left + amount;
            }
        }
    }

    #endregion

    protected override void Dispose(bool disposing)
    {
        // Disposes the designer's component container if one was created, then lets the base
        // control dispose its child controls.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Positions, sizes and texts come from this type's resources through ApplyResources, so the
    /// coordinates the Load handler shifts start from there. OK and Cancel carry DialogResult
    /// values, so clicking them closes a modal host with that result. Apply has none, so the form
    /// stays open after applying.
    /// </summary>
    private void InitializeComponent()
    {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigurationFormAction));
            this.ControlPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.TakeOwnershipButton = new SimpleButton();
            this.ExportImportButton = new SimpleButton();
            this.ApplyButton = new SimpleButton();
            this.OKButton = new SimpleButton();
            this.Cancel_Button = new SimpleButton();
            this.ExportImportFlyoutPanel = new DevExpress.Utils.FlyoutPanel();
            this.ExportImportFlyoutPanelControl = new DevExpress.Utils.FlyoutPanelControl();
            this.RestoreDefaultButton = new SimpleButton();
            this.ImportFromFileButton = new SimpleButton();
            this.ExportToFileButton = new SimpleButton();
            this.SaveAsDefaultButton = new SimpleButton();
            this.LogoGraphic = new PicturePanelControl();
            this.OwnershipLabel = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.ControlPanelControl)).BeginInit();
            this.ControlPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ExportImportFlyoutPanel)).BeginInit();
            this.ExportImportFlyoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ExportImportFlyoutPanelControl)).BeginInit();
            this.ExportImportFlyoutPanelControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // ControlPanelControl
            // 
            this.ControlPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.ControlPanelControl.Controls.Add(this.TakeOwnershipButton);
            this.ControlPanelControl.Controls.Add(this.ExportImportButton);
            this.ControlPanelControl.Controls.Add(this.ApplyButton);
            this.ControlPanelControl.Controls.Add(this.OKButton);
            this.ControlPanelControl.Controls.Add(this.Cancel_Button);
            this.ControlPanelControl.Controls.Add(this.ExportImportFlyoutPanel);
            this.ControlPanelControl.Controls.Add(this.LogoGraphic);
            this.ControlPanelControl.Controls.Add(this.OwnershipLabel);
            resources.ApplyResources(this.ControlPanelControl, "ControlPanelControl");
            this.ControlPanelControl.Name = "ControlPanelControl";
            // 
            // TakeOwnershipButton
            // 
            resources.ApplyResources(this.TakeOwnershipButton, "TakeOwnershipButton");
            this.TakeOwnershipButton.Name = "TakeOwnershipButton";
            this.TakeOwnershipButton.Click += new System.EventHandler(this.TakeOwnershipButton_Click);
            // 
            // ExportImportButton
            // 
            resources.ApplyResources(this.ExportImportButton, "ExportImportButton");
            this.ExportImportButton.Name = "ExportImportButton";
            this.ExportImportButton.Click += new System.EventHandler(this.ExportImportButton_Click);
            // 
            // ApplyButton
            // 
            resources.ApplyResources(this.ApplyButton, "ApplyButton");
            this.ApplyButton.Name = "ApplyButton";
            // 
            // OKButton
            // 
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.OKButton, "OKButton");
            this.OKButton.Name = "OKButton";
            // 
            // Cancel_Button
            // 
            this.Cancel_Button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.Cancel_Button, "Cancel_Button");
            this.Cancel_Button.Name = "Cancel_Button";
            // 
            // ExportImportFlyoutPanel
            // 
            this.ExportImportFlyoutPanel.Controls.Add(this.ExportImportFlyoutPanelControl);
            resources.ApplyResources(this.ExportImportFlyoutPanel, "ExportImportFlyoutPanel");
            this.ExportImportFlyoutPanel.Name = "ExportImportFlyoutPanel";
            this.ExportImportFlyoutPanel.OwnerElement = this.ExportImportButton;
            // 
            // ExportImportFlyoutPanelControl
            // 
            resources.ApplyResources(this.ExportImportFlyoutPanelControl, "ExportImportFlyoutPanelControl");
            this.ExportImportFlyoutPanelControl.Controls.Add(this.RestoreDefaultButton);
            this.ExportImportFlyoutPanelControl.Controls.Add(this.ImportFromFileButton);
            this.ExportImportFlyoutPanelControl.Controls.Add(this.ExportToFileButton);
            this.ExportImportFlyoutPanelControl.Controls.Add(this.SaveAsDefaultButton);
            this.ExportImportFlyoutPanelControl.FlyoutPanel = this.ExportImportFlyoutPanel;
            this.ExportImportFlyoutPanelControl.Name = "ExportImportFlyoutPanelControl";
            // 
            // RestoreDefaultButton
            // 
            resources.ApplyResources(this.RestoreDefaultButton, "RestoreDefaultButton");
            this.RestoreDefaultButton.Name = "RestoreDefaultButton";
            // 
            // ImportFromFileButton
            // 
            resources.ApplyResources(this.ImportFromFileButton, "ImportFromFileButton");
            this.ImportFromFileButton.Name = "ImportFromFileButton";
            // 
            // ExportToFileButton
            // 
            resources.ApplyResources(this.ExportToFileButton, "ExportToFileButton");
            this.ExportToFileButton.Name = "ExportToFileButton";
            // 
            // SaveAsDefaultButton
            // 
            resources.ApplyResources(this.SaveAsDefaultButton, "SaveAsDefaultButton");
            this.SaveAsDefaultButton.Name = "SaveAsDefaultButton";
            // 
            // LogoGraphic
            // 
            resources.ApplyResources(this.LogoGraphic, "LogoGraphic");
            this.LogoGraphic.Name = "LogoGraphic";
            // 
            // OwnershipLabel
            // 
            resources.ApplyResources(this.OwnershipLabel, "OwnershipLabel");
            this.OwnershipLabel.Appearance.Options.UseTextOptions = true;
            this.OwnershipLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.OwnershipLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.OwnershipLabel.Name = "OwnershipLabel";
            // 
            // ConfigurationFormAction
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ControlPanelControl);
            this.Name = "ConfigurationFormAction";
            this.Load += new System.EventHandler(this.ConfigurationForm_Load);
        ((System.ComponentModel.ISupportInitialize)(this.ControlPanelControl)).EndInit();
        this.ControlPanelControl.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.ExportImportFlyoutPanel)).EndInit();
        this.ExportImportFlyoutPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.ExportImportFlyoutPanelControl)).EndInit();
        this.ExportImportFlyoutPanelControl.ResumeLayout(false);
        this.ResumeLayout(false);

    }

    #endregion

    #region UI variables
    private DevExpress.XtraEditors.PanelControl ControlPanelControl;
    private DevExpress.XtraEditors.SimpleButton ExportImportButton;
    /// <summary>
    /// Internal, so code elsewhere in the assembly can attach handlers; the Apply, OK and Cancel
    /// buttons get no Click handlers in this control except Apply's through SetApplyAction.
    /// </summary>
    internal DevExpress.XtraEditors.SimpleButton ApplyButton;
    internal DevExpress.XtraEditors.SimpleButton OKButton;
    internal DevExpress.XtraEditors.SimpleButton Cancel_Button;
    private DevExpress.Utils.FlyoutPanel ExportImportFlyoutPanel;
    private DevExpress.Utils.FlyoutPanelControl ExportImportFlyoutPanelControl;
    /// <summary>
    /// These four flyout buttons have no handlers in this control; their behaviour comes from code
    /// that uses these internal fields.
    /// </summary>
    internal DevExpress.XtraEditors.SimpleButton RestoreDefaultButton;
    internal DevExpress.XtraEditors.SimpleButton ImportFromFileButton;
    internal DevExpress.XtraEditors.SimpleButton ExportToFileButton;
    internal DevExpress.XtraEditors.SimpleButton SaveAsDefaultButton;
    private PicturePanelControl LogoGraphic;
    /// <summary>
    /// Kept private; their visibility is driven by TakeOwnershipVisible, UpdateOwnershipStatus and
    /// the Load layout.
    /// </summary>
    private DevExpress.XtraEditors.SimpleButton TakeOwnershipButton;
    private DevExpress.XtraEditors.LabelControl OwnershipLabel;

    #endregion
}
}
