/*
 * Edits the family browser's custom library settings in a modal dialog: a library folder, a switch
 * that turns off the default library, and display names for five custom columns. EditConfiguration
 * is the only entry point. It copies FamilyBrowserSettings.Current into the controls, shows the
 * dialog, and writes the values back only when the dialog closes with OK. Two buttons work with
 * spreadsheet definition files in the chosen folder. One fills a new workbook from a generator
 * created for that folder; the other reads a workbook back into ContentItemData records and writes
 * them to a file beside it. Both long steps run inside a ProgressTrackerDialog, and its final
 * state decides the messages, logging and cleanup.
 */
namespace alleBex.Core.Revit.FamilyBrowser.Forms
{
    #region Using Directives
    using DevExpress.Utils;
    using DevExpress.XtraEditors;

    using alleBex.Core.Revit;
    using alleBex.Core.Revit.Framework;
    using alleBex.Core.Revit.UI;
    using alleBex.Core.Revit.UI.Forms;
    using alleBex.Data;

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    using AppResources = Core.Revit.Resources;
    #endregion

    internal sealed class CustomLibraryConfiguration : ValidatedForm
    {
        #region Designer Fields
        /// <summary>
        /// Container for designer components; Dispose releases it when the form is disposed.
        /// </summary>
        private IContainer? components;
        private SimpleButton CustomLibraryLocationBrowseButton;
        /// <summary>
        /// Holds the library folder path. EditConfiguration seeds it, and every handler reads its
        /// current text as the folder to work in.
        /// </summary>
        private TextEdit CustomLibraryLocationTextEdit;
        private LabelControl InfoLabelControl;
        private SimpleButton CreateLibraryButton;
        private GroupControl LocationGroupControl;
        /// <summary>
        /// The bottom button bar. InitializeComponent sets it to show OK, Cancel and Help, hides
        /// Apply, and adds a separator.
        /// </summary>
        private alleBex.Core.Revit.UI.ConfigurationFormAction ConfigurationFormAction;
        private SimpleButton CreateDefinitionFileButton;
        private CheckEdit DisableDefaultLibraryCheckEdit;
        private GroupControl CustomColumnGroupControl;
        /// <summary>
        /// Custom1TextEdit through Custom5TextEdit map one to one onto CustomColumns.Custom1Name
        /// through Custom5Name, both when loading and when saving.
        /// </summary>
        private TextEdit Custom5TextEdit;
        private TextEdit Custom4TextEdit;
        private TextEdit Custom3TextEdit;
        private TextEdit Custom2TextEdit;
        private TextEdit Custom1TextEdit;
        private LabelControl Custom5LabelControl;
        private LabelControl Custom4LabelControl;
        private LabelControl Custom3LabelControl;
        private LabelControl Custom2LabelControl;
        private LabelControl Custom1LabelControl;
        private LabelControl CustomColumnNamingInfoLabel;
        #endregion

        #region Static Fields

        /// <summary>
        /// Help address passed to ColumnEditorBinder.ApplyFormLayout when the dialog is shown. It
        /// is read once from TransactionLabels at type initialization and can be replaced before
        /// EditConfiguration runs.
        /// </summary>
        internal static string? HelpLinkUrl { get; set; } = new TransactionLabels().OnlineHelp;
        #endregion

        #region Constructor
        /// <summary>
        /// Private, so instances come only from EditConfiguration, which owns and disposes them.
        /// </summary>
        private CustomLibraryConfiguration()
        {
            InitializeComponent();

            // The designer text is used as a format string, so its placeholder receives the
            // product name.
            DisableDefaultLibraryCheckEdit.Text = String.Format(DisableDefaultLibraryCheckEdit.Text, ResourceSource.ProductName);

            // Shared by the two lambdas below through closure capture.
            DirtyStateTracker? dirtyTracker = null;

            // Created on Load rather than here, so it is built only after EditConfiguration has
            // copied the settings into the controls, which happens before ShowDialog raises Load.
            Load += (sender, e) => dirtyTracker = new DirtyStateTracker(this);
            // Closing is cancelled whenever the tracker's ConfirmDiscardChanges returns false.
            FormClosing += (sender, e) => e.Cancel = !dirtyTracker!.ConfirmDiscardChanges();
            // Only this handler is wired here; the two create buttons are wired in
            // InitializeComponent.
            CustomLibraryLocationBrowseButton.Click += CustomLibraryLocationBrowseButton_OnClick;
        }
        #endregion

        #region Static Methods

        #region Specialized Methods
        /// <summary>
        /// Runs the whole edit cycle. It loads the current settings into a new form, applies the
        /// shared layout, shows the form modally over ResourceSource.MainWindow and copies the
        /// values back. The using block disposes the form on every path, including the early
        /// return.
        /// </summary>
        public static void EditConfiguration()
        {
            using (CustomLibraryConfiguration form = new CustomLibraryConfiguration())
            {
                // All seven controls are filled before ShowDialog, so the dirty tracker created on
                // Load starts from these values.
                form.CustomLibraryLocationTextEdit.Text = FamilyBrowserSettings.Current.CustomLibraryPath;
                form.DisableDefaultLibraryCheckEdit.Checked = FamilyBrowserSettings.Current.DisableDefaultLibrary;
                form.Custom1TextEdit.Text = FamilyBrowserSettings.Current.CustomColumns.Custom1Name;
                form.Custom2TextEdit.Text = FamilyBrowserSettings.Current.CustomColumns.Custom2Name;
                form.Custom3TextEdit.Text = FamilyBrowserSettings.Current.CustomColumns.Custom3Name;
                form.Custom4TextEdit.Text = FamilyBrowserSettings.Current.CustomColumns.Custom4Name;
                form.Custom5TextEdit.Text = FamilyBrowserSettings.Current.CustomColumns.Custom5Name;

                // Applies the icon, help address and common layout before the form is shown.
                ColumnEditorBinder.ApplyFormLayout(form, new TransactionLabels().IconStream, HelpLinkUrl, true);

                // Any result other than OK leaves FamilyBrowserSettings.Current untouched.
                if (form.ShowDialog(ResourceSource.MainWindow) != DialogResult.OK)
                    return;

                // Values are written back exactly as typed; no trimming or validation is done
                // here.
                FamilyBrowserSettings.Current.CustomLibraryPath = form.CustomLibraryLocationTextEdit.Text;
                FamilyBrowserSettings.Current.DisableDefaultLibrary = form.DisableDefaultLibraryCheckEdit.Checked;
                FamilyBrowserSettings.Current.CustomColumns.Custom1Name = form.Custom1TextEdit.Text;
                FamilyBrowserSettings.Current.CustomColumns.Custom2Name = form.Custom2TextEdit.Text;
                FamilyBrowserSettings.Current.CustomColumns.Custom3Name = form.Custom3TextEdit.Text;
                FamilyBrowserSettings.Current.CustomColumns.Custom4Name = form.Custom4TextEdit.Text;
                FamilyBrowserSettings.Current.CustomColumns.Custom5Name = form.Custom5TextEdit.Text;

                // The confirmation appears only after all seven values have been assigned.
                Logger.ShowNotice(AppResources.CustomLibrarySettingsSaved, AppResources.FamilyBrowserCaption);
            }
        }

        /// <summary>
        /// Rewrites each numeric run in value by reformatting the length it parses to. For every
        /// digit the scanner tries each substring starting there and keeps the longest one that
        /// parses. The hits are then spliced back into the text from right to left. Example "A12B"
        /// with one hit (index 1, "12", 12): newIndex is 3, the text becomes the formatted 12 plus
        /// "B", endIndex drops to 1, and the prefix "A" is added in front. Text with no digit is
        /// returned unchanged.
        /// </summary>
        private static string NormalizeDisplayValues(string value)
        {
            // Each hit records where the parsed text starts, the exact text consumed and the
            // parsed value.
            List<(int Index, string Name, double Value)> foundHits = new List<(int Index, string Name, double Value)>();

            // A span always begins on a digit, so a sign or other character before the first digit
            // is never part of the parsed text.
            int startIndex = FindNextDigit(0);

            while (startIndex != -1)
            {
                double bestMatch = short.MinValue;
                string bestPropertyName = "";
                // Starts equal to startIndex so the resume step can tell whether any span parsed.
                int lastBestMatch = startIndex;

                // Every end position up to the end of the string is tried, not just until the
                // first failure, so a later, longer parse wins over a shorter one.
                for (int checkIndex = startIndex; checkIndex < value.Length; checkIndex++)
                {
                    // Spans that end on a period are not tried, so "1." is skipped while "1.5" is
                    // attempted.
                    if (value[checkIndex] != @"."[0])
                    {
                        string checkText = value.Substring(startIndex, (checkIndex + 1) - startIndex);
                        // Parses the span as a length display value in the context of
                        // ResourceSource.Document. On success the span becomes the current longest
                        // match.
                        if (RevitExtensions.TryParseDisplayValue(checkText, ResourceSource.Document, UnitSettings.UT_Length, out double result))
                        {
                            bestPropertyName = checkText;
                            bestMatch = result;
                            lastBestMatch = checkIndex + 1;
                        }
                    }
                }

                foundHits.Add((startIndex, bestPropertyName, bestMatch));

                // Scanning resumes after the longest parsed span, or just past the digit when
                // nothing parsed, so an unparseable digit is stepped over.
                startIndex = FindNextDigit(lastBestMatch == startIndex ? startIndex + 1 : lastBestMatch);
            }

            // With no digit anywhere, the original string is returned as is.
            if (!foundHits.Any())
                return value;

            string descriptionPart = "";
            int endIndex = value.Length;

            // Working from the highest index down lets endIndex mark where the text already
            // consumed begins, so each hit takes only the literal text between its own end and the
            // next hit.
            foreach (var (Index, Name, Value) in foundHits.OrderByDescending(hit => hit.Index))
            {
                // The parsed text is replaced; the literal text after it, up to endIndex, is kept.
                int newIndex = Index + Name.Length;
                descriptionPart = String.Concat(Value.ToString(ParameterIds.GetString(87838)), value.Substring(newIndex, endIndex - newIndex), descriptionPart);
                endIndex = Index;
            }

            // Restores any text before the first hit; when the first digit is at index 0, nothing
            // is prepended.
            if (endIndex > 0)
                descriptionPart = String.Concat(value.Substring(0, endIndex), descriptionPart);

            return descriptionPart;

            // Returns the index of the first digit at or after fromIndex, or -1 when none remains,
            // which ends the scan loop.
            int FindNextDigit(int fromIndex)
            {
                for (int index = fromIndex; index < value.Length; index += 1)
                {
                    if (Char.IsDigit(value[index]))
                        return index;
                }

                return -1;
            }
        }
        #endregion

        #endregion

        #region Private Methods
        /// <summary>
        /// Offers to switch the library location to libraryDirectory. No prompt appears if the
        /// current text already contains that directory by invariant comparison. Example: text
        /// "C:\Lib\Sub" contains "C:\Lib", so nothing is asked.
        /// </summary>
        private void PromptUpdateLibraryLocation(string libraryDirectory)
        {
            if (StringExtensions.ContainsInvariant(CustomLibraryLocationTextEdit.Text, libraryDirectory))
                return;

            // The text is changed only on a Yes answer; No leaves the location as it was.
            if (Logger.AskYesNo(String.Concat(AppResources.UseNewLibraryLocationPrompt, ParameterIds.GetString(4084), libraryDirectory), String.Empty))
                CustomLibraryLocationTextEdit.Text = libraryDirectory;
        }

        /// <summary>
        /// Reads a user-chosen workbook from the library folder into a ContentLibraryData. It
        /// returns true only when the progress run ends with no error message. excelFilePath holds
        /// the selected path even when a later step fails. When the function has already shown an
        /// error, or the user backed out, errorMessage stays null so the caller shows nothing more.
        /// </summary>
        private bool TryCreateContentLibrary(Control owner, out string? excelFilePath, out ContentLibraryData? contentLibrary, out string? errorMessage)
        {
            // Both outputs are cleared first so every early return leaves them null.
            contentLibrary = null;
            errorMessage = null;

            string customLibraryPath = CustomLibraryLocationTextEdit.Text;

            // When the folder has no spreadsheet files, the error is shown here and errorMessage
            // stays null, so CreateLibraryButton_OnClick shows no second message.
            if (SpreadsheetDialogs.GetFileNames(customLibraryPath).Length == 0)
            {
                Logger.ShowError(AppResources.NoExcelFilesFound, String.Empty);
                excelFilePath = null;
                return false;
            }

            string? selectedFilePath = SpreadsheetDialogs.PromptFileSelection(this, customLibraryPath, String.Format(AppResources.FileTypeFormat, AppResources.DefinitionFile), String.Format(AppResources.OpenFileFormat, AppResources.ExcelWorkbook), false);
            // Assigned before the null check so the out parameter is set on every later path.
            excelFilePath = selectedFilePath;

            if (selectedFilePath == null)
                return false;

            // On failure nothing has been opened, so there is nothing to close.
            if (!SpreadsheetDialogs.OpenSpreadsheet(selectedFilePath, out ObjectSession session, out ChildEntry workbook, out LateBoundObject worksheet))
                return false;

            // Captured by the progress callback and set only if that callback reaches its end.
            ContentLibraryData? contentResult = null;

            ProgressTrackerDialog progressDialog = new ProgressTrackerDialog();

            ProgressDialogState state = progressDialog.WithTitle(String.Format(AppResources.ReadingFileFormat, Path.GetFileNameWithoutExtension(selectedFilePath)))
                                                      .WithOwner(owner)
                                                      .Run((tracker) =>
                                                      {
                                                          tracker.Advance(0, AppResources.ReadingColumnHeaders);

                                                          // Both maps come from the sheet's header row and
                                                          // give each header's column. Required headers are
                                                          // looked up with the indexer, which throws
                                                          // KeyNotFoundException inside the callback when one
                                                          // is missing. Optional headers are checked first in
                                                          // GetOptionalValue.
                                                          Dictionary<string, int> requiredheaders = SpreadsheetDialogs.GetFieldCounts(worksheet, typeof(RequiredColumnNames), true);
                                                          Dictionary<string, int> optionalHeaders = SpreadsheetDialogs.GetFieldCounts(worksheet, typeof(OptionalColumnNames), true);
                                                          // The result is used as the last row to read,
                                                          // inclusive, and as the progress total.
                                                          int count = worksheet.IndexOf(requiredheaders[RequiredColumnNames.Family]);

                                                          tracker.WithProgress(count);
                                                          tracker.Advance(0, AppResources.ConvertingRecords);

                                                          List<ContentItemData> items = new List<ContentItemData>();

                                                          // Row 1 holds the headers, so data starts at row 2.
                                                          for (int row = 2; row <= count; row += 1)
                                                          {
                                                              ContentItemData currentRecord = new ContentItemData();
                                                              currentRecord.Name = worksheet.GetItem<string>(row, requiredheaders[RequiredColumnNames.Family]);
                                                              currentRecord.Type = worksheet.GetItem<string>(row, requiredheaders[RequiredColumnNames.Type]);
                                                              currentRecord.TypeDisplay = worksheet.GetItem<string>(row, requiredheaders[RequiredColumnNames.TypeDisplay]);
                                                              currentRecord.FilePath = worksheet.GetItem<string>(row, requiredheaders[RequiredColumnNames.FilePath]);
                                                              currentRecord.CategoryId = worksheet.GetItem<string>(row, requiredheaders[RequiredColumnNames.CategoryId]);
                                                              currentRecord.SubCategoryId = worksheet.GetItem<string>(row, requiredheaders[RequiredColumnNames.SubCategoryId]);
                                                              currentRecord.ManufacturerName = worksheet.GetItem<string>(row, requiredheaders[RequiredColumnNames.Manufacturer]);

                                                              currentRecord.Model = GetOptionalValue(row, OptionalColumnNames.Model);
                                                              currentRecord.HardwareFinish = GetOptionalValue(row, OptionalColumnNames.HardwareFinish);
                                                              currentRecord.HardwareSize = GetOptionalValue(row, OptionalColumnNames.HardwareSize);
                                                              currentRecord.HardwareType = GetOptionalValue(row, OptionalColumnNames.HardwareType);
                                                              currentRecord.Custom1 = GetOptionalValue(row, OptionalColumnNames.Custom1);
                                                              currentRecord.Custom2 = GetOptionalValue(row, OptionalColumnNames.Custom2);
                                                              currentRecord.Custom3 = GetOptionalValue(row, OptionalColumnNames.Custom3);
                                                              currentRecord.Custom4 = GetOptionalValue(row, OptionalColumnNames.Custom4);
                                                              currentRecord.Custom5 = GetOptionalValue(row, OptionalColumnNames.Custom5);
                                                              currentRecord.CustomImage = GetOptionalValue(row, OptionalColumnNames.CustomImage);

                                                              // Type and SubCategoryId also get their
                                                              // length-normalized forms for later comparison.
                                                              currentRecord.NormalizedType = NormalizeDisplayValues(currentRecord.Type);
                                                              currentRecord.NormalizedSubCategoryId = NormalizeDisplayValues(currentRecord.SubCategoryId);

                                                              items.Add(currentRecord);
                                                              tracker.Advance(row);
                                                          }

                                                          ContentLibraryData app = new ContentLibraryData();
                                                          // Rows with an empty family name are dropped, so
                                                          // blank rows in the sheet do not become items.
                                                          app.Items = items.Where(item => !StringExtensions.IsNullOrEmpty(item.Name)).ToArray();
                                                          contentResult = app;

                                                          // Optional columns missing from the sheet give null
                                                          // for every row instead of throwing.
                                                          string? GetOptionalValue(int row, string columnName) => optionalHeaders.ContainsKey(columnName) ? worksheet.GetItem<string>(row, optionalHeaders[columnName]) : null;
                                                      });

            // Copied out whatever the state, so on a cancelled or failed run contentLibrary may
            // still be null.
            contentLibrary = contentResult;

            // The workbook is closed before the state is examined, whatever the outcome.
            SpreadsheetDialogs.CloseSpreadsheet(session, workbook, false);

            // An error joins the dialog's info text and the fault's message with a separator
            // string. A cancel uses the fixed cancelled text. Any other state keeps the null set
            // at the start.
            errorMessage = state switch
            {
                ProgressDialogState.Error => String.Concat(progressDialog.InfoMessage, ParameterIds.GetString(4664), progressDialog.Fault.Message)
                                  ,ProgressDialogState.Canceled => AppResources.OperationCancelled
                                  ,_ => errorMessage
            };

            // Success means no message was produced.
            return StringExtensions.IsNullOrEmpty(errorMessage);
        }
        #endregion

        #region Event/Command Handlers
        /// <summary>
        /// Opens at the current location only when that folder exists; otherwise the dialog starts
        /// with an empty selection. The text changes only on OK.
        /// </summary>
        private void CustomLibraryLocationBrowseButton_OnClick(object? sender, EventArgs e)
        {
            using (FolderBrowserDialog folderDialog = new FolderBrowserDialog())
            {
                folderDialog.Description = LocationGroupControl.Text;
                folderDialog.SelectedPath = Directory.Exists(CustomLibraryLocationTextEdit.Text) ? CustomLibraryLocationTextEdit.Text : "";
                folderDialog.ShowNewFolderButton = true;

                if (folderDialog.ShowDialog(this) == DialogResult.OK)
                    CustomLibraryLocationTextEdit.Text = folderDialog.SelectedPath;
            }
        }

        /// <summary>
        /// Reads a workbook into a library, writes it as a file next to the workbook, then offers
        /// to make that folder the library location.
        /// </summary>
        private void CreateLibraryButton_OnClick(object? sender, EventArgs e)
        {
            // Errors already shown inside TryCreateContentLibrary come back with an empty message,
            // so only errors from the progress run are shown here.
            if (!TryCreateContentLibrary(this, out string? excelFilePath, out ContentLibraryData? contentLibrary, out string? errorMessage))
            {
                if (!StringExtensions.IsNullOrEmpty(errorMessage))
                    Logger.ShowError(errorMessage, AppResources.CreateLibraryCaption);

                return;
            }

            // The output name is the workbook's base name joined with a suffix string, placed in
            // the workbook's own folder. Any existing file of that name is passed to
            // JsonHelper.WriteToFile.
            string jsonFilePath = Path.Combine(Path.GetDirectoryName(excelFilePath!), String.Concat(Path.GetFileNameWithoutExtension(excelFilePath), ParameterIds.GetString(87829)));

            JsonHelper.WriteToFile(contentLibrary, jsonFilePath);
            Logger.ShowInformation(String.Format(AppResources.LibraryCreatedFormat, AppResources.DefinitionFile), String.Empty);

            // Passes the folder of the written file, which can differ from the current location
            // text when the workbook was picked elsewhere.
            PromptUpdateLibraryLocation(Path.GetDirectoryName(jsonFilePath));
        }

        /// <summary>
        /// Builds a starter definition workbook for the library folder. The order is: check the
        /// folder text, create the generator, pick a save path, check the file can be written, open
        /// a new sheet, then fill it inside a progress run. Each early return happens before any
        /// command logging starts.
        /// </summary>
        private void CreateDefinitionFileButton_OnClick(object? sender, EventArgs e)
        {
            string customLibraryPath = CustomLibraryLocationTextEdit.Text;

            // Trimming first means a location made only of spaces counts as missing.
            if (StringExtensions.IsNullOrEmpty(customLibraryPath.Trim()))
            {
                Logger.ShowError(String.Format(AppResources.LocationRequiredFormat, LocationGroupControl.Text), String.Empty);
                return;
            }

            // The generator is created before the save dialog, so a failure here means the user is
            // never asked for a path.
            if (!GenerateExcelFileDialog.TryCreateGenerator(CreateDefinitionFileButton.Text, customLibraryPath, out FamilyBrowserExcelFileGenerator generator))
                return;

            string? excelFilePath = SpreadsheetDialogs.PromptFileSelection(this, customLibraryPath, AppResources.SaveDefinitionFile, String.Format(AppResources.FileTypeFormat, AppResources.ExcelWorkbook), true);

            if (excelFilePath == null)
                return;

            // Short-circuit order: SaveSpreadsheet is attempted only when the target file can be
            // written.
            if (!FamilyLoadGuard.CanWriteFile(excelFilePath, true, true) || !SpreadsheetDialogs.SaveSpreadsheet(excelFilePath, out ObjectSession session, out ChildEntry workbook, out LateBoundObject worksheet))
                return;

            // The same name is used for start, exception and end logging so the entries match.
            string commandName = ApplicationBase.GetCommandName(this);

            ApplicationBase.LogCommandStart(commandName, ParameterIds.GetString(87871), false, String.Empty);
            Logger.Instance.LogDebug(String.Concat(ParameterIds.GetString(87884), excelFilePath));

            // Set to false for cancel and error. It selects the end-log text and is passed to
            // CloseSpreadsheet.
            bool success = true;

            ProgressTrackerDialog progressDialog = new ProgressTrackerDialog();

            ProgressDialogState state = progressDialog.WithOwner(this)
                                                      .WithTitle(String.Format(AppResources.CreatingFileFormat, AppResources.ExcelWorkbook))
                                                      .WithInfo(AppResources.ScanningLibrary)
                                                      .Run((tracker) =>
                                                      {
                                                          // Generation runs inside the progress dialog because
                                                          // it walks the library and can take a while.
                                                          generator.Generate();

                                                          if (!StringExtensions.IsNullOrEmpty(generator.ErrorMessage))
                                                          {
                                                              Logger.ShowError(generator.ErrorMessage, String.Empty);
                                                              // Throwing stops the callback before any headers are
                                                              // written. The specific error was already shown on
                                                              // the line above.
                                                              throw new Exception();
                                                          }

                                                          tracker.WithInfo(AppResources.WritingColumnHeaders);
                                                          // Row 1 headers use the same names
                                                          // TryCreateContentLibrary looks up later. Because
                                                          // that reader finds columns by header text through
                                                          // GetFieldCounts, the letters here fix only this
                                                          // file's layout.
                                                          worksheet.SetItem(1, "A", RequiredColumnNames.Family);
                                                          worksheet.SetItem(1, "B", RequiredColumnNames.Type);
                                                          worksheet.SetItem(1, "C", RequiredColumnNames.TypeDisplay);
                                                          worksheet.SetItem(1, "D", RequiredColumnNames.FilePath);
                                                          worksheet.SetItem(1, "E", RequiredColumnNames.CategoryId);
                                                          worksheet.SetItem(1, "F", RequiredColumnNames.SubCategoryId);
                                                          worksheet.SetItem(1, "G", OptionalColumnNames.UnitOfMeasure);
                                                          worksheet.SetItem(1, "H", RequiredColumnNames.Manufacturer);
                                                          worksheet.SetItem(1, "I", OptionalColumnNames.Model);
                                                          worksheet.SetItem(1, "J", OptionalColumnNames.HardwareFinish);
                                                          worksheet.SetItem(1, "K", OptionalColumnNames.HardwareSize);
                                                          worksheet.SetItem(1, "L", OptionalColumnNames.HardwareType);
                                                          worksheet.SetItem(1, "M", OptionalColumnNames.Custom1);
                                                          worksheet.SetItem(1, "N", OptionalColumnNames.Custom2);
                                                          worksheet.SetItem(1, "O", OptionalColumnNames.Custom3);
                                                          worksheet.SetItem(1, "P", OptionalColumnNames.Custom4);
                                                          worksheet.SetItem(1, "Q", OptionalColumnNames.Custom5);
                                                          worksheet.SetItem(1, "R", OptionalColumnNames.CustomImage);

                                                          // An empty library still leaves a sheet with headers
                                                          // only, and the run ends normally.
                                                          if (!generator.ContentLibrary.Items.Any())
                                                              return;

                                                          tracker.WithProgress(generator.ContentLibrary.Items.Length);
                                                          tracker.Advance(0, AppResources.WritingFamilies);

                                                          // Data starts under the header row, so row equals
                                                          // index plus 2.
                                                          int row = 2;
                                                          ContentItemData[] items = generator.ContentLibrary.Items;

                                                          for (int index = 0; index < items.Length; index += 1)
                                                          {
                                                              ContentItemData item = items[index];
                                                              worksheet.SetItem(row, "A", item.Name);
                                                              // Only family name, file path, category and
                                                              // subcategory are filled; the other columns are left
                                                              // blank.
                                                              worksheet.SetItem(row, "D", item.FilePath);
                                                              worksheet.SetItem(row, "E", item.CategoryId);
                                                              worksheet.SetItem(row, "F", item.SubCategoryId);
                                                              tracker.Increment();
                                                              row += 1;
                                                          }
                                                      });

            // The workbook is saved only on Finished. Cancel and Error mark the command failed,
            // and Error also logs the fault.
            switch (state)
            {
                case ProgressDialogState.Finished:
                    // Saves over the workbook's own full name in the Open XML workbook format.
                    workbook.SaveAs(workbook.FullName, SpreadsheetFormats.SaveFormat.OpenXmlWorkbook, "");
                    Logger.ShowInformation(AppResources.DefinitionFileCreated, String.Empty);
                    break;
                case ProgressDialogState.Canceled:
                    success = false;
                    break;
                case ProgressDialogState.Error:
                    ApplicationBase.LogException(progressDialog.Fault, commandName);
                    success = false;
                    break;
            }

            // Ends the command log with one of two fixed strings, chosen by success.
            ApplicationBase.LogCommandEnd(commandName, !success ? ParameterIds.GetString(4574) : ParameterIds.GetString(4589));
            // Runs after every outcome, with success passed through.
            SpreadsheetDialogs.CloseSpreadsheet(session, workbook, success);
        }
        #endregion

        #region Designer Methods
        /// <summary>
        /// Standard designer disposal: the components container is released only when called from
        /// Dispose, not from a finalizer, before the base class cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated setup. It creates every control, applies texts and layout from the
        /// form's resources, nests the controls in the two group boxes, and wires the two create
        /// buttons' Click handlers. The BeginInit/EndInit and SuspendLayout/ResumeLayout pairs
        /// bracket the setup.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CustomLibraryConfiguration));
            CustomLibraryLocationBrowseButton = new SimpleButton();
            CustomLibraryLocationTextEdit = new TextEdit();
            InfoLabelControl = new LabelControl();
            CreateLibraryButton = new SimpleButton();
            DisableDefaultLibraryCheckEdit = new CheckEdit();
            LocationGroupControl = new GroupControl();
            CreateDefinitionFileButton = new SimpleButton();
            ConfigurationFormAction = new alleBex.Core.Revit.UI.ConfigurationFormAction();
            CustomColumnGroupControl = new GroupControl();
            CustomColumnNamingInfoLabel = new LabelControl();
            Custom5LabelControl = new LabelControl();
            Custom4LabelControl = new LabelControl();
            Custom3LabelControl = new LabelControl();
            Custom2LabelControl = new LabelControl();
            Custom1LabelControl = new LabelControl();
            Custom5TextEdit = new TextEdit();
            Custom4TextEdit = new TextEdit();
            Custom3TextEdit = new TextEdit();
            Custom2TextEdit = new TextEdit();
            Custom1TextEdit = new TextEdit();
            ((ISupportInitialize)CustomLibraryLocationTextEdit.Properties).BeginInit();
            ((ISupportInitialize)DisableDefaultLibraryCheckEdit.Properties).BeginInit();
            ((ISupportInitialize)LocationGroupControl).BeginInit();
            LocationGroupControl.SuspendLayout();
            ((ISupportInitialize)CustomColumnGroupControl).BeginInit();
            CustomColumnGroupControl.SuspendLayout();
            ((ISupportInitialize)Custom5TextEdit.Properties).BeginInit();
            ((ISupportInitialize)Custom4TextEdit.Properties).BeginInit();
            ((ISupportInitialize)Custom3TextEdit.Properties).BeginInit();
            ((ISupportInitialize)Custom2TextEdit.Properties).BeginInit();
            ((ISupportInitialize)Custom1TextEdit.Properties).BeginInit();
            SuspendLayout();
            // 
            // CustomLibraryLocationBrowseButton
            // 
            resources.ApplyResources(CustomLibraryLocationBrowseButton, "CustomLibraryLocationBrowseButton");
            CustomLibraryLocationBrowseButton.Name = "CustomLibraryLocationBrowseButton";
            // 
            // CustomLibraryLocationTextEdit
            // 
            resources.ApplyResources(CustomLibraryLocationTextEdit, "CustomLibraryLocationTextEdit");
            CustomLibraryLocationTextEdit.Name = "CustomLibraryLocationTextEdit";
            // 
            // InfoLabelControl
            // 
            InfoLabelControl.Appearance.Options.UseTextOptions = true;
            InfoLabelControl.Appearance.TextOptions.VAlignment = VertAlignment.Top;
            resources.ApplyResources(InfoLabelControl, "InfoLabelControl");
            InfoLabelControl.Name = "InfoLabelControl";
            // 
            // CreateLibraryButton
            // 
            resources.ApplyResources(CreateLibraryButton, "CreateLibraryButton");
            CreateLibraryButton.Name = "CreateLibraryButton";
            CreateLibraryButton.Click += CreateLibraryButton_OnClick;
            // 
            // DisableDefaultLibraryCheckEdit
            // 
            resources.ApplyResources(DisableDefaultLibraryCheckEdit, "DisableDefaultLibraryCheckEdit");
            DisableDefaultLibraryCheckEdit.Name = "DisableDefaultLibraryCheckEdit";
            DisableDefaultLibraryCheckEdit.Properties.AutoWidth = true;
            DisableDefaultLibraryCheckEdit.Properties.Caption = resources.GetString("DisableDefaultLibraryCheckEdit.Properties.Caption");
            // 
            // LocationGroupControl
            // 
            resources.ApplyResources(LocationGroupControl, "LocationGroupControl");
            LocationGroupControl.Controls.Add(CreateDefinitionFileButton);
            LocationGroupControl.Controls.Add(CreateLibraryButton);
            LocationGroupControl.Controls.Add(CustomLibraryLocationBrowseButton);
            LocationGroupControl.Controls.Add(CustomLibraryLocationTextEdit);
            LocationGroupControl.Controls.Add(InfoLabelControl);
            LocationGroupControl.Name = "LocationGroupControl";
            // 
            // CreateDefinitionFileButton
            // 
            resources.ApplyResources(CreateDefinitionFileButton, "CreateDefinitionFileButton");
            CreateDefinitionFileButton.Name = "CreateDefinitionFileButton";
            CreateDefinitionFileButton.Click += CreateDefinitionFileButton_OnClick;
            // 
            // ConfigurationFormAction
            // 
            resources.ApplyResources(ConfigurationFormAction, "ConfigurationFormAction");
            ConfigurationFormAction.ApplyButtonVisible = false;
            ConfigurationFormAction.CancelButtonVisible = true;
            ConfigurationFormAction.HelpButtonVisible = true;
            ConfigurationFormAction.Name = "ConfigurationFormAction";
            ConfigurationFormAction.OkButtonVisible = true;
            ConfigurationFormAction.ShowSeparator = true;
            // 
            // CustomColumnGroupControl
            // 
            resources.ApplyResources(CustomColumnGroupControl, "CustomColumnGroupControl");
            CustomColumnGroupControl.Controls.Add(CustomColumnNamingInfoLabel);
            CustomColumnGroupControl.Controls.Add(Custom5LabelControl);
            CustomColumnGroupControl.Controls.Add(Custom4LabelControl);
            CustomColumnGroupControl.Controls.Add(Custom3LabelControl);
            CustomColumnGroupControl.Controls.Add(Custom2LabelControl);
            CustomColumnGroupControl.Controls.Add(Custom1LabelControl);
            CustomColumnGroupControl.Controls.Add(Custom5TextEdit);
            CustomColumnGroupControl.Controls.Add(Custom4TextEdit);
            CustomColumnGroupControl.Controls.Add(Custom3TextEdit);
            CustomColumnGroupControl.Controls.Add(Custom2TextEdit);
            CustomColumnGroupControl.Controls.Add(Custom1TextEdit);
            CustomColumnGroupControl.Name = "CustomColumnGroupControl";
            // 
            // CustomColumnNamingInfoLabel
            // 
            resources.ApplyResources(CustomColumnNamingInfoLabel, "CustomColumnNamingInfoLabel");
            CustomColumnNamingInfoLabel.Appearance.Options.UseTextOptions = true;
            CustomColumnNamingInfoLabel.Appearance.TextOptions.VAlignment = VertAlignment.Top;
            CustomColumnNamingInfoLabel.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            CustomColumnNamingInfoLabel.Name = "CustomColumnNamingInfoLabel";
            // 
            // Custom5LabelControl
            // 
            resources.ApplyResources(Custom5LabelControl, "Custom5LabelControl");
            Custom5LabelControl.Name = "Custom5LabelControl";
            // 
            // Custom4LabelControl
            // 
            resources.ApplyResources(Custom4LabelControl, "Custom4LabelControl");
            Custom4LabelControl.Name = "Custom4LabelControl";
            // 
            // Custom3LabelControl
            // 
            resources.ApplyResources(Custom3LabelControl, "Custom3LabelControl");
            Custom3LabelControl.Name = "Custom3LabelControl";
            // 
            // Custom2LabelControl
            // 
            resources.ApplyResources(Custom2LabelControl, "Custom2LabelControl");
            Custom2LabelControl.Name = "Custom2LabelControl";
            // 
            // Custom1LabelControl
            // 
            resources.ApplyResources(Custom1LabelControl, "Custom1LabelControl");
            Custom1LabelControl.Name = "Custom1LabelControl";
            // 
            // Custom5TextEdit
            // 
            resources.ApplyResources(Custom5TextEdit, "Custom5TextEdit");
            Custom5TextEdit.Name = "Custom5TextEdit";
            // 
            // Custom4TextEdit
            // 
            resources.ApplyResources(Custom4TextEdit, "Custom4TextEdit");
            Custom4TextEdit.Name = "Custom4TextEdit";
            // 
            // Custom3TextEdit
            // 
            resources.ApplyResources(Custom3TextEdit, "Custom3TextEdit");
            Custom3TextEdit.Name = "Custom3TextEdit";
            // 
            // Custom2TextEdit
            // 
            resources.ApplyResources(Custom2TextEdit, "Custom2TextEdit");
            Custom2TextEdit.Name = "Custom2TextEdit";
            // 
            // Custom1TextEdit
            // 
            resources.ApplyResources(Custom1TextEdit, "Custom1TextEdit");
            Custom1TextEdit.Name = "Custom1TextEdit";
            // 
            // CustomLibraryConfiguration
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(CustomColumnGroupControl);
            Controls.Add(ConfigurationFormAction);
            Controls.Add(LocationGroupControl);
            Controls.Add(DisableDefaultLibraryCheckEdit);
            Name = "CustomLibraryConfiguration";
            ((ISupportInitialize)CustomLibraryLocationTextEdit.Properties).EndInit();
            ((ISupportInitialize)DisableDefaultLibraryCheckEdit.Properties).EndInit();
            ((ISupportInitialize)LocationGroupControl).EndInit();
            LocationGroupControl.ResumeLayout(false);
            LocationGroupControl.PerformLayout();
            ((ISupportInitialize)CustomColumnGroupControl).EndInit();
            CustomColumnGroupControl.ResumeLayout(false);
            CustomColumnGroupControl.PerformLayout();
            ((ISupportInitialize)Custom5TextEdit.Properties).EndInit();
            ((ISupportInitialize)Custom4TextEdit.Properties).EndInit();
            ((ISupportInitialize)Custom3TextEdit.Properties).EndInit();
            ((ISupportInitialize)Custom2TextEdit.Properties).EndInit();
            ((ISupportInitialize)Custom1TextEdit.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

        #region Nested Types
        /// <summary>
        /// Header texts for columns a definition workbook may lack. Reading uses only Model, the
        /// three hardware columns, Custom1 to Custom5 and CustomImage. UnitOfMeasure is written as
        /// a header but never read into records.
        /// </summary>
        private static class OptionalColumnNames
        {
            public const string Model = "Model";
            public const string UnitOfMeasure = "alleBex_UnitofMeasure";
            public const string HardwareFinish = "alleBex_Hardware_Finish";
            public const string HardwareSize = "alleBex_Hardware_Size";
            public const string HardwareType = "alleBex_Hardware_Type";
            public const string CustomImage = "CustomImage";
            public const string Custom1 = "Custom1";
            public const string Custom2 = "Custom2";
            public const string Custom3 = "Custom3";
            public const string Custom4 = "Custom4";
            public const string Custom5 = "Custom5";
        }

        /// <summary>
        /// Header texts every definition workbook must have. TryCreateContentLibrary indexes them
        /// directly, so a workbook missing any one of them fails while it is being read.
        /// </summary>
        private static class RequiredColumnNames
        {
            public const string Family = "Family";
            public const string Type = "Type";
            public const string TypeDisplay = "alleBexTypeDisplay";
            public const string FilePath = "FilePath";
            public const string CategoryId = "alleBexCategoryId";
            public const string SubCategoryId = "alleBexSubCategoryId";
            public const string Manufacturer = "Manufacturer";
        }
        #endregion
    }
}
