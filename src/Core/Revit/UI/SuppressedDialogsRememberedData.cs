using System;

namespace alleBex.Core.Revit.UI
{
    /// <summary>
    /// The suppressible messages that the user chose not to see again, kept in the user settings.
    /// </summary>
    [Serializable]
    public class SuppressedDialogsRememberedData
    {
        public SuppressibleDialogMessage[] SuppressedMessages { get; set; } = Array.Empty<SuppressibleDialogMessage>();
    }

    /// <summary>
    /// One suppressed message and the answer that it gives while suppressed.
    /// </summary>
    [Serializable]
    public class SuppressibleDialogMessage
    {
        public string Id { get; set; }

        public bool Result { get; set; }
    }
}
