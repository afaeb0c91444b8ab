namespace alleBex
{
    /// <summary>
    /// A grid row that stands for one Revit element.
    /// </summary>
    internal interface ElementCollection<out T>
    {
        T Instance { get; }

        ElementParameterSet Parameters { get; }
    }
}
