/*
 * Runs the add-in's Revit start-up and shut-down as an abstract IExternalApplication. OnStartup
 * loads user settings, merges flags kept in AppDomain data with stored settings, picks a culture,
 * and hooks assembly events and message dialogs. It then checks the agreement and sign-in, builds
 * the ribbon tab and panel through the abstract members, and subscribes document handlers;
 * OnShutdown writes the flags back and stops the ribbon commands in reverse order. Flags such as
 * SetupCompleted, ProductId and CurrentLanguage live in AppDomain data, so any class loaded into
 * the same domain reads and writes the same values. View templates get shared parameters excluded
 * from template control, both on document events and through a registered updater.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.XtraEditors;

using alleBex.Core.Properties;

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

using alleBex.Core.Revit.SelectionFilter;
using alleBex.Core.Revit.ParameterSync;
using alleBex.Core.Revit.ProductInfo.Forms;

using View = Autodesk.Revit.DB.View;
using File = System.IO.File;
namespace alleBex.Core.Revit.Framework
{
    using Settings = alleBex.Core.Properties.Settings;

    public abstract partial class ApplicationBase : IExternalApplication
    {
        internal const string ResetDebugLogCaption = "Reset DebugLog";

        /// <summary>
        /// Used as the ribbon tab name, the panel title, the last folder segment passed to
        /// ResourceSource.Initialize and in start-up messages; it is read at several points, so it
        /// should give the same value each time.
        /// </summary>
        internal abstract string TabName { get; }

        /// <summary>
        /// Enumerated twice: at start-up in order, where All stops at the first command whose
        /// HandleStartup returns false, and at shut-down reversed for HandleShutdown; both calls
        /// need the same commands in the same order for shut-down to mirror start-up.
        /// </summary>
        internal abstract IEnumerable<IStartupHook> GetRibbonCommands();

        /// <summary>
        /// Called only after every command's HandleStartup returned true, with the tab already
        /// created; it runs before PopulateRibbonPanel.
        /// </summary>
        internal abstract void InitializeRibbon(UIControlledApplication application, string tabName);

        /// <summary>
        /// Receives the panel created in OnStartup; if it adds any item, OnStartup afterwards moves
        /// the panel between tabs and sets its visibility again, while an empty panel keeps the
        /// visibility set at creation.
        /// </summary>
        internal abstract void PopulateRibbonPanel(RibbonPanel ribbonPanel);

        /// <summary>
        /// Called early in OnStartup, right after ResourceSource.Initialize; the result becomes
        /// UserSettingsDataCore, which ConfigurationFolder, IsAdvancedMode and ThemeName read.
        /// </summary>
        private protected abstract GlobalUserSettingsDataBase LoadUserSettingsData();

        /// <summary>
        /// Called as the last step of OnShutdown, after every ribbon command's HandleShutdown.
        /// </summary>
        private protected abstract void SaveUserSettingsData();

        /// <summary>
        /// Runs inside the TransactionGroup that PrepareDocument starts, so the transactions it
        /// commits are merged into one undo entry by Assimilate.
        /// </summary>
        private protected abstract void LoadSharedParameters(Document document);

        internal static string CompanyFolder
        {
            get
            {
                // Also serves as VendorId and as a folder segment under the special folder in
                // OnStartup.
                return ParameterIds.ReadString(17050);
            }
        }

        internal static Stream ProductIcon { get; set; }

        internal static Stream IconStream
        {
            get
            {
                var asm = Assembly.GetExecutingAssembly();
                // Each read calls IconLoader again rather than caching a stream.
                return IconLoader.GetResourceStream(asm, ParameterIds.ReadString(96557));
            }
        }
        /// <summary>
        /// Null until OnStartup assigns it; the readers below use ?. for that reason, but
        /// ThemeName's setter does not.
        /// </summary>
        internal static GlobalUserSettingsDataBase UserSettingsDataCore { get; set; }

        public Result OnStartup(UIControlledApplication application)
        {
            try
            {
                // Runs first and receives the tab name, this assembly and a folder built as
                // special folder, CompanyFolder, TabName; later steps use ResourceSource for the
                // culture and for ExtensionIdentifier.
                ResourceSource.Initialize(application, TabName, Assembly.GetExecutingAssembly(),
                    Path.Combine(Environment.GetFolderPath((Environment.SpecialFolder)ConstantTable.ReadInt32(22116)), CompanyFolder, TabName));
                UserSettingsDataCore = LoadUserSettingsData();
                // If a document subscription fails, the handler restarts the debug log (resetting
                // it when the table flag says so), records the state and the exception, and offers
                // to save the log under the state's name.
                DocumentEventRouter.Instance.SubscriptionFailed += (args, exception) =>
                {
                    StartDebugLog(string.Format(ParameterIds.ReadString(239116), args.State), ParameterIds.ReadString(239135),
                        ConstantTable.ReadInt32(74544) != 0, StringHolder.Text);
                    Logger.Current?.LogFatal(exception);
                    LogToFile(args.State.ToString(), ConstantTable.ReadInt32(74548) != 0);
                };
                // Registers the concrete subclass type, not ApplicationBase.
                ApplicationRegistry.Register(GetType());

                // These values live in AppDomain data that another application in the same domain
                // may already have set: LogFileName keeps a non-empty shared value, the booleans
                // are OR-ed so a true from either source stays true (shared false, stored true
                // gives true), and ProductId is overwritten from settings.
                LogFileName = StringExtensions.OrIfEmpty(LogFileName, Settings.Default.LogFileName);
                CheckUpdatesEnabled |= Settings.Default.CheckUpdatesEnabled;
                AutoSaveEnabled |= Settings.Default.AutoSaveEnabled;
                SetupCompleted |= Settings.Default.SetupCompleted;
                ProductId = Settings.Default.ProductId;
                EventDispatcher2.Initialize();
                // First debug-log entry of the session; whether it resets the log comes from the
                // table.
                StartDebugLog(ParameterIds.ReadString(96590), ParameterIds.ReadString(96609), ConstantTable.ReadInt32(22120) != 0, StringHolder.Text);
                CurrentLanguage = Settings.Default.Language;

                // number formatting
                CultureInfo culture;
                // Two language values read from the table map to fixed culture names; any other
                // value takes the culture converted from Revit's own UI language.
                Languages language = CurrentLanguage;
                if ((int)language == ConstantTable.ReadInt32(22124))
                {
                    culture = new CultureInfo(ParameterIds.ReadString(96624));
                }
                else if ((int)language == ConstantTable.ReadInt32(22128))
                {
                    culture = new CultureInfo(ParameterIds.ReadString(96635));
                }
                else
                {
                    culture = RevitExtensions.ToCultureInfo(application.ControlledApplication.Language);
                }
                Logger.Current?.LogInfo(string.Concat(ParameterIds.ReadString(96646), culture.Name));
                // The chosen culture is applied through ResourceSource before any dialog below is
                // shown.
                ResourceSource.ApplyCulture(culture);

                // Attached before RegisterMessageHandlers and the dialogs below, so assemblies
                // loaded after this point pass through AssemblyLoad, and failed lookups reach
                // DevExpressResolveHandler.
                AppDomain.CurrentDomain.AssemblyLoad += AssemblyLoad;
                AppDomain.CurrentDomain.AssemblyResolve += DevExpressResolveHandler;
                // Routes MessageService prompts to the XtraMessageBox helpers below before any
                // later step can raise one.
                RegisterMessageHandlers();

                // If the agreement check returns false, start-up ends here with the Result read
                // from the table; as with every return inside the try, the statistics, pane,
                // view-template and updater setup after the try is skipped.
                if (!EulaAcceptanceDialog.CheckAndExecuteAgreementAction(ConstantTable.ReadInt32(22132) != 0))
                {
                    return (Result)ConstantTable.ReadInt32(22136);
                }

                // A stored session is restored first; a failure becomes an Exception carrying only
                // the prefixed message, which the outer catch reports as a start-up failure.
                if (!StringExtensions.IsNullOrEmpty(Settings.Default.Session))
                {
                    try
                    {
                        LorbenixSession.DeserializeSession(Settings.Default.Session);
                    }
                    catch (Exception exc)
                    {
                        throw new Exception(string.Concat(ParameterIds.ReadString(96665), exc.Message));
                    }
                }
                LorbenixSession.RefreshEntitlements(Settings.Default.EntitlementCache, ConstantTable.ReadInt32(22140) != 0);
                // Sign-in failures only show a suppressible message; start-up goes on and the
                // authentication check below decides which message follows.
                try
                {
                    LorbenixSession.SignIn(ConstantTable.ReadInt32(22144) != 0, null, null, ConstantTable.ReadInt32(22148) != 0);
                }
                catch (Exception exc)
                {
                    SuppressibleMessageBox.ShowSuppressibleMessage(null, Resources.SignInTitle, exc.Message, StartupApplication.ProductVersion, null, null,
                        ConstantTable.ReadInt32(22152) != 0, (SuppressibleMessageBox.MessageIconKind)ConstantTable.ReadInt32(22156));
                }

                // At most one of these two messages appears, because the licence check runs only
                // for an authenticated session. Neither stops start-up, so the ribbon is still
                // built without sign-in or licence.
                if (!LorbenixSession.IsAuthenticated())
                {
                    SuppressibleMessageBox.ShowSuppressibleMessage(null, Resources.SignInTitle, string.Format(Resources.SignInRequiredMessage, TabName),
                        StartupApplication.ProductVersion, null, null,
                        ConstantTable.ReadInt32(22160) != 0, (SuppressibleMessageBox.MessageIconKind)ConstantTable.ReadInt32(22164));
                }
                else if (!ProductLicense.IsActive())
                {
                    SuppressibleMessageBox.ShowSuppressibleMessage(null, Resources.SignInTitle, string.Format(Resources.NoLicenseMessage, new LoginCommand().InternalName),
                        StartupApplication.ProductVersion, null, null,
                        ConstantTable.ReadInt32(22168) != 0, (SuppressibleMessageBox.MessageIconKind)ConstantTable.ReadInt32(22172));
                }

                // The array size, slots and states all come from the table; each matching document
                // event leads to PrepareDocument.
                DocumentState[] openedStates = new DocumentState[ConstantTable.ReadInt32(22176)];
                openedStates[ConstantTable.ReadInt32(22180)] = (DocumentState)ConstantTable.ReadInt32(22184);
                openedStates[ConstantTable.ReadInt32(22188)] = (DocumentState)ConstantTable.ReadInt32(22192);
                DocumentEventRouter.Instance.CreateSubscription(openedStates).Subscribe(args => PrepareDocument(args.Document));

                string tabName = TabName;
                // Tab creation goes through RetryHelper with two numeric arguments from the table.
                RetryHelper.Retry(() => application.CreateRibbonTab(tabName), null, null, ConstantTable.ReadInt32(22196), ConstantTable.ReadInt32(22200));

                // The panel name joins the extension identifier with one substring removed, a
                // separator and a filler from FillToLength; the visible caption is set separately
                // through Title.
                string panelName = string.Concat(ResourceSource.ExtensionIdentifier.Replace(ParameterIds.ReadString(4653), ""),
                    ParameterIds.ReadString(96720), StringExtensions.FillToLength(ConstantTable.ReadInt32(22204)));
                RibbonPanel ribbonPanel = application.CreateRibbonPanel(tabName, panelName);
                ribbonPanel.Title = TabName;
                // Visibility at creation comes from the table; only a panel that ends up with
                // items is moved and has its visibility set again below.
                ribbonPanel.Visible = ConstantTable.ReadInt32(22208) != 0;

                // All stops at the first false, so later commands are not started; start-up then
                // returns the table's Result and the ribbon is not initialized or populated.
                if (!GetRibbonCommands().All(command => command.HandleStartup(application)))
                {
                    return (Result)ConstantTable.ReadInt32(22212);
                }

                InitializeRibbon(application, tabName);
                PopulateRibbonPanel(ribbonPanel);

                // With items, the panel is moved from the tab named by the stored string to this
                // tab, then its visibility is set from the table.
                if (ribbonPanel.GetItems().Any())
                {
                    RibbonTabHelper.MovePanelBetweenTabs(ParameterIds.ReadString(96737), tabName, ribbonPanel.Name);
                    ribbonPanel.Visible = ConstantTable.ReadInt32(22216) != 0;
                }
            }
            catch (Exception exc)
            {
                // Any failure above ends here: the error is shown; the exception, its stack trace
                // and, for a ReflectionTypeLoadException, each loader exception are logged;
                // diagnostics run; and the user is offered to save the log under the error title.
                string title = string.Format(Resources.StartupErrorTitle, TabName);
                Logger.ShowError(exc.Message, title);
                Logger.Current?.LogFatal(exc);
                Logger.Current?.LogFatal(ParameterIds.ReadString(96750));
                Logger.Current?.LogFatal(exc.StackTrace);
                // Loader exceptions hold the per-type causes that the outer exception's message
                // does not include.
                if (exc is ReflectionTypeLoadException typeLoadException)
                {
                    QueryHelpers.ForEach(typeLoadException.LoaderExceptions, loaderException =>
                    {
                        Logger.Current?.LogFatal(ParameterIds.ReadString(239176));
                        Logger.Current?.LogFatal(loaderException);
                    });
                }
                AboutCommand.ShowDiagnostics(ConstantTable.ReadInt32(22220) != 0);
                Logger.Current?.LogInfo(string.Concat(Environment.NewLine, Resources.StartupFailedMessage));
                LogToFile(title, ConstantTable.ReadInt32(22224) != 0);
                return (Result)ConstantTable.ReadInt32(22228);
            }

            // Reached only when the try finished without returning, so the subscriptions from here
            // on exist only after a full start-up.
            CaptureTopLevelStats();

            DocumentState[] paneStates = new DocumentState[ConstantTable.ReadInt32(22232)];
            paneStates[ConstantTable.ReadInt32(22236)] = (DocumentState)ConstantTable.ReadInt32(22240);
            paneStates[ConstantTable.ReadInt32(22244)] = (DocumentState)ConstantTable.ReadInt32(22248);
            // Documents in these states trigger DockablePaneRegistry.RegisterPaneHandler; the
            // document itself is not used.
            DocumentEventRouter.Instance.CreateSubscription(paneStates).Subscribe(args => DockablePaneRegistry.RegisterPaneHandler());

            DocumentState[] viewStates = new DocumentState[ConstantTable.ReadInt32(22252)];
            viewStates[ConstantTable.ReadInt32(22256)] = (DocumentState)ConstantTable.ReadInt32(22260);
            viewStates[ConstantTable.ReadInt32(22264)] = (DocumentState)ConstantTable.ReadInt32(22268);
            // For each document in these states, every View in it, not only templates, is passed
            // to ApplyParameterExclusions in one transaction; non-templates return at once there.
            DocumentEventRouter.Instance.CreateSubscription(viewStates).Subscribe(args =>
            {
                Document document = args.Document;
                // A null document is skipped before a collector or transaction is built on it.
                if (document == null)
                    return;

                RevitExtensions.RunInTransaction(document, string.Format(Resources.UpdateViewTemplatesTransaction, ResourceSource.ExtensionIdentifier),
                    () => QueryHelpers.ForEach(new FilteredElementCollector(document).OfClass(typeof(View)).Cast<View>(), ApplyParameterExclusions));
            });

            // Registers an updater for View elements on addition and on any change, with id and
            // priority from the tables; its Changed handler applies exclusions to the changed
            // views, so templates created or edited later get the same treatment as those swept by
            // the subscription above.
            new UpdaterBuilder()
                .WithFailureText(Resources.ViewTemplateUpdaterFailure)
                .WithName(Resources.ViewTemplateUpdaterName)
                .WithId(ParameterIds.ReadString(96781))
                .WithChangePriority((ChangePriority)ConstantTable.ReadInt32(22272))
                .TriggerOn<View>(Element.GetChangeTypeElementAddition(), ConstantTable.ReadInt32(22276) != 0)
                .TriggerOn<View>(Element.GetChangeTypeAny(), ConstantTable.ReadInt32(22280) != 0)
                .Build().Changed += (sender, data) => QueryHelpers.ForEach(RevitExtensions.GetChangedElements<View>(data), ApplyParameterExclusions);

            return (Result)ConstantTable.ReadInt32(22284);
        }

        public Result OnShutdown(UIControlledApplication application)
        {
            // Writes the AppDomain-shared values back into Settings.Default, so the next OnStartup
            // merge starts from them; the entitlement cache is serialized from the current
            // session.
            Settings.Default.LogFileName = LogFileName;
            Settings.Default.CheckUpdatesEnabled = CheckUpdatesEnabled;
            Settings.Default.AutoSaveEnabled = AutoSaveEnabled;
            Settings.Default.SetupCompleted = SetupCompleted;
            Settings.Default.ProductId = ProductId;
            Settings.Default.Language = CurrentLanguage;
            Settings.Default.EntitlementCache = LorbenixSession.SerializeEntitlementCache();

            // Reversed so commands shut down in the opposite order of start-up; every command is
            // called, including any whose start-up was never reached.
            QueryHelpers.ForEach(GetRibbonCommands().Reverse(), command => command.HandleShutdown(application));

            this.SaveUserSettingsData();

            return (Result)ConstantTable.ReadInt32(22288);
        }

        private protected virtual void CaptureTopLevelStats()
        {
            // The filter count is logged only when the selection-filter pane control exists.
            SelectionFilterDockPane dockPane = DockablePaneRegistry.GetPaneControl<SelectionFilterDockPane>();
            if (dockPane != null)
            {
                TransactionWrapper.LogUsage(string.Format(ParameterIds.ReadString(96854), new SelectionFilterCommand2().InternalName, dockPane.Filters.Length),
                    ConstantTable.ReadInt32(22292) != 0);
            }

            DocumentState[] states = new DocumentState[ConstantTable.ReadInt32(22296)];
            states[ConstantTable.ReadInt32(22300)] = (DocumentState)ConstantTable.ReadInt32(22304);
            // The subscription logs per-document statistics later, for each document in the listed
            // state that passes the workset check.
            DocumentEventRouter.Instance.CreateSubscription(states).Subscribe(args =>
            {
                Document document = args.Document;
                // Documents failing HasOwnedWorksets with this stored flag are skipped, the same
                // check PrepareDocument makes with its own flag.
                if (!RevitExtensions.HasOwnedWorksets(document, ConstantTable.ReadInt32(74552) != 0))
                    return;

                TransactionWrapper.LogUsage(string.Format(ParameterIds.ReadString(239209), UsageStatistics.Current.SessionId), ConstantTable.ReadInt32(74556) != 0);
                TransactionWrapper.LogUsage(string.Concat(ParameterIds.ReadString(239246), ProductId), ConstantTable.ReadInt32(74560) != 0);

                // Keeps parameter-sync rules whose enabled flag, as 0 or 1, equals the table
                // value; both counts logged below are taken from this filtered array.
                ParameterSyncDataRule[] rules = DocumentStorageExtensions.GetConfiguration<ParameterSyncData>(document).Rules
                    .Where(rule => (rule.IsEnabled ? 1 : 0) == ConstantTable.ReadInt32(74580))
                    .ToArray();
                TransactionWrapper.LogUsage(string.Format(ParameterIds.ReadString(239263), new ParameterSyncCommand().InternalName, rules.Length),
                    ConstantTable.ReadInt32(74564) != 0);
                // Second count: filtered rules whose RuleType text emptiness, as 0 or 1, equals
                // another table value.
                TransactionWrapper.LogUsage(string.Format(ParameterIds.ReadString(239296), new ParameterSyncCommand().InternalName,
                        rules.Count(rule => (StringExtensions.IsNullOrEmpty(rule.RuleType.ToString()) ? 1 : 0) == ConstantTable.ReadInt32(74584))),
                    ConstantTable.ReadInt32(74568) != 0);
                // Macro and workset-manager rule counts are totals with no filter; the same format
                // string serves all three command counts.
                TransactionWrapper.LogUsage(string.Format(ParameterIds.ReadString(239263), new MacroExecutionCommand().InternalName,
                        DocumentStorageExtensions.GetConfiguration<MacroExecutionData>(document).Rules.Length),
                    ConstantTable.ReadInt32(74572) != 0);
                TransactionWrapper.LogUsage(string.Format(ParameterIds.ReadString(239263), new WorksetManagerCommand().InternalName,
                        DocumentStorageExtensions.GetConfiguration<WorksetManagerData>(document).Rules.Length),
                    ConstantTable.ReadInt32(74576) != 0);
            });
        }

        private void PrepareDocument(Document document)
        {
            // Only documents passing HasOwnedWorksets get the spool warning and shared parameters.
            if (!RevitExtensions.HasOwnedWorksets(document, ConstantTable.ReadInt32(22308) != 0))
                return;

            SpoolSheetManager.ShowSpoolWarning();

            // The group collects whatever transactions LoadSharedParameters commits; Assimilate
            // merges them into one undo entry named after the extension.
            TransactionGroup transGroup = new TransactionGroup(document, string.Format(Resources.LoadSharedParametersTransaction, ResourceSource.ExtensionIdentifier));
            try
            {
                TransactionStatus transactionStatus = transGroup.Start();
                LoadSharedParameters(document);

                TransactionStatus groupStatus = transGroup.Assimilate();

            }
            finally
            {
                // Disposes the group in every case, including when LoadSharedParameters throws
                // before Assimilate.
                transGroup?.Dispose();
            }
        }

        internal static bool SetupCompleted
        {
            get
            {
                // Stored in AppDomain data, so any class in the same domain sees the value; a
                // missing key reads as false through GetValueOrDefault.
                bool? completed = (bool?)AppDomain.CurrentDomain.GetData(ParameterIds.ReadString(96903));
                return completed.GetValueOrDefault();
            }

            set
            {
                AppDomain.CurrentDomain.SetData(ParameterIds.ReadString(96903), value);
            }
        }
        internal static Logger DebugLog { get; private set; }

        /// <summary>
        /// Points at DebugLog, which stays null until the first StartDebugLog call.
        /// </summary>
        internal static Logger Logger => DebugLog;

        /// <summary>
        /// Writes the title and header as the first entry of a logged run. The first call creates
        /// the session's log; a reset empties it and sets each level's switch back to its default,
        /// which a new log needs before its first line.
        /// </summary>
        internal static void StartDebugLog(string title, string header, bool reset = false, string details = "")
        {
            // Without reset, an existing log keeps its entries and the call only appends; with
            // reset, the same Logger instance is cleared rather than replaced, so references to
            // DebugLog stay valid.
            if (DebugLog == null || reset)
            {
                DebugLog = DebugLog ?? new Logger();
                DebugLog.Clear();
            }
            // Header and details are joined with no separator: header "A" and details "B" give
            // "AB", so details must carry its own spacing.
            WriteLogEntry(title, string.Concat(header, details));
        }

        /// <summary>
        /// Like the next four, forwards unchanged to StartDebugLog, so it writes a log entry and
        /// may reset the log; it shows no dialog itself.
        /// </summary>
        internal static void SetLogIDHeader(string title, string header, bool reset = false, string details = "") => StartDebugLog(title, header, reset, details);

        internal static void LogCommandStart(string title, string header, bool reset = false, string details = "") => StartDebugLog(title, header, reset, details);

        internal static void LogCommandUsage(string title, string header, bool reset = false, string details = "") => StartDebugLog(title, header, reset, details);

        internal static void ShowMessage(string title, string header, bool reset = false, string details = "") => StartDebugLog(title, header, reset, details);

        internal static void ShowBalloon(string title, string header, bool reset = false, string details = "") => StartDebugLog(title, header, reset, details);

        /// <summary>
        /// These three forward to WriteLogEntry and never reset the log.
        /// </summary>
        internal static void LogEntry(string title, string message) => WriteLogEntry(title, message);

        internal static void LogCommandEnd(string title, string message) => WriteLogEntry(title, message);

        internal static void CompleteCommand(string title, string message) => WriteLogEntry(title, message);

        /// <summary>
        /// Both forward to LogException.
        /// </summary>
        internal static void HandleException(Exception exception, string title) => LogException(exception, title);

        internal static void ReportException(Exception exception, string title) => LogException(exception, title);

        /// <summary>
        /// Both forward to LogToFile; with showMessage true, the save prompt starts with the
        /// failure text.
        /// </summary>
        internal static void ShowNotification(string logName, bool showMessage = true) => LogToFile(logName, showMessage);

        internal static void ShowTaskDialog(string logName, bool showMessage = true) => LogToFile(logName, showMessage);

        /// <summary>
        /// The name under which a command or form writes its log entries.
        /// </summary>
        internal static string GetCommandName(object source) => source.GetType().Name;

        /// <summary>
        /// The vendor under which the product's extensible-storage schemas are made and read.
        /// </summary>
        internal static string VendorId => CompanyFolder;

        /// <summary>
        /// The folder chosen in the user settings for configuration files; empty when none is set.
        /// </summary>
        internal static string ConfigurationFolder => UserSettingsDataCore?.GlobalConfigurationFolderPath;

        /// <summary>
        /// False while user settings are not loaded.
        /// </summary>
        internal static bool IsAdvancedMode => UserSettingsDataCore?.ShowInternalTools ?? false;

        /// <summary>
        /// When set, names what keeps project configurations from being saved as defaults.
        /// </summary>
        internal static string ProjectSettingsRestriction { get; set; }

        /// <summary>
        /// The theme kept in the user settings.
        /// </summary>
        internal static string ThemeName
        {
            // The getter returns null before settings load; the setter has no null check, so it
            // needs UserSettingsDataCore assigned first.
            get => UserSettingsDataCore?.ActiveDevExpressTheme;
            set => UserSettingsDataCore.ActiveDevExpressTheme = value;
        }

        /// <summary>
        /// Another application of the add-in may start before this one; both read the same stored
        /// id.
        /// </summary>
        internal static void EnsureApplicationId()
        {
            // Keeps a ProductId already set in AppDomain data and falls back to the stored setting
            // only when it is empty.
            ProductId = StringExtensions.OrIfEmpty(ProductId, Settings.Default.ProductId);
        }

        internal static void WriteLogEntry(string title, string message)
        {
            // The entry is a prefix, the title, a separator and the message, with both fixed parts
            // from the string table; it writes through Logger.Current, not DebugLog directly.
            Logger.Current.LogInfo(string.Concat(ParameterIds.ReadString(97115), title, ParameterIds.ReadString(97145), message));
        }

        internal static void LogException(Exception exception, string title)
        {
            // The exception is always logged; the prompt appears only while
            // ErrorReporting.PromptEnabled is true, and a yes copies the full exception text
            // through ErrorReporting.CopyDetails.
            Logger.Current.LogFatal(exception);
            if (ErrorReporting.PromptEnabled)
            {
                if (Logger.Confirm(string.Format(ParameterIds.ReadString(97176), exception), string.Concat(title, ParameterIds.ReadString(97255))))
                {
                    ErrorReporting.CopyDetails(exception.ToString());
                }
            }
        }

        internal static void LogToFile(string logName, bool showMessage = true)
        {
            // With no current logger, nothing is saved or shown.
            if (Logger.Current == null)
                return;

            // By case: active level means ask, and a no ends the call; no active level with
            // showMessage false shows the logging-disabled info and writes no file; no active
            // level with showMessage true writes the file without asking.
            if (Logger.Current.HasActiveLevel)
            {
                // With showMessage true, the prompt is failure text, separator, save question,
                // separator, log name; with false, the failure part is empty.
                string prompt = string.Concat(
                    showMessage ? string.Concat(Resources.LogFailurePrompt, ParameterIds.ReadString(4664)) : "",
                    Resources.SaveLogPrompt,
                    ParameterIds.ReadString(4084),
                    logName);
                if (!Logger.Confirm(prompt, Resources.SaveLogCaption))
                    return;
            }

            if (!showMessage)
            {
                if (!Logger.Current.HasActiveLevel)
                {
                    Logger.ShowInfo(Resources.LoggingDisabledMessage, Resources.LoggingDisabledCaption);
                    return;
                }
            }

            // The file name comes from the log name and the current time, with characters invalid
            // in file names removed.
            string fileName = FamilyLoadGuard.RemoveInvalidFileNameChars(string.Format(ParameterIds.ReadString(97296), logName, DateTime.Now), "");
            string path = Path.Combine(Environment.GetFolderPath((Environment.SpecialFolder)ConstantTable.ReadInt32(22332)), fileName);
            try
            {
                // Writes all current messages joined by newlines; a write failure is shown as an
                // error with the exception message and is not rethrown.
                File.WriteAllText(path, QueryHelpers.Join(Logger.Current.GetMessages(), Environment.NewLine));
                Logger.ShowInfo(string.Concat(Resources.LogSavedMessage, ParameterIds.ReadString(4653), fileName), StringHolder.Text);
            }
            catch (Exception exc)
            {
                Logger.ShowError(string.Concat(Resources.LogSaveFailedMessage, ParameterIds.ReadString(4664), exc.Message), StringHolder.Text);
            }
        }

        internal static void RegisterMessageHandlers()
        {
            // The form is created and disposed at once: only its constructor's work is needed,
            // registering bonus skins and setting the default look and feel that the
            // XtraMessageBox dialogs below use.
            using (new SkinHostForm())
            {
            }

            // From here on, MessageService calls go to the handlers below, which wrap
            // Logger.Confirm or XtraMessageBox.
            MessageService.ConfirmHandler = ConfirmMessage;
            MessageService.QuestionHandler = AskQuestion;
            MessageService.InformationHandler = ShowInformation;
            MessageService.WarningHandler = ShowWarning;
            MessageService.ErrorHandler = ShowError;
        }

        private static bool ConfirmMessage(string message = null, string caption = null)
        {
            // A null message or caption falls back to the resource defaults.
            return Logger.Confirm(message ?? Resources.DefaultConfirmMessage, caption ?? Resources.DefaultConfirmCaption);
        }

        private static bool AskQuestion(string message, string caption = null)
        {
            // Returns true only when the dialog result, as int, equals the table value, and false
            // for any other result. In all four helpers the caption is prefix, separator, then the
            // given caption or its default.
            return (int)XtraMessageBox.Show(message,
                string.Concat(Resources.MessageCaptionPrefix, ParameterIds.ReadString(43781), caption ?? Resources.QuestionCaption),
                (System.Windows.Forms.MessageBoxButtons)ConstantTable.ReadInt32(22336),
                (System.Windows.Forms.MessageBoxIcon)ConstantTable.ReadInt32(22340)) == ConstantTable.ReadInt32(22344);
        }

        private static void ShowInformation(string message, string caption = null)
        {
            XtraMessageBox.Show(message,
                string.Concat(Resources.MessageCaptionPrefix, ParameterIds.ReadString(43781), caption ?? Resources.InformationCaption),
                (System.Windows.Forms.MessageBoxButtons)ConstantTable.ReadInt32(22348),
                (System.Windows.Forms.MessageBoxIcon)ConstantTable.ReadInt32(22352));
        }

        private static void ShowWarning(string message, string caption = null)
        {
            XtraMessageBox.Show(message,
                string.Concat(Resources.MessageCaptionPrefix, ParameterIds.ReadString(43781), caption ?? Resources.WarningCaption),
                (System.Windows.Forms.MessageBoxButtons)ConstantTable.ReadInt32(22356),
                (System.Windows.Forms.MessageBoxIcon)ConstantTable.ReadInt32(22360));
        }

        /// <summary>
        /// Button and icon kinds for each helper come from separate table entries.
        /// </summary>
        private static void ShowError(string message, string caption = null)
        {
            XtraMessageBox.Show(message,
                string.Concat(Resources.MessageCaptionPrefix, ParameterIds.ReadString(43781), caption ?? Resources.ErrorCaption),
                (System.Windows.Forms.MessageBoxButtons)ConstantTable.ReadInt32(22364),
                (System.Windows.Forms.MessageBoxIcon)ConstantTable.ReadInt32(22368));
        }

        private static void ApplyParameterExclusions(View view)
        {
            // Only templates carry non-controlled parameter ids; other views return untouched,
            // which lets callers pass every View.
            if (!view.IsTemplate)
                return;

            // Starts from the ids the template already leaves uncontrolled, so the call below adds
            // to them and drops none.
            HashSet<ElementId> excludedIds = CollectionHelper.ToHashSet(view.GetNonControlledTemplateParameterIds());
            // Candidates are the view's parameters, filtered on membership in that set against a
            // table value, then by IsSharedParameter's name prefixes.
            ElementId[] sharedParameterIds = view.Parameters.Cast<Parameter>()
                .Where(parameter => (excludedIds.Contains(parameter.Id) ? 1 : 0) == ConstantTable.ReadInt32(74604))
                .Where(IsSharedParameter)
                .Select(parameter => parameter.Id)
                .ToArray();

            // Skipped when nothing matches, so the view is not written to; this matters because
            // the updater and the document subscription call it for every changed or found view.
            if (sharedParameterIds.Any())
            {
                view.SetNonControlledTemplateParameterIds(excludedIds.Concat(sharedParameterIds).ToList());
            }
        }

        private static bool IsSharedParameter(Parameter parameter)
        {
            // A name starting with the first or second prefix returns the table flag; otherwise
            // the result is whether it starts with the third prefix. Matching uses the name only,
            // with the culture-sensitive StartsWith overload.
            if (!parameter.Definition.Name.StartsWith(ParameterIds.ReadString(239361)))
            {
                if (!parameter.Definition.Name.StartsWith(ParameterIds.ReadString(239368)))
                {
                    return parameter.Definition.Name.StartsWith(ParameterIds.ReadString(239375));
                }
            }
            return ConstantTable.ReadInt32(74588) != 0;
        }

        internal static bool AutoLogEnabled
        {
            get
            {
                // Same AppDomain storage as SetupCompleted; unset reads as false.
                bool? enabled = (bool?)AppDomain.CurrentDomain.GetData(ParameterIds.ReadString(97359));
                return enabled.GetValueOrDefault();
            }

            set
            {
                AppDomain.CurrentDomain.SetData(ParameterIds.ReadString(97359), value);

                if (value)
                {
                    // Setting true hands the watcher, under a stored key, a local function that
                    // later assigns the flag from the table; setting false only stores the value.
                    ApplicationInfo.AppWatcherInstance.Tick(ParameterIds.ReadString(97432), EnableAutoLog);

                    void EnableAutoLog()
                    {
                        AutoLogEnabled = ConstantTable.ReadInt32(74592) != 0;
                    }
                }
            }
        }

        /// <summary>
        /// Keys come from the table; a duplicate would make the initializer's Add throw when the
        /// class is first initialized.
        /// </summary>
        internal static Dictionary<Languages, string>
            LanguagesLookup { get; } = new Dictionary<Languages, string>
            {
                { (Languages)ConstantTable.ReadInt32(22388), Resources.LanguageAutoDetect },
                { (Languages)ConstantTable.ReadInt32(22392), Resources.LanguageEnglish },
                { (Languages)ConstantTable.ReadInt32(22396), Resources.LanguageFrench },
            };

        internal static Languages
            CurrentLanguage
        {
            get
            {
                // An AppDomain value wins over the stored setting; the setter below stores an int,
                // matching this cast.
                int? stored = (int?)AppDomain.CurrentDomain.GetData(ParameterIds.ReadString(97491));
                Languages language = stored.HasValue
                    ? (Languages)stored.GetValueOrDefault()
                    : Settings.Default.Language;
                int languageValue = (int)language;
                // An int matching no member returns default(Languages), which is AutoDetect (0): a
                // stored 5 reads as AutoDetect. The DefaultIfEmpty value applies only if GetValues
                // yields nothing.
                return EnumValues.GetValues<Languages>().DefaultIfEmpty((Languages)ConstantTable.ReadInt32(22372))
                    .FirstOrDefault(lang => (int)lang == languageValue);
            }

            set => AppDomain.CurrentDomain.SetData(ParameterIds.ReadString(97491), (int)value);
        }

        private static Assembly DevExpressResolveHandler(object sender, ResolveEventArgs args)
        {
            AssemblyName assemblyName = new AssemblyName(args.Name);
            if (!assemblyName.Name.StartsWith(ParameterIds.ReadString(97564), (StringComparison)ConstantTable.ReadInt32(22376))
                || !StringExtensions.IsEqualTo(assemblyName.Name, ParameterIds.ReadString(97585)))
            {
                return null;
            }
            // The path is the add-in folder, the current UI culture's name and the assembly's
            // simple name, with the extension added when missing: culture fr-FR and name N give
            // the add-in folder, then fr-FR, then N plus the extension.
            var path = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)
                , CultureInfo.CurrentUICulture.Name, assemblyName.Name);

            if (!path.EndsWith(ParameterIds.ReadString(97604), (StringComparison)ConstantTable.ReadInt32(22380)))
            {
                path = string.Concat(path, ParameterIds.ReadString(97604));
            }

            // Returns null when the file is absent, so the runtime can try other resolve handlers
            // or fail as usual.
            if (File.Exists(path))
            {
                return Assembly.LoadFile(path);
            }

            return null;
        }

        /// <summary>
        /// Parsed where a satellite assembly is looked up, so that the hidden version string stops
        /// that lookup only, not ApplicationBase's initialization.
        /// </summary>
        private static Version DevExpressVersion => Version.Parse(ParameterIds.ReadString(97905));

        private static void AssemblyLoad(object sender, AssemblyLoadEventArgs args)
        {
            var info = args.LoadedAssembly.FullName;
            if (!info.StartsWith(ParameterIds.ReadString(97564), (StringComparison)ConstantTable.ReadInt32(22384))
                || StringExtensions.IsEqualTo(info, ParameterIds.ReadString(97585)))
            {
                return;
            }

            // The satellite lookup uses the culture mapped by ToSupportedCulture and the version
            // parsed by DevExpressVersion on each call.
            var cInfo = RibbonExtensions.ToSupportedCulture(CultureInfo.CurrentUICulture);
            var assembly = args.LoadedAssembly.GetSatelliteAssembly(cInfo, DevExpressVersion);
        }

        internal static string LogFileName
        {
            get
            {
                // The as cast gives null when the key is unset or holds no string.
                return AppDomain.CurrentDomain.GetData(ParameterIds.ReadString(97613)) as string;
            }
            set
            {
                AppDomain.CurrentDomain.SetData(ParameterIds.ReadString(97613), value);
            }
        }

        internal static bool CheckUpdatesEnabled
        {
            get
            {
                bool? enabled = (bool?)AppDomain.CurrentDomain.GetData(ParameterIds.ReadString(97686));
                return enabled.GetValueOrDefault();
            }
            set
            {
                AppDomain.CurrentDomain.SetData(ParameterIds.ReadString(97686), value);
            }
        }

        internal static bool AutoSaveEnabled
        {
            get
            {
                bool? enabled = (bool?)AppDomain.CurrentDomain.GetData(ParameterIds.ReadString(97759));
                return enabled.GetValueOrDefault();
            }
            set
            {
                AppDomain.CurrentDomain.SetData(ParameterIds.ReadString(97759), value);
            }
        }

        internal static string ProductId
        {
            get
            {
                return AppDomain.CurrentDomain.GetData(ParameterIds.ReadString(97832)) as string;
            }
            set
            {
                AppDomain.CurrentDomain.SetData(ParameterIds.ReadString(97832), value);
            }
        }

        /// <summary>
        /// Reads and writes the file of the global user settings, which sits beside the add-in.
        /// </summary>
        internal static class UserSettingsManager
        {
            /// <summary>
            /// Reads the file named by GlobalUserSettingsFileName through JsonHelper with both
            /// options false.
            /// </summary>
            internal static T ReadFile<T>() where T : GlobalUserSettingsDataBase
                => JsonHelper.ReadFile<T>(GlobalUserSettingsDataBase.GlobalUserSettingsFileName, false, false);

            /// <summary>
            /// Write errors are swallowed unless throwOnError is true; because of the exception
            /// filter, with true the original exception propagates unchanged.
            /// </summary>
            internal static void WriteFile<T>(T settings, bool throwOnError) where T : GlobalUserSettingsDataBase
            {
                try
                {
                    JsonHelper.WriteFile(settings, GlobalUserSettingsDataBase.GlobalUserSettingsFileName);
                }
                catch (Exception) when (!throwOnError)
                {
                }
            }

            internal static class Commander
            {
                /// <summary>
                /// Folder of the executing assembly, taken from its Location.
                /// </summary>
                internal static string RunningAssemblyPath => Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            }

            internal static class UserSettingsService
            {
                /// <summary>
                /// Name and extension are kept apart; joined, they give UserSettings.json.
                /// </summary>
                internal const string UserSettingsFileName = "UserSettings";

                internal const string UserSettingsFileExtension = ".json";
            }
        }

        /// <summary>
        /// RegisterMessageHandlers uses it only for its constructor's side effects and never shows
        /// it.
        /// </summary>
        internal sealed class SkinHostForm : XtraForm
        {
            internal const string DefaultSkinName = "Visual Studio 2013 Light";

            public SkinHostForm()
            {
                // Bonus skins are registered before SetSkin, so a skin from that library can be
                // applied.
                DevExpress.UserSkins.BonusSkins.Register();
                SetSkin(ApplicationBase.ProductId);
            }

            public static void SetSkin(string skinName)
            {
                // Changes UserLookAndFeel.Default, which DevExpress controls and message boxes
                // that follow the default look and feel pick up.
                UserLookAndFeel.Default.SetSkinStyle(skinName);
            }

            public static string[] GetSkinNames()
            {
                // Names of all registered skins, sorted with the default string comparer.
                return SkinManager.Default.Skins.Cast<SkinContainer>()
                    .Select(skin => skin.SkinName)
                    .OrderBy(name => name)
                    .ToArray();
            }
        }

        /// <summary>
        /// Values are stored as int in AppDomain data and as a Languages setting, so existing
        /// numbers must stay the same.
        /// </summary>
        [Serializable]
        public enum Languages
        {
            AutoDetect = 0,
            English = 1,
            French = 2,
        }

        internal struct SharedParameterNames
        {
            /// <summary>
            /// Every name except LbsId starts with this prefix.
            /// </summary>
            private const string Prefix = "alleBex_";
            public const string AssemblyGroup = Prefix + "AssemblyGroup";
            public const string CategoryId = Prefix + "CategoryId";
            public const string SubCategoryId = Prefix + "SubCategoryId";
            public const string Offset = Prefix + "Offset";
            public const string ConfigurationId = Prefix + "ConfigurationId";
            public const string Description = Prefix + "Description";
            public const string DescriptionTwo = Prefix + "DescriptionTwo";
            public const string Length = Prefix + "Length";
            public const string LbsId = "eV_LBS_Id";
        }
    }
}
