using System;

namespace alleBex.Core.Revit.Utilities
{
    /// <summary>
    /// Defaults of zero mean neither the element limit nor the time limit applies until one is
    /// configured.
    /// </summary>
    [Serializable]
    public class PropertiesPanelRememberedData
    {
        /// <summary>
        /// Gets or sets the element limit.
        /// </summary>
        /// <value>
        /// The element limit.
        /// </value>
        public int ElementLimit { get; set; } = 0;

        /// <summary>
        /// Limits the amount of time in seconds that can be spent analyzing the Revit project.
        /// </summary>
        public int TimeoutSeconds { get; set; } = 0;
    }
}
