namespace alleBex
{
    /// <summary>
    /// A record that has a name and a colour, e.g. a status.
    /// </summary>
    internal interface INamedColor
    {
        string Name { get; }
    }
}
