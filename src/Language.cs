// Stands in for the missing language resources: each text returns its own name.
namespace alleBex
{
    internal static class Language
    {
        internal static LanguageTexts IsDebuggerEnabled { get; } = new LanguageTexts();

        internal sealed class LanguageTexts
        {
            /// <summary>
            /// The name of the add-in's own 3D view.
            /// </summary>
            internal string Lang_0529 => nameof(Lang_0529);
        }
    }
}
