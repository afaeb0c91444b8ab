// Stands in for the missing resource file: each text returns its own name.
namespace alleBex
{
    /// <summary>
    /// The name of the command that the flow sequence command's tool tip points to.
    /// </summary>
    internal class LinkedCommand
    {
        internal string InternalName => nameof(InternalName);
    }
}
