namespace alleBex.Logics
{
    /// <summary>
    /// The add-in's integration settings; each flag is an integer, and any non-zero value counts as on.
    /// </summary>
    internal class alleBexSettings
    {
        internal static alleBexSettings Instance { get; } = new alleBexSettings();

        internal IntegrationSettings Integration { get; } = new IntegrationSettings();

        internal class IntegrationSettings
        {
            public int ByPassCheckIn { get; set; }

            public int ByPassHzIvFieldWhenEmpty { get; set; }

            public int IsCaseSensitive { get; set; }
        }
    }
}
