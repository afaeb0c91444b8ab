// Stands in for the missing resource file: each text returns its own name.
using System.IO;
using alleBex.Resources;

namespace alleBex
{
    /// <summary>
    /// The labels of the Family Browser: its name, the caption of its messages and transactions,
    /// its help link and its icon.
    /// </summary>
    internal class TransactionLabels
    {
        internal string InternalName => nameof(InternalName);
        internal string DialogStyle => nameof(DialogStyle);
        internal string OnlineHelp => nameof(OnlineHelp);
        internal Stream IconStream => BlankImage.PngStream;
    }
}
