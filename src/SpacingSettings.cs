namespace alleBex
{
    /// <summary>
    /// The clearances that the connectivity analyzer allows between two runs that it joins.
    /// </summary>
    internal class SpacingSettings
    {
        /// <summary>
        /// Only the anchor mode and the first two spacings are read; the third spacing and the flag
        /// are taken as the callers pass them.
        /// </summary>
        public SpacingSettings(ConnectorAnchorMode anchorMode, double horizontalSpacing, double verticalSpacing, double depthSpacing, bool strict)
        {
            AnchorMode = anchorMode;
            HorizontalSpacing = horizontalSpacing;
            VerticalSpacing = verticalSpacing;
        }

        public ConnectorAnchorMode AnchorMode { get; }

        public double HorizontalSpacing { get; }

        public double VerticalSpacing { get; }
    }
}
