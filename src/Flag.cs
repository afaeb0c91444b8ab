namespace alleBex
{
    /// <summary>
    /// The bank of runs that a scheduled item of the fabrication joiner belongs to; bank A is the
    /// default.
    /// </summary>
    internal enum Flag
    {
        BankA,
        BankB
    }
}
