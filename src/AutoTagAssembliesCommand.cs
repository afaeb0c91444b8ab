using System.IO;
using System.Reflection;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;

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

        /// <summary>
        /// Fittings: the fabrication parts that are not straights and the family instances that
        /// are mechanical fittings.
        /// </summary>
        protected override bool ShouldSelectElement(Element element)
        {
            return element is FabricationPart part ? !part.IsAStraight() : (element as FamilyInstance)?.MEPModel is MechanicalFitting;
        }
    }
}
