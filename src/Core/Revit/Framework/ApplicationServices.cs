using System;
using System.Collections.Generic;

namespace alleBex.Core.Revit.Framework
{
    /// <summary>
    /// The application classes that have started in this session.
    /// </summary>
    internal static class ApplicationRegistry
    {
        static readonly List<Type> applicationTypes = new List<Type>();

        internal static IEnumerable<Type> ApplicationTypes => applicationTypes;

        internal static void Register(Type applicationType)
        {
            if (!applicationTypes.Contains(applicationType))
            {
                applicationTypes.Add(applicationType);
            }
        }
    }

    /// <summary>
    /// The handlers through which messages are shown; set when the application starts.
    /// </summary>
    internal static class MessageService
    {
        internal static Func<string, string, bool> ConfirmHandler { get; set; }

        internal static Func<string, string, bool> QuestionHandler { get; set; }

        internal static Action<string, string> InformationHandler { get; set; }

        internal static Action<string, string> WarningHandler { get; set; }

        internal static Action<string, string> ErrorHandler { get; set; }
    }

    /// <summary>
    /// The licence of the signed-in session: active while its entitlement has not expired.
    /// </summary>
    internal static class ProductLicense
    {
        internal static bool IsActive()
        {
            return LorbenixSession.IsAuthenticated();
        }
    }

    /// <summary>
    /// The usage statistics of this session.
    /// </summary>
    internal sealed class UsageStatistics
    {
        internal static UsageStatistics Current { get; } = new UsageStatistics();

        internal string SessionId { get; } = Guid.NewGuid().ToString();
    }

    /// <summary>
    /// Whether the user is asked to copy an error's details, and the copying.
    /// </summary>
    internal static class ErrorReporting
    {
        internal static bool PromptEnabled { get; set; }

        internal static void CopyDetails(string details)
        {
            System.Windows.Forms.Clipboard.SetText(details);
        }
    }

    /// <summary>
    /// Runs work once the application is idle.
    /// </summary>
    internal sealed class ApplicationInfo
    {
        internal static ApplicationInfo AppWatcherInstance { get; } = new ApplicationInfo();

        internal void Tick(string name, Action action)
        {
            PaneRegistrar.Instance.Enqueue(name, action);
        }
    }
}
