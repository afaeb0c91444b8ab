namespace alleBex
{
    /// <summary>
    /// Folders under the assembly's Resources folder.
    /// </summary>
    internal enum ResourceFolder
    {
        Buttons
    }
}
