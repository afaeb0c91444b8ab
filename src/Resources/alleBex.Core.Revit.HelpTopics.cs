// Stands in for the missing resource file: each text returns its own name.
namespace alleBex.Core.Revit
{
    internal static class HelpTopics
    {
        internal static string SelectionFilterDesigner => nameof(SelectionFilterDesigner);
    }
}
