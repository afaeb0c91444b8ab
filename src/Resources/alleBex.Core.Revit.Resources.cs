// Stands in for the missing resource file: each text returns its own name.
using alleBex.Resources;

namespace alleBex.Core.Revit
{
    /// <summary>
    /// Every text here is its own member name through nameof, so renaming a member changes what
    /// users see. Texts ending in Format hold no placeholders, so formatting them with arguments
    /// returns the name unchanged.
    /// </summary>
    internal static class Resources
    {
        internal static string ParameterSyncButtonText => nameof(ParameterSyncButtonText);
        internal static string ParameterSyncTooltip => nameof(ParameterSyncTooltip);
        internal static string ParameterSyncHelpTopic => nameof(ParameterSyncHelpTopic);
        /// <summary>
        /// The leading underscore is part of the member name, so this text begins with an
        /// underscore.
        /// </summary>
        internal static string _0405_Other_SyncParameters => nameof(_0405_Other_SyncParameters);
        internal static string CustomLibrarySettingsSaved => nameof(CustomLibrarySettingsSaved);
        internal static string FamilyBrowserCaption => nameof(FamilyBrowserCaption);
        internal static string UseNewLibraryLocationPrompt => nameof(UseNewLibraryLocationPrompt);
        internal static string NoExcelFilesFound => nameof(NoExcelFilesFound);
        internal static string FileTypeFormat => nameof(FileTypeFormat);
        internal static string DefinitionFile => nameof(DefinitionFile);
        internal static string OpenFileFormat => nameof(OpenFileFormat);
        internal static string ExcelWorkbook => nameof(ExcelWorkbook);
        internal static string ReadingFileFormat => nameof(ReadingFileFormat);
        internal static string ReadingColumnHeaders => nameof(ReadingColumnHeaders);
        internal static string ConvertingRecords => nameof(ConvertingRecords);
        internal static string OperationCancelled => nameof(OperationCancelled);
        internal static string CreateLibraryCaption => nameof(CreateLibraryCaption);
        internal static string LibraryCreatedFormat => nameof(LibraryCreatedFormat);
        internal static string LocationRequiredFormat => nameof(LocationRequiredFormat);
        internal static string SaveDefinitionFile => nameof(SaveDefinitionFile);
        internal static string CreatingFileFormat => nameof(CreatingFileFormat);
        internal static string ScanningLibrary => nameof(ScanningLibrary);
        internal static string WritingColumnHeaders => nameof(WritingColumnHeaders);
        internal static string WritingFamilies => nameof(WritingFamilies);
        internal static string DefinitionFileCreated => nameof(DefinitionFileCreated);
        internal static string SignInTitle => nameof(SignInTitle);
        internal static string SignInRequiredMessage => nameof(SignInRequiredMessage);
        internal static string NoLicenseMessage => nameof(NoLicenseMessage);
        internal static string StartupErrorTitle => nameof(StartupErrorTitle);
        internal static string StartupFailedMessage => nameof(StartupFailedMessage);
        internal static string UpdateViewTemplatesTransaction => nameof(UpdateViewTemplatesTransaction);
        internal static string ViewTemplateUpdaterFailure => nameof(ViewTemplateUpdaterFailure);
        internal static string ViewTemplateUpdaterName => nameof(ViewTemplateUpdaterName);
        internal static string LoadSharedParametersTransaction => nameof(LoadSharedParametersTransaction);
        internal static string LogFailurePrompt => nameof(LogFailurePrompt);
        internal static string SaveLogPrompt => nameof(SaveLogPrompt);
        internal static string SaveLogCaption => nameof(SaveLogCaption);
        internal static string LoggingDisabledMessage => nameof(LoggingDisabledMessage);
        internal static string LoggingDisabledCaption => nameof(LoggingDisabledCaption);
        internal static string LogSavedMessage => nameof(LogSavedMessage);
        internal static string LogSaveFailedMessage => nameof(LogSaveFailedMessage);
        internal static string DefaultConfirmMessage => nameof(DefaultConfirmMessage);
        internal static string DefaultConfirmCaption => nameof(DefaultConfirmCaption);
        /// <summary>
        /// Used as a prefix, this is a whole word. Joined with ErrorCaption, it reads
        /// "MessageCaptionPrefixErrorCaption".
        /// </summary>
        internal static string MessageCaptionPrefix => nameof(MessageCaptionPrefix);
        internal static string QuestionCaption => nameof(QuestionCaption);
        internal static string InformationCaption => nameof(InformationCaption);
        internal static string WarningCaption => nameof(WarningCaption);
        internal static string ErrorCaption => nameof(ErrorCaption);
        /// <summary>
        /// The three language labels are fixed names and do not change with the Language setting or
        /// the current culture.
        /// </summary>
        internal static string LanguageAutoDetect => nameof(LanguageAutoDetect);
        internal static string LanguageEnglish => nameof(LanguageEnglish);
        internal static string LanguageFrench => nameof(LanguageFrench);
        /// <summary>
        /// Core.Revit.Properties.Resources also defines RequiredValueFormat. Both give the same
        /// text because each is its own name.
        /// </summary>
        internal static string RequiredValueFormat => nameof(RequiredValueFormat);
        internal static string SystemCommandsCannotBeEdited => nameof(SystemCommandsCannotBeEdited);
        internal static System.IO.Stream ProductIcon => BlankImage.PngStream;
        /// <summary>
        /// Yes and No return the words "Yes" and "No". Any comparison against them matches only
        /// those exact spellings.
        /// </summary>
        internal static string Yes => nameof(Yes);
        internal static string No => nameof(No);
        internal static string NoPointNumberMessage => nameof(NoPointNumberMessage);
        internal static string PendingPointChangesMessage => nameof(PendingPointChangesMessage);
        internal static string TableNotFoundMessage => nameof(TableNotFoundMessage);
        internal static string TableLockedMessage => nameof(TableLockedMessage);
        internal static string ExecuteCommandText => nameof(ExecuteCommandText);
        internal static string SelectProfileCaption => nameof(SelectProfileCaption);
        internal static string ActiveViewScopeText => nameof(ActiveViewScopeText);
        internal static string SelectionScopeText => nameof(SelectionScopeText);
        internal static string ProjectScopeText => nameof(ProjectScopeText);
        internal static string CellKey => nameof(CellKey);
        internal static string SelectionFilterNotFoundText => nameof(SelectionFilterNotFoundText);
        internal static string LoadingCaption => nameof(LoadingCaption);
        internal static string NoIdColumnCaption => nameof(NoIdColumnCaption);
        internal static string DataInfoMessage => nameof(DataInfoMessage);
        internal static string MissingElements => nameof(MissingElements);
        internal static string CommandUnsuccessful => nameof(CommandUnsuccessful);
        internal static string MissingIdsCopiedMessage => nameof(MissingIdsCopiedMessage);
        internal static string IdsCopiedMessage => nameof(IdsCopiedMessage);
        internal static string DisplayFunctionDescription => nameof(DisplayFunctionDescription);
        internal static string ValueFunctionDescription => nameof(ValueFunctionDescription);
        /// <summary>
        /// Both action images read BlankImage.Bitmap, so the 28 variant and the plain one look the
        /// same.
        /// </summary>
        internal static System.Drawing.Bitmap ConfigAction28Image => BlankImage.Bitmap;
        internal static System.Drawing.Bitmap ConfigActionImage => BlankImage.Bitmap;
        internal static string CouldNotRetrieveLorbenixProjects => nameof(CouldNotRetrieveLorbenixProjects);
        internal static string LorbenixProjectNotFound => nameof(LorbenixProjectNotFound);
        internal static string LorbenixProjectCreated => nameof(LorbenixProjectCreated);

        /// <summary>
        /// nameof gives only the member name, not the nested class path, so Titles.ForProject reads
        /// "ForProject".
        /// </summary>
        internal static class Titles
        {
            internal static string ForProject => nameof(ForProject);
            internal static string NewProject => nameof(NewProject);
        }

        /// <summary>
        /// The nine compass texts differ only by name. Messages.NorthDescription reads
        /// "NorthDescription".
        /// </summary>
        internal static class Messages
        {
            internal static string NorthWestDescription => nameof(NorthWestDescription);
            internal static string NorthDescription => nameof(NorthDescription);
            internal static string NorthEastDescription => nameof(NorthEastDescription);
            internal static string WestDescription => nameof(WestDescription);
            internal static string CenterDescription => nameof(CenterDescription);
            internal static string SouthWestDescription => nameof(SouthWestDescription);
            internal static string SouthDescription => nameof(SouthDescription);
            internal static string SouthEastDescription => nameof(SouthEastDescription);
            internal static string EastDescription => nameof(EastDescription);
        }

        /// <summary>
        /// Separators here are words, not punctuation. Joining "A" and "B" with ListSeparator
        /// yields "AListSeparatorB", and TitleSeparator and TablesRemovedSeparator behave the same
        /// way.
        /// </summary>
        internal static class Strings
        {
            internal static string ElementPrefix => nameof(ElementPrefix);
            internal static string TitleSeparator => nameof(TitleSeparator);
            /// <summary>
            /// Variable texts are their member names, so any template must contain that exact word,
            /// such as "ElementVariable", for a match.
            /// </summary>
            internal static string FromParameterVariable => nameof(FromParameterVariable);
            internal static string ElementVariable => nameof(ElementVariable);
            internal static string RevitVersionVariable => nameof(RevitVersionVariable);
            internal static string PluginVersionVariable => nameof(PluginVersionVariable);
            internal static string MessageBoxVariable => nameof(MessageBoxVariable);
            internal static string ConnectedContext => nameof(ConnectedContext);
            internal static string ContainedElementsContext => nameof(ContainedElementsContext);
            internal static string LinkedModelsContext => nameof(LinkedModelsContext);
            internal static string NestedElementsContext => nameof(NestedElementsContext);
            internal static string TraversalContext => nameof(TraversalContext);
            internal static string TablesRemovedPrefix => nameof(TablesRemovedPrefix);
            internal static string TablesRemovedSeparator => nameof(TablesRemovedSeparator);
            internal static string ListSeparator => nameof(ListSeparator);
            internal static string ScriptCopied => nameof(ScriptCopied);
            internal static string NoClipboardRuleFound => nameof(NoClipboardRuleFound);
            internal static string ReplaceScriptConfirmation => nameof(ReplaceScriptConfirmation);
        }
    }
}
