using System;

namespace alleBex.Core.Revit
{
    /// <summary>
    /// The user's hot-key settings, kept with the global user settings.
    /// </summary>
    [Serializable]
    public class HotKeySettings
    {
    }
}
