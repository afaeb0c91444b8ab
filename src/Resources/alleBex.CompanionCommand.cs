// Stands in for the missing resource file: each text returns its own name.
namespace alleBex
{
    /// <summary>
    /// The name of the command that the per-axis commands' tool tip points to.
    /// </summary>
    internal class CompanionCommand
    {
        internal string InternalName => nameof(InternalName);
    }
}
