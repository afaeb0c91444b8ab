namespace alleBex
{
    /// <summary>
    /// A record that carries a name, e.g. a status with its colour.
    /// </summary>
    internal interface INamedColor
    {
        string Name { get; }
    }
}
