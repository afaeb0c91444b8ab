using System.IO;
using System.Reflection;
using Autodesk.Revit.Attributes;

namespace alleBex
{
    /// <summary>
    /// Aligns and spaces the picked runs against a stationary run, with the base's preferences and
    /// no injected configuration.
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class AlignRunsCommand : AlignmentCommandBase
    {
        protected override string ButtonText => VariousResx.AlignRuns;

        public override string HelpTopic => "";

        public override Stream IconResource => IconLoader.Load(Assembly.GetExecutingAssembly(), nameof(AlignRunsCommand));
    }
}
