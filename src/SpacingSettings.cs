namespace alleBex
{
    /// <summary>
    /// The clearances that the connectivity analyzer allows between two runs that it joins.
    /// </summary>
    internal class SpacingSettings
    {
        /// <summary>
        /// The analyzer reads the anchor mode and the first two spacings; nothing reads the third
        /// spacing or the flag.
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
