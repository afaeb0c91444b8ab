/*
 * Keeps a per-session debug log and shows DevExpress message boxes. The message list and two
 * per-level flag maps are fetched through KeyBuilder under keys from ParameterIds, and each is
 * created on the first read that finds none. WriteText checks a level's filter flag, sets that
 * level's state flag, and appends one prefixed entry for each line of text. ResetStates and
 * ResetFilters give every level its starting flags. The static members are aliases that funnel
 * into Confirm, DangerPrompt, ShowInfo, ShowWarning and ShowError, and all of these build their
 * title in ShowBox.
 */
namespace alleBex
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;

    internal class Logger
    {
        private const string PrimaryId = "0C1F35D1-A969-7D3A-EFC1-968EE3B26ABA";
        private const string SecondaryId = "9069C689-1A1F-4ED8-ADA0-B3ED205C5381";
        private const string TertiaryId = "44557703-3C77-90A5-35F6-C466CCC882FE";

        /// <summary>
        /// The levels are used as int keys in both flag maps, numbered in declaration order: Info
        /// is 0 and Debug is 4, so Warn is stored under key 1.
        /// </summary>
        public enum LogLevel
        {
            Info,
            Warn,
            Error,
            Fatal,
            Debug
        }

        private List<string> Messages
        {
            get
            {
                // When the lookup yields no list, a new one is made and handed to StaticHolder0684
                // under the same key. Later reads can then get that list back instead of starting
                // empty again.
                var messages = StringListCaster.AsStringList(KeyBuilder.Invoke(InstanceHolder11011.Create(), ParameterIds.Get(3765)));
                if (messages == null)
                {
                    messages = Marker088.Create();
                    StaticHolder0684.Invoke(InstanceHolder11011.Create(), ParameterIds.Get(3765), messages);
                }

                return messages;
            }
        }

        public IEnumerable<string> GetMessages()
        {
            return Messages.AsEnumerable();
        }

        /// <summary>
        /// State flags record which levels have been written, while the filter flags below decide
        /// which levels may be written at all.
        /// </summary>
        private Dictionary<int, bool> LevelStates
        {
            get
            {
                var states = IntBoolMapCaster.AsIntBoolMap(KeyBuilder.Invoke(InstanceHolder11011.Create(), ParameterIds.Get(3838)));
                if (states == null)
                {
                    states = Holder1268.Create();
                    StaticHolder0684.Invoke(InstanceHolder11011.Create(), ParameterIds.Get(3838), states);
                }

                return states;
            }
        }

        private Dictionary<int, bool> LevelFilters
        {
            get
            {
                var filters = IntBoolMapCaster.AsIntBoolMap(KeyBuilder.Invoke(InstanceHolder11011.Create(), ParameterIds.Get(3911)));
                if (filters == null)
                {
                    filters = Holder1268.Create();
                    StaticHolder0684.Invoke(InstanceHolder11011.Create(), ParameterIds.Get(3911), filters);
                }

                return filters;
            }
        }

        public bool HasActiveLevel
        {
            // True as soon as any level's state flag is true. An empty map gives false.
            get { return ValueHolder104.Invoke(LevelStates).Any(active => active); }
        }

        public void Clear()
        {
            // The message list is handled first. Then both flag maps go back to their starting
            // values, so a filter set by SetLevelEnabled does not survive Clear.
            SelfHolder73.Invoke(Messages);
            ResetStates();
            ResetFilters();
        }

        public bool IsLevelActive(LogLevel level)
        {
            return KeenBeacon.Invoke(LevelStates, (int) level);
        }

        public void ResetStates()
        {
            // Runs ResetState once for each of the five LogLevel values.
            QueryHelpers.ForEach<LogLevel>(EnumValues.GetValues<LogLevel>(), ResetState);
        }

        public void ResetFilters()
        {
            QueryHelpers.ForEach<LogLevel>(EnumValues.GetValues<LogLevel>(), ResetFilter);
        }

        public void SetLevelEnabled(LogLevel level, bool enabled)
        {
            // Only the filter map changes here; the state map changes when WriteText actually
            // runs.
            PondHolder.Invoke(LevelFilters, (int) level, enabled);
        }

        public void WriteText(LogLevel level, string text)
        {
            // A level whose filter flag is false is dropped before anything is recorded, so
            // neither its state nor the message list changes.
            if (!KeenBeacon.Invoke(LevelFilters, (int) level))
                return;

            PondHolder.Invoke(LevelStates, (int) level, ConstantTable.Get(904) != 0);

            // The prefix is built once per call and shared by every line, so all lines of one call
            // carry the same level name and the same values from Holder0897 and ContextProvider2.
            string logentry = Holder0287.Create(ParameterIds.Get(3984), Holder0897.Create(), NotchCutter.Invoke(level.ToString()), ContextProvider2.Create());

            StringReader sr = ContextHolder046.Create(text);
            try
            {
                string line;
                // The text is read line by line until the reader yields null. Text "a\nb" gives
                // two entries, each made of the prefix and one line.
                while ((line = KeystoneVoussoir.Invoke(sr)) != null)
                {
                    string entry = SentinelHolder058.Create(logentry, line);
                    SingletonHolder1184.Invoke(Messages, entry);
                }
            }
            finally
            {
                // Runs even when appending throws, so the reader is always passed to
                // GestureTracker.
                if (sr != null)
                    GestureTracker.Invoke(sr);
            }
        }

        public void LogInfo(string text)
        {
            WriteText(LogLevel.Info, text);
        }

        public void LogWarn(Exception exception)
        {
            // The exception is turned into text by ElementIdFormatter and then goes through the
            // same Warn filter as plain text; LogError and LogFatal follow the same pattern.
            LogWarn(ElementIdFormatter.Invoke(exception));
        }

        public void LogWarn(string text)
        {
            WriteText(LogLevel.Warn, text);
        }

        public void LogError(Exception exception)
        {
            LogError(ElementIdFormatter.Invoke(exception));
        }

        public void LogError(string text)
        {
            WriteText(LogLevel.Error, text);
        }

        public void LogFatal(Exception exception)
        {
            LogFatal(ElementIdFormatter.Invoke(exception));
        }

        public void LogFatal(string text)
        {
            WriteText(LogLevel.Fatal, text);
        }

        public void LogDebug(string text)
        {
            WriteText(LogLevel.Debug, text);
        }

        private void ResetState(LogLevel level)
        {
            PondHolder.Invoke(LevelStates, (int) level, ConstantTable.Get(928) != 0);
        }

        private void ResetFilter(LogLevel level)
        {
            // Only the level whose number equals the first constant yields 1; every other level
            // yields 0. Each result is then compared with the second constant, and that comparison
            // becomes the level's filter flag.
            PondHolder.Invoke(LevelFilters,
            (int) level, ((int) level == ConstantTable.Get(932) ? 1 : 0) == ConstantTable.Get(936));
        }

        /// <summary>
        /// The log of the running session, started by ApplicationBase.StartDebugLog; null before
        /// that.
        /// </summary>
        internal static Logger Current => Core.Revit.Framework.ApplicationBase.DebugLog;

        /// <summary>
        /// Alias of Current, so it is also null until the debug log is started.
        /// </summary>
        internal static Logger Instance => Current;

        /// <summary>
        /// These instance aliases route to the level methods: Debug and Trace write at Debug, Write
        /// and SetText at Info, Warning at Warn and Error at Error. Each passes the same filter
        /// check.
        /// </summary>
        internal void Debug(string text) => LogDebug(text);

        internal void Trace(string text) => LogDebug(text);

        internal void Write(string text) => LogInfo(text);

        internal void SetText(string text) => LogInfo(text);

        internal void Warning(string text) => LogWarn(text);

        internal void Warning(Exception exception) => LogWarn(exception);

        internal void Error(Exception exception) => LogError(exception);

        // Format strings whose {0} is the name of the command the message is about.
        internal static string ErrorFormat => "{0}";

        internal static string InformationFormat => "{0}";

        /// <summary>
        /// Asks a yes/no question; true when the user answers yes. Without a message the user is
        /// asked to confirm discarding the changes.
        /// </summary>
        internal static bool Confirm(string message, string caption)
            => ShowBox(message ?? Core.Revit.Resources.DefaultConfirmMessage, caption, Core.Revit.Resources.DefaultConfirmCaption, null,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;

        /// <summary>
        /// These aliases all call Confirm, so a null message is replaced by the default
        /// confirmation text.
        /// </summary>
        internal static bool ConfirmDiscardChanges(string message, string caption) => Confirm(message, caption);

        internal static bool Ask(string message, string caption) => Confirm(message, caption);

        internal static bool AskQuestion(string message, string caption) => Confirm(message, caption);

        internal static bool AskYesNo(string message, string caption) => Confirm(message, caption);

        internal static bool ShowQuestion(string message, string caption) => Confirm(message, caption);

        internal static bool Prompt(string message, string caption) => Confirm(message, caption);

        internal static bool ShowMessageBox(string message, string caption) => Confirm(message, caption);

        /// <summary>
        /// Unlike Confirm, a null message is passed through unchanged, and the default caption and
        /// icon are the warning ones.
        /// </summary>
        internal static bool DangerPrompt(string message, string caption)
            => ShowBox(message, caption, Core.Revit.Resources.WarningCaption, null, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes;

        /// <summary>
        /// The result of the box is ignored because it only has an OK button.
        /// </summary>
        internal static void ShowInfo(string message, string caption)
            => ShowBox(message, caption, Core.Revit.Resources.InformationCaption, null, MessageBoxButtons.OK, MessageBoxIcon.Information);

        /// <summary>
        /// When the second argument is a string, the compiler picks this overload over the object
        /// one, so a caption is never taken as an owner.
        /// </summary>
        internal static void Information(string message, string caption) => ShowInfo(message, caption);

        /// <summary>
        /// Shows the message over the given window, for callers that pass their form instead of a
        /// caption.
        /// </summary>
        internal static void Information(string message, object owner)
            => ShowBox(message, null, Core.Revit.Resources.InformationCaption, owner as IWin32Window, MessageBoxButtons.OK, MessageBoxIcon.Information);

        internal static void Info(string message, string caption) => ShowInfo(message, caption);

        internal static void ShowInformation(string message, string caption) => ShowInfo(message, caption);

        internal static void ShowInformationMessageBox(string message, string caption) => ShowInfo(message, caption);

        internal static void DisplayInformation(string message, string caption) => ShowInfo(message, caption);

        internal static void ShowNotice(string message, string caption) => ShowInfo(message, caption);

        internal static void ShowMessage(string message, string caption) => ShowInfo(message, caption);

        internal static void Show(string message, string caption) => ShowInfo(message, caption);

        internal static void Notify(string message, string caption) => ShowInfo(message, caption);

        internal static void Send(string message, string caption) => ShowInfo(message, caption);

        /// <summary>
        /// The two-argument static Log, LogInfo and Write show a box and add nothing to the session
        /// log. Only the one-argument instance methods write entries.
        /// </summary>
        internal static void Log(string message, string caption) => ShowInfo(message, caption);

        internal static void LogInfo(string message, string caption) => ShowInfo(message, caption);

        internal static void Write(string message, string caption) => ShowInfo(message, caption);

        /// <summary>
        /// Shows the message on a window that stays above the other windows.
        /// </summary>
        internal static void DisplayInformationAlwaysOnTop(string message, string caption)
        {
            // This form is not shown itself. It only serves as the owner of the modal box and is
            // disposed once the box returns.
            using (Form owner = new Form { TopMost = true })
            {
                ShowBox(message, caption, Core.Revit.Resources.InformationCaption, owner, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        internal static void ShowWarning(string message, string caption)
            => ShowBox(message, caption, Core.Revit.Resources.WarningCaption, null, MessageBoxButtons.OK, MessageBoxIcon.Warning);

        /// <summary>
        /// Warning and Error with two arguments are the static box methods; the one-argument
        /// instance versions write to the log instead.
        /// </summary>
        internal static void Warning(string message, string caption) => ShowWarning(message, caption);

        internal static void Warn(string message, string caption) => ShowWarning(message, caption);

        internal static void WarningPrompt(string message, string caption) => ShowWarning(message, caption);

        internal static void ShowProblemMessageBox(string message, string caption) => ShowWarning(message, caption);

        internal static void ShowError(string message, string caption)
            => ShowBox(message, caption, Core.Revit.Resources.ErrorCaption, null, MessageBoxButtons.OK, MessageBoxIcon.Error);

        internal static void Error(string message, string caption) => ShowError(message, caption);

        /// <summary>
        /// The exception's Message is read directly, so a null exception throws before any box
        /// appears.
        /// </summary>
        internal static void Error(Exception exception, string caption) => ShowError(exception.Message, caption);

        /// <summary>
        /// Shows the error over the given window, for callers that pass their form instead of a
        /// caption.
        /// </summary>
        internal static void Error(string message, object owner)
            => ShowBox(message, null, Core.Revit.Resources.ErrorCaption, owner as IWin32Window, MessageBoxButtons.OK, MessageBoxIcon.Error);

        internal static void Fail(string message, string caption) => ShowError(message, caption);

        internal static void LogError(string message, string caption) => ShowError(message, caption);

        /// <summary>
        /// Every message box has the product's caption prefix; an empty caption takes the kind's
        /// default caption.
        /// </summary>
        private static DialogResult ShowBox(string message, string caption, string defaultCaption, IWin32Window owner, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // For example, with an empty caption the title is the prefix, then the text read by
            // ParameterIds.ReadString, then defaultCaption. string.Concat treats null parts as
            // empty.
            string title = string.Concat(Core.Revit.Resources.MessageCaptionPrefix, ParameterIds.ReadString(43781), StringExtensions.OrIfEmpty(caption, defaultCaption));
            // When owner is null, as with the plain caption overloads or an owner that is not an
            // IWin32Window, the box is shown without an owner window.
            return XtraMessageBox.Show(owner, message, title, buttons, icon);
        }
    }
}
