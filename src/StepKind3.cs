namespace alleBex
{
    /// <summary>
    /// What renumbering does with an element whose target parameters already hold a value.
    /// </summary>
    internal enum StepKind3
    {
        Overwrite,
        Skip,
        Cancel
    }
}
