using System.IO;
using System.Reflection;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// Edits the members of a picked assembly; fittings follow the parts they join.
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class AutoTagAssembliesCommand : ElementSelectionCommand
    {
        public override string HelpTopic => "";

        public override Stream IconResource => IconLoader.Load(Assembly.GetExecutingAssembly(), nameof(AutoTagAssembliesCommand));

        protected override bool ShouldSelectElement(Element element)
        {
            return RevitExtensions.IsFitting(element);
        }
    }
}
