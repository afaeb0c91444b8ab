/*
 * Wires a configuration dialog's action buttons to handlers that validate the form and then save,
 * export, import or restore its configuration. Each handler first runs the form's child validation
 * and returns early if it fails. The file operations go through CheckRunMethod, which shows a
 * success or failure message. Handlers that change the configuration also pass the clicked
 * button's text to TransactionWrapper.Track. The constructor taking a ConfigurationFormModel
 * attaches these handlers; the one taking two buttons only sets up accept, cancel and modeless
 * closing.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal partial class ConfigurationFormHandler<TConfiguration>
        where TConfiguration : ConfigurationDataBase, new()
    {
        #region Construction
        private readonly ConfigurationFormModel<TConfiguration> m_configurationForm;

        private readonly ValidatedForm m_ownerForm;

        private readonly ConfigurationFormAction m_configurationFormActionControl;

        /// <summary>
        /// Both public constructors chain here. m_ownerForm must be assigned first because
        /// ConfigurationFormAction.FromForm reads it through the OwnerForm property.
        /// </summary>
        private ConfigurationFormHandler( ValidatedForm ownerForm )
        {
            m_ownerForm = ownerForm;
            m_configurationFormActionControl = ConfigurationFormAction.FromForm( OwnerForm );
        }

        /// <summary>
        /// Makes the two buttons the form's accept and cancel buttons, so Enter and Escape reach
        /// them. Their DialogResult closes a modal form; a modeless form is closed by their click.
        /// </summary>
        public ConfigurationFormHandler( ValidatedForm ownerForm, SimpleButton okButton, SimpleButton cancelButton )
            : this( ownerForm )
        {
            OwnerForm.AcceptButton = okButton;
            OwnerForm.CancelButton = cancelButton;
            EventHandler closeModeless = ( sender, e ) => { if( !OwnerForm.Modal ) OwnerForm.Close(); };
            okButton.Click += closeModeless;
            cancelButton.Click += closeModeless;
        }

        /// <summary>
        /// The model is cast through object to ValidatedForm, so a model that is not a
        /// ValidatedForm throws InvalidCastException at run time. Only this constructor sets
        /// m_configurationForm; with the other public constructor, ConfigurationForm stays null.
        /// </summary>
        public ConfigurationFormHandler( ConfigurationFormModel<TConfiguration> configurationForm )
            : this( (ValidatedForm)(object)configurationForm )
        {
            m_configurationForm = configurationForm;

            (Control, EventHandler)[] buttonControlMap = new(Control, EventHandler)[]
            {
                ( ConfigurationFormActionControl.OKButton, OnApplyClicked ),
                ( ConfigurationFormActionControl.ApplyButton, OnApplyClicked ),
                ( ConfigurationFormActionControl.Cancel_Button, Cancel_Button_Click ),
                ( ConfigurationFormActionControl.SaveAsDefaultButton, SaveAsDefaultButton_Click ),
                ( ConfigurationFormActionControl.ExportToFileButton, ExportToFileButton_Click ),
                ( ConfigurationFormActionControl.RestoreDefaultButton, RestoreDefaultButton_Click ),
                ( ConfigurationFormActionControl.ImportFromFileButton, RestoreDefaultButton_Click )
            };

            // Buttons the form lacks come back null and are skipped, so a form may offer any
            // subset of these actions.
            buttonControlMap
                .Where( t => t.Item1 != null )
                .ForEach( t => t.Item1.Click += t.Item2 );
        }
        #endregion

        #region Properties
        private ConfigurationFormModel<TConfiguration> ConfigurationForm => m_configurationForm;

        private ValidatedForm OwnerForm => m_ownerForm;

        private ConfigurationFormAction ConfigurationFormActionControl => m_configurationFormActionControl;
        #endregion

        #region Event Handlers
        private void Cancel_Button_Click( object sender, EventArgs e )
        {
            OwnerForm.DialogResult = DialogResult.Cancel;
            OwnerForm.Close();
        }

        /// <summary>
        /// OK and Apply save the configuration through the form's save action once the form
        /// validates; OK then closes the form.
        /// </summary>
        private void OnApplyClicked( object sender, EventArgs e )
        {
            // If any child control fails validation, nothing is saved and the form stays open.
            if( !OwnerForm.ValidateChildren() )
                return;

            // If SaveToRevit is null, nothing is saved, but OK still closes the form with
            // DialogResult.OK.
            ConfigurationForm.SaveToRevit?.Invoke();

            if( sender == ConfigurationFormActionControl.OKButton )
            {
                OwnerForm.DialogResult = DialogResult.OK;
                OwnerForm.Close();
            }
        }

        /// <summary>
        /// Static and rebuilt on each read. Used by both the export dialog and the import dialog.
        /// </summary>
        private static string DefaultFilter => XtraFileDialogHelper.MakeFileDailogFilter( ApplicationStrings.SerializeFileDilogFilterByFormat( 0 ),
            ApplicationStrings.FileExtension );

        private void SaveAsDefaultButton_Click( object sender, EventArgs e )
        {
            if( !OwnerForm.ValidateChildren() )
                return;

            // Only configurations that are not user-specific are checked against the project
            // settings restriction. A non-empty restriction shows a rights message and stops
            // before confirmation.
            if( !new TConfiguration().IsUserSpecific )
            {
                if( !string.IsNullOrEmpty( ApplicationBase.ProjectSettingsRestriction ) )
                {
                    Logger.ShowMessage( string.Format( StringManagerCommon.GetString( "insufficient_rights_message" ),
                        OwnerForm.Text, ConfigurationFormActionControl.ExportToFileButton.Text, new TConfiguration(), ApplicationBase.ProjectSettingsRestriction ),
                        StringManagerCommon.GetString( "insufficient_rights" ) );
                    return;
                }
            }

            // The user must confirm before the default file is written. Declining leaves
            // everything unchanged.
            if( !Logger.Confirm( string.Concat( StringManagerCommon.GetString( "save_as_default_confirmation_message" ), ConfigurationForm.Title ),
                StringHolder.Text ) )
            {
                return;
            }

            bool result = CheckRunMethod( () =>
            {
                DocumentStorageExtensions.WriteConfigurationFile( ConfigurationForm.Configuration );
                BaseControl control = sender as BaseControl;
                TransactionWrapper.Track( string.Concat( control?.Text, StringManagerCommon.GetString( "message_portion" ), ConfigurationForm.Title ), true );
            }, StringManagerCommon.GetString( "configuration_save_success" ), StringManagerCommon.GetString( "configuration_save_failure" ) );
        }

        private void ExportToFileButton_Click( object sender, EventArgs e )
        {
            if( !OwnerForm.ValidateChildren() )
                return;

            // The dialog is disposed in the finally block, so it is released on cancel and on
            // failure alike.
            XtraSaveFileDialog defSaveDialog = ColumnEditorBinder.ConfigureDialog( new XtraSaveFileDialog(), null, DefaultFilter );
            try
            {
                if( defSaveDialog.ShowDialog( OwnerForm ) != DialogResult.OK )
                    return;
                CheckRunMethod( () =>
                {
                    // Writes the configuration's Instance to the chosen file, not the
                    // configuration object itself.
                    JsonHelper.WriteToFile( defSaveDialog.FileName, ConfigurationForm.Configuration.Instance );
                    BaseControl control = sender as BaseControl;
                    TransactionWrapper.Track( string.Concat( control?.Text, StringManagerCommon.GetString( "message_portion" ), ConfigurationForm.Title ), true );
                },
                    StringManagerCommon.GetString( "configuration_saveas_success" ),
                    StringManagerCommon.GetString( "configuration_saveas_failure" ) );
            }
            finally
            {
                defSaveDialog?.Dispose();
            }
        }

        /// <summary>
        /// Appended to the import success message, so that message ends with the form's text.
        /// </summary>
        private string WarningMessageTemplate => string.Concat( StringManagerCommon.GetString( "create_task" ), OwnerForm.Text );

        /// <summary>
        /// Catches every exception from runMethod. On success it shows successMessage and returns
        /// true. On failure it shows failureMessage followed by the exception text and returns
        /// false; the success message is then never shown.
        /// </summary>
        private static bool CheckRunMethod( Action runMethod, string successMessage, string failureMessage )
        {
            try
            {
                runMethod.Invoke();
                Logger.ShowMessage( successMessage, StringHolder.Text );
                return true;
            }
            catch( Exception ex )
            {
                Logger.ShowError( string.Concat( failureMessage, StringManagerCommon.GetString( "exception_portion" ), ex.ToString() ), StringHolder.Text );
                return false;
            }
        }

        private void RestoreDefaultButton_Click( object sender, EventArgs e )
        {
            // Starts the confirmation text from a text resource. The Restore branch adds the
            // resolved default configuration path, while Import adds only the import prompt.
            string defaultConfigContents = AssemblyResourceReader.ReadTextResource();

            if( sender == ConfigurationFormActionControl.RestoreDefaultButton )
            {
                defaultConfigContents = string.Concat( string.Concat( defaultConfigContents, StringManagerCommon.GetString( "restore_def" ) ),
                    StringManagerCommon.GetString( "exception_portion" ),
                    DocumentStorageExtensions.ResolveConfigurationPath( new TConfiguration(), true ) );
            }
            else
            {
                defaultConfigContents = string.Concat( defaultConfigContents, StringManagerCommon.GetString( "import_config" ) );
            }
            if( !Logger.Confirm( defaultConfigContents, StringHolder.Text ) )
                return;
            // For Import, this holds the chosen file name rather than file contents. For Restore
            // it stays empty and is not read.
            string serializedConfiguration = string.Empty;
            if( sender == ConfigurationFormActionControl.ImportFromFileButton )
            {
                XtraOpenFileDialog openDialog = new XtraOpenFileDialog();
                openDialog.Multiselect = false;
                using( XtraOpenFileDialog defOpenDialog = ColumnEditorBinder.ConfigureDialog( openDialog, null, DefaultFilter ) )
                {
                    // Cancelling the open dialog ends the import after the user has already
                    // confirmed.
                    if( defOpenDialog.ShowDialog( OwnerForm ) != DialogResult.OK )
                        return;
                    serializedConfiguration = defOpenDialog.FileName;
                }
            }
            if( CheckRunMethod( () =>
            {
                TConfiguration configuration;
                // Import reads the chosen file, and Restore clones a fresh default instance. Any
                // other sender throws, which CheckRunMethod reports as a failure.
                if( sender == ConfigurationFormActionControl.ImportFromFileButton )
                    configuration = JsonHelper.ReadFromFile<TConfiguration>( serializedConfiguration, true, false );
                else if( sender == ConfigurationFormActionControl.RestoreDefaultButton )
                    configuration = DocumentStorageExtensions.CloneConfiguration( new TConfiguration() );
                else
                    throw new InvalidOperationException( "Unsupported configuration action." );
                // The new configuration is assigned before validation. If validation then throws,
                // the form keeps the loaded values and stays open.
                ConfigurationForm.Configuration = configuration;
                if( !OwnerForm.ValidateChildren() )
                    throw new InvalidOperationException( StringManagerCommon.GetString( "invalid_configuration" ) );
                // Saves through the same path as Apply; because sender is not the OK button, this
                // call does not close the form.
                OnApplyClicked( sender, e );
                BaseControl control = sender as BaseControl;
                TransactionWrapper.Track( string.Concat( control?.Text, StringManagerCommon.GetString( "message_portion" ), ConfigurationForm.Title ), true );
            }
            , string.Concat( StringManagerCommon.GetString( "configuration_import_success" ), StringManagerCommon.GetString( "exception_portion" ), WarningMessageTemplate ),
                StringManagerCommon.GetString( "configuration_import_failure" ) ) )
            {
                // The form closes only after a successful import or restore. It closes with
                // DialogResult.Cancel even though the new configuration has already been saved.
                OwnerForm.DialogResult = DialogResult.Cancel;
                OwnerForm.Close();
            }
        }
        #endregion
    }
}
