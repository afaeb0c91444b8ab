namespace alleBex.Core.Revit.HangerPlacement
{
    /// <summary>
    /// The hanger placement settings that a model starts with.
    /// </summary>
    internal sealed class HangerPlacementConfigurationDataTemplate
    {
        internal static HangerPlacementConfigurationDataTemplate Instance()
        {
            return new HangerPlacementConfigurationDataTemplate();
        }

        /// <summary>
        /// A fresh configuration, serialized as the storage keeps it.
        /// </summary>
        internal string ConfigurationDataString => new HangerPlacementConfigurationData().Instance;
    }
}
