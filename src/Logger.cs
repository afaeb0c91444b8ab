namespace alleBex
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    /// <summary>
    /// Keeps leveled log lines, per-level on/off switches and per-level "has logged" flags in
    /// shared storage, so every Logger instance sees the same data.
    /// </summary>
    internal class Logger
    {
        private const string PrimaryId = "0C1F35D1-A969-7D3A-EFC1-968EE3B26ABA";
        private const string SecondaryId = "9069C689-1A1F-4ED8-ADA0-B3ED205C5381";
        private const string TertiaryId = "44557703-3C77-90A5-35F6-C466CCC882FE";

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
                // Fetched from shared storage on every access; if nothing is stored under this key
                // yet, a new list is created and stored so later reads return the same list.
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

        private Dictionary<int, bool> LevelStates
        {
            get
            {
                // Maps each level's integer value to whether that level has written since the last
                // reset.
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
                // Maps each level's integer value to whether writing at that level is allowed.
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
            // True once any level has recorded a write since the last reset.
            get { return ValueHolder104.Invoke(LevelStates).Any(active => active); }
        }

        public void Clear()
        {
            // Lines are dropped before the flags are reset, so no stored message outlives a
            // cleared state.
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
            QueryHelpers.ForEach<LogLevel>(EnumValues.GetValues<LogLevel>(), ResetState);
        }

        public void ResetFilters()
        {
            QueryHelpers.ForEach<LogLevel>(EnumValues.GetValues<LogLevel>(), ResetFilter);
        }

        public void SetLevelEnabled(LogLevel level, bool enabled)
        {
            PondHolder.Invoke(LevelFilters, (int) level, enabled);
        }

        public void WriteText(LogLevel level, string text)
        {
            // A level whose switch is off writes nothing and leaves its state flag unchanged.
            if (!KeenBeacon.Invoke(LevelFilters, (int) level))
                return;

            // The state flag is set before any line is stored, so it is set even when the text has
            // no lines.
            PondHolder.Invoke(LevelStates, (int) level, ConstantTable.Get(904) != 0);

            // One prefix is built per call and shared by every line of the text, so a multi-line
            // message gets one entry per line with identical headers.
            string logentry = Holder0287.Create(ParameterIds.Get(3984), Holder0897.Create(), NotchCutter.Invoke(level.ToString()), ContextProvider2.Create());

            StringReader sr = ContextHolder046.Create(text);
            try
            {
                string line;
                while ((line = KeystoneVoussoir.Invoke(sr)) != null)
                {
                    string entry = SentinelHolder058.Create(logentry, line);
                    SingletonHolder1184.Invoke(Messages, entry);
                }
            }
            finally
            {
                // Disposes the reader even if storing a line throws.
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
            // A level's filter is set by whether it equals one configured level, and the table
            // decides whether that match means on or off.
            PondHolder.Invoke(LevelFilters,
            (int) level, ((int) level == ConstantTable.Get(932) ? 1 : 0) == ConstantTable.Get(936));
        }
    }
}
