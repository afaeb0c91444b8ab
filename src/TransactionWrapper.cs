namespace alleBex
{
    /// <summary>
    /// Records which features are used. Entries go to the log, at info level when marked and at
    /// debug level otherwise.
    /// </summary>
    internal static class TransactionWrapper
    {
        /// <summary>
        /// The machine key that usage is recorded under; cleared when the machine key changes.
        /// </summary>
        internal static string CachedKey { get; set; }

        public static void LogUsage(string entry, bool marked)
        {
            if (marked)
            {
                Logger.Instance?.LogInfo(entry);
            }
            else
            {
                Logger.Instance?.LogDebug(entry);
            }
        }

        public static void Track(string entry, bool marked) => LogUsage(entry, marked);

        public static void Run(string entry, bool marked) => LogUsage(entry, marked);

        /// <summary>
        /// The value of a feature switch. No switches are known here, so every feature reads its
        /// default.
        /// </summary>
        public static bool QueryFlag(string feature, bool defaultValue)
        {
            return defaultValue;
        }
    }
}
