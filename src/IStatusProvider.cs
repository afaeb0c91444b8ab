using alleBex.Core.Revit.UI;

namespace alleBex
{
    /// <summary>
    /// Provides access to status information.
    /// </summary>
    internal interface IStatusProvider
    {
        /// <summary>
        /// Gets the status information.
        /// </summary>
        ChangeTracker StatusInfo { get; }
    }
}
