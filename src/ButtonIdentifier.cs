namespace alleBex
{
    /// <summary>
    /// The key of a fabrication transition button kept by a fabrication connector command.
    /// </summary>
    internal sealed class ButtonIdentifier
    {
    }
}
