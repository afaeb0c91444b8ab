namespace alleBex
{
    /// <summary>
    /// A grid row whose status the status column reads and writes.
    /// </summary>
    internal interface PropertyBinding
    {
        string Status { get; set; }
    }
}
