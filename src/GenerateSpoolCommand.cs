using System.IO;
using System.Reflection;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Spooling;

namespace alleBex
{
    /// <summary>
    /// Makes a spool assembly of each pick, named after the package's next spool name, and then
    /// the spools' sheets.
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class GenerateSpoolCommand : SpoolCommandBase
    {
        protected override string ButtonText => SpoolingResources.CreateDialogSpoolText;

        public override string HelpTopic => "";

        public override Stream IconResource => IconLoader.Load(Assembly.GetExecutingAssembly(), nameof(GenerateSpoolCommand));

        protected override string SpoolTitle => SpoolingResources.SequentialCurrentItemAssignmentNumberText;

        protected override string ProgressMessage => SpoolingResources.SequentialNextItemAssigmentNumberText;

        /// <summary>
        /// The selection filter has already kept only what may be spooled.
        /// </summary>
        protected override Element[] FilterElements(Element[] elements)
        {
            return elements;
        }

        public override AssemblySheetBuilder CreateSpoolGenerator()
        {
            return new SpoolSheetBuilder();
        }
    }
}
