namespace alleBex
{
    /// <summary>
    /// Which of the two banks of runs that the trim command joins a run belongs to.
    /// </summary>
    internal enum Flag
    {
        BankA,
        BankB
    }
}
