using alleBex.Core.Revit.MultiRun;

namespace alleBex
{
    /// <summary>
    /// How hangers are placed along the runs of one placement: the mode, the distance between
    /// hangers and the distance kept from the run ends.
    /// </summary>
    internal class MultiRunConfiguration
    {
        public MultiRunActionModes PlacementMode { get; set; }

        public double Spacing { get; set; }

        public double EndDistance { get; set; }
    }
}
