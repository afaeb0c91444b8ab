#nullable enable

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraDialogs;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace alleBex
{
    /// <summary>
    ///     A form type which has built in Validation and DirtyTracking.
    /// </summary>
    internal partial class ValidatedForm : XtraForm
    {
        private readonly FormValidator2 _validation;
        private DirtyStateTracker? _dirtyTracker;
        private bool _autoValidateOnFormClose;
        private string _serializedConfigurationDataCurrentlySavedInRevit = "";
        private bool _changesWereMade;
        private IContainer _components;
        protected ToolTipController toolTipController;
        protected PersistentRepository persistentRepository;

        /// <summary>
        /// The close-validation default is copied from the shared settings once per form; changing
        /// that setting later does not affect forms already constructed.
        /// </summary>
        protected ValidatedForm()
        {
            _autoValidateOnFormClose = Properties.Settings.Default.AutoValidateAllFormsOnClose;

            // InitializeComponent runs before the validator is built, so the tooltip controller,
            // repository and FormClosing handler already exist when the validator receives this
            // form.
            InitializeComponent();

            // The validator is created last and is the only assignment of the readonly field,
            // which the assert in Validation relies on.
            _validation = new(this);
        }

        public static ValidatedForm Create()
        {
            return new ValidatedForm();
        }

        /// <summary>
        ///     Gets the Validation object.
        /// </summary>
        public FormValidator2 Validation
        {
            get
            {
                Debug.Assert(_validation is not null);
                return _validation;
            }
        }

        /// <summary>
        ///     Gets or sets the dirty tracker for this form.
        /// </summary>
        [Browsable(false)]
        public DirtyStateTracker? DirtyTracker
        {
            get => _dirtyTracker;
            set => _dirtyTracker = value;
        }

        /// <summary>
        ///     Used for designer component management
        /// </summary>
        [Browsable(true)]
        public ToolTipController ToolTips
        {
            get { return toolTipController; }
        }

        /// <summary>
        ///     Used for designer component management.
        /// </summary>
        [Browsable(true)]
        public PersistentRepository PersistentRepositories
        {
            get { return persistentRepository; }
        }

        /// <summary>
        ///     Gets or sets a value indicating whether the form should perform and display any validation if the user attempts to close
        ///     the form, if there are any validation errors the form won't be closed. So uncheck this when you need to close the form
        ///     for the logic to work.
        /// </summary>
        public bool AutoValidateOnFormClose
        {
            get => _autoValidateOnFormClose;
            set => _autoValidateOnFormClose = value;
        }

        /// <summary>
        ///     Gets or sets a JSON serialized string which will match the value of the forms ConfigurationData property, but which represents
        ///     the settings for the form as currently saved. This value will be used to determine if the user made any changes after the user
        ///     make changes in the UI but then cancels rather than saves. The setting on the UI might differ from what is actually currently in
        ///     Revit, so we need to track both.
        ///     This should always be set after the user is given the form for editing (in order to set it).
        /// </summary>
        public string SerializedConfigurationDataCurrentlySavedInRevit
        {
            get => _serializedConfigurationDataCurrentlySavedInRevit;
            set => _serializedConfigurationDataCurrentlySavedInRevit = value;
        }

        /// <summary>
        ///     Gets a value indicating whether changes were made during this dialog. Dialogs must track if a change might
        ///     be made in order for the runner to know if it needs to save data after a cancel of the dialog (power shell scripts can make changes
        ///     even when a dialog is cancelled).
        /// </summary>
        public bool ChangesWereMade
        {
            get => _changesWereMade;
            internal set => _changesWereMade = value;
        }

        public static bool ChangesWereMade_LastDialog { get; private set; }
        /// <summary>
        ///     Returns the validation errors of the data entry. The default returns none; derived classes override this.
        /// </summary>
        public virtual IEnumerable<string> ReadLines()
        {
            // An empty sequence means no errors, so a form that does not override this never
            // blocks on validation.
            yield break;
        }

        /// <summary>
        ///     An external actor might trigger the loading of the revit configuration data, call this method to load the data.
        /// </summary>
        public void OnFormClosed(object? sender, EventArgs? args)
        {
            // The wait scope stays open for the whole population and is disposed even if
            // population throws.
            using (Wait.ForAll())
            {
                // Controls are refilled from the current command context, so edits shown in the UI
                // are replaced by the stored configuration.
                PopulateControlsWithConfigurationData(SharedData.Services.CommandContext);
            }
        }

        /// <summary>
        ///     Override this method if this form can be closed by the application.
        /// </summary>
        public virtual bool ShouldValidate => false;

        /// <summary>
        ///     Returns null unless overridden.
        /// </summary>
        /// <returns></returns>
        public virtual string? GetValidationMessage()
        {
            return null;
        }
        
        /// <summary>
        ///     This will be called when an end-action (ok or attempt to close) occurs. The default behavior is to return
        ///     DialogResult.OK. Override this method for additional behavior.
        /// </summary>
        public virtual DialogResult GetDialogResult()
        {
            return DialogResult.OK;
        }
        
        /// <summary>
        ///     Can be overriden in child forms.
        /// </summary>
        public virtual void OnValidationComplete()
        {
        }

        /// <summary>
        /// Both the tooltip controller and the repository are created in the shared container, so
        /// disposing that container releases them together.
        /// </summary>
        private void InitializeComponent()
        {
            _components = new Container();

            toolTipController = new(_components);
            persistentRepository = new(_components);

            Icon = General.AlleBexIcon;

            toolTipController.ToolTipAnchor = ToolTipAnchor.Cursor;

            FormClosing += OnFormClosing;

            InitFormBasedOnAppMode();
        }
    }
}
