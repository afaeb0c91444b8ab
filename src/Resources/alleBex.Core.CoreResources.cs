// Stands in for the missing resource file: each text returns its own name.
using System.IO;
using alleBex.Resources;

namespace alleBex.Core
{
    /// <summary>
    /// Every text here is the name of its own method through nameof, so renaming a method changes
    /// the text shown. The arguments are never read.
    /// </summary>
    internal static class CoreResources
    {
        internal static Stream GetApplicationIconStream() => BlankImage.IcoStream;
        internal static string GetProgressDialogTitle() => nameof(GetProgressDialogTitle);
        internal static string GetProgressDialogInitialMessage() => nameof(GetProgressDialogInitialMessage);
        internal static string GetProgressDialogInfoMessage(string info) => nameof(GetProgressDialogInfoMessage);
        /// <summary>
        /// ratio, position and maximum do not affect the result. A zero or negative maximum gives
        /// the same text as any other value.
        /// </summary>
        internal static string GetProgressDialogProgressMessage(double ratio, double position, int maximum) => nameof(GetProgressDialogProgressMessage);
        internal static string GetProgressDialogElapsedTimeMessage(int minutes, int seconds) => nameof(GetProgressDialogElapsedTimeMessage);
        internal static string GetProgressDialogCanceledMessage() => nameof(GetProgressDialogCanceledMessage);
    }
}
