/*
 * Sets up a FilteredScheduleBuilder from one location configuration, each of its three base
 * arguments derived from that configuration.
 */
using alleBex.Core.Revit.LocationArea;

namespace alleBex
{
    class AreaViewSetup : FilteredScheduleBuilder
    {
        internal AreaViewSetup(LocationConfigurationData configuration) : base(Holder0612.Apply(configuration), InstanceHolder0935.Apply(configuration), BasilVault.Apply(configuration))
        {
        }
    }
}
