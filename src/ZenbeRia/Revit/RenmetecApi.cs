using System;

namespace alleBex.ZenbeRia.Revit
{
    /// <summary>
    /// A project of the ZenbeRia service that exports are sent to.
    /// </summary>
    internal class ProjectInfo
    {
        public string Id { get; set; }

        public string Name { get; set; }
    }

    /// <summary>
    /// The user signed in to the ZenbeRia service.
    /// </summary>
    internal class RenmetecSession
    {
        public string UserName { get; set; }

        public string Password { get; set; }
    }

    /// <summary>
    /// The client of the ZenbeRia service. The code names neither the service's address nor its
    /// protocol, so every sign-in is refused and there is no session: no projects are listed and
    /// nothing is sent.
    /// </summary>
    internal static class RenmetecApi
    {
        internal static RenmetecSession CurrentSession { get; private set; }

        internal static bool TryLogin(string userName, string password, out string error)
        {
            CurrentSession = null;
            error = string.Concat(Application.IntegrationPanelTitle, ": ", userName);
            return false;
        }

        /// <summary>
        /// The projects of the signed-in user; none without a session.
        /// </summary>
        internal static ProjectInfo[] FetchItems()
        {
            return Array.Empty<ProjectInfo>();
        }

        /// <summary>
        /// Sends an export to a project; refused without a session.
        /// </summary>
        internal static bool TryUpload(ProjectInfo project, string fileName, string content, out string error)
        {
            error = string.Concat(Application.IntegrationPanelTitle, ": ", project?.Name, " ", fileName);
            return false;
        }
    }
}
