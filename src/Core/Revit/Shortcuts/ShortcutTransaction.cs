using System;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.Framework;

namespace alleBex.Core.Revit.Shortcuts
{
    /// <summary>
    /// The user's shortcuts; also the availability class of the shortcut settings command, which
    /// needs no open document.
    /// </summary>
    [Serializable]
    public class ShortcutTransaction : ConfigurationData, IExternalCommandAvailability
    {
        public UserShortcut[] Preferences { get; set; } = Array.Empty<UserShortcut>();

        public bool IsCommandAvailable(UIApplication applicationData, CategorySet selectedCategories)
        {
            return true;
        }
    }
}
