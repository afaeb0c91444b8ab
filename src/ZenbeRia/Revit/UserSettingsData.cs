namespace alleBex.ZenbeRia.Revit
{
    /// <summary>
    /// The integration's settings of the user, kept in a file between sessions.
    /// </summary>
    internal class UserSettingsData
    {
        /// <summary>
        /// Whether the last export was written to a local file instead of being sent.
        /// </summary>
        public bool ExportWriteLocally { get; set; }
    }
}
