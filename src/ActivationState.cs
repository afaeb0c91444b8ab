namespace alleBex
{
    /// <summary>
    /// Which labels a fabrication service button gives: Inactive gives its plain label.
    /// </summary>
    internal enum ActivationState
    {
        Inactive,
    }
}
