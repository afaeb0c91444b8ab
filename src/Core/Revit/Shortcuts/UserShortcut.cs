/*
 * Represents a user shortcut that is persisted through serialization. The icon and file paths are
 * stored in the collapsed form given by ResourceSource, and XmlIgnore'd wrapper properties expand
 * them on read. A change tracker, created in the constructor, asks GetChangesSummary for a
 * message, which is produced only when a file path exists without a display name.
 */
using System;
using System.Xml.Serialization;
using alleBex.Core.Revit.UI;

#nullable disable
namespace alleBex.Core.Revit.Shortcuts;

[Serializable]
public class UserShortcut : IStatusProvider
{
    /// <summary>
    /// Excluded from serialization, so the constructor creates a new tracker for each instance.
    /// </summary>
    [NonSerialized]
    private readonly ChangeTracker _statusInfo;

    public UserShortcut()
    {
        // The lambda defers to GetChangesSummary, so the summary uses property values at call
        // time, not at construction.
        _statusInfo = new ChangeTracker(enableTracking: true, () => GetChangesSummary());
    }

    public int Order { get; set; }

    public string DisplayName { get; set; } = "";

    public string IconPathValue { get; set; } = "";

    [XmlIgnore]
    [TrackedProperty]
    public string IconPath
    {
        get => ResourceSource.ExpandPath(IconPathValue);
        // The setter collapses the path before storing it, so IconPathValue, which is serialized,
        // holds only the collapsed form.
        set => IconPathValue = ResourceSource.CollapsePath(value);
    }

    public string FilePathValue { get; set; } = "";

    [TrackedProperty]
    [XmlIgnore]
    public string FilePath
    {
        get => ResourceSource.ExpandPath(FilePathValue);
        set => FilePathValue = ResourceSource.CollapsePath(value);
    }

    [XmlIgnore]
    [TrackedProperty]
    public ChangeTracker StatusInfo => _statusInfo;

    private string GetChangesSummary()
    {
        if (!StringExtensions.IsNullOrEmpty(FilePath))
        {
            string filePathName = GridBinder.GetDisplayName<UserShortcut, string>(this, s => s.FilePath);
            if (StringExtensions.IsNullOrEmpty(DisplayName))
            {
                return string.Format(ShortcutResources.MissingDisplayNameFormat, GridBinder.GetDisplayName<UserShortcut, string>(this, s => s.DisplayName), filePathName);
            }
        }
        // Null means nothing to report: either no file path is set or a display name is present.
        return null;
    }
}
