namespace alleBex
{
    /// <summary>
    /// The crash report of this session; notes name where a failure was met.
    /// </summary>
    internal sealed class CrashReporter
    {
        internal static CrashReporter Current { get; } = new CrashReporter();

        internal string ClientNotes { get; private set; }

        internal void SetClientNotes(string notes)
        {
            ClientNotes = notes;
        }
    }
}
