namespace alleBex
{
    /// <summary>
    /// A row whose status text the grids show and edit.
    /// </summary>
    internal interface PropertyBinding
    {
        string Status { get; set; }
    }
}
