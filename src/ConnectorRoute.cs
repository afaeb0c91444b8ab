namespace alleBex
{
    /// <summary>
    /// Positions are distances along the center line, and End1 is assumed not to exceed End2.
    /// Placement limits pull in by ConnectorAvoidance, while coverage checks widen by
    /// StandardClearance.
    /// </summary>
    internal record ConnectorRoute(InsulationSegment Element, double End1, double End2, (double center, double width)[] Taps, double ConnectorAvoidance)
    {
        /// <summary>
        /// Distance along the center line that the element will be placed between which would not collide with the others
        /// </summary>
        public double PlacementStart { get; } = End1 + ConnectorAvoidance;

        /// <summary>
        /// Distance along the center line that the element will be placed between which would not collide with the others
        /// </summary>
        public double PlacementEnd { get; } = End2 - ConnectorAvoidance;

        public bool CoversPosition(double center)
        {
            // Both ends are widened by the clearance, so with End1 = 2 and a clearance of 0.1, a
            // center at 1.95 still counts as covered.
            return NumericExtensions.IsBetween(center, this.End1 - ConnectivityAnalyzer.StandardClearance, this.End2 + ConnectivityAnalyzer.StandardClearance);
        }

        public bool ContainsPosition(double center)
        {
            // Starts with the same widened span as CoversPosition, then rejects any center that
            // falls on a tap.
            if (!NumericExtensions.IsBetween(center, this.End1 - ConnectivityAnalyzer.StandardClearance, this.End2 + ConnectivityAnalyzer.StandardClearance))
                return false;
            // A null Taps array counts as having no taps.
            foreach ((double m, double o) in this.Taps ?? System.Array.Empty<(double center, double width)>())
            {
                if (NumericExtensions.IsBetween(center, m - ConnectivityAnalyzer.StandardClearance, o + ConnectivityAnalyzer.StandardClearance))
                    return false;
            }
            return true;
        }
    }
}
