/*
 * Adds a Revit ribbon button that opens a settings form for parameter sync data tied to the active
 * document, then registers that document's updaters and reports success.
 */
using System.Reflection;
using System.Windows.Forms;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit;
using alleBex.Core.Revit.ParameterSync;

namespace alleBex
{
    /// <summary>
    /// With manual transaction mode, Revit opens no transaction for this command, so any model
    /// changes must open their own.
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    class ParameterSyncCommand : RibbonCommandBase
    {
        protected override string ButtonText => Core.Revit.Resources.ParameterSyncButtonText;
        protected override string Tooltip => Core.Revit.Resources.ParameterSyncTooltip;
        internal static string HelpLinkUrl { get; set; }

        public override string HelpTopic => Core.Revit.Resources.ParameterSyncHelpTopic;

        public override System.IO.Stream IconResource => GetType().Assembly.GetManifestResourceStream(Core.Revit.Resources._0405_Other_SyncParameters);

        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            var doc = commandData.Application.ActiveUIDocument.Document;
            // The static settings point at this instance before the form opens at the next step.
            Core.Revit.ParameterSync.Forms.ParameterSyncConfiguration<ParameterSyncData>.DisplaySettings.SourceCommand = this;
            var dialogResult = DocumentStorageExtensions.ShowConfigurationForm<ParameterSyncData>(doc);
            // Updaters are registered whatever the form returns.
            ParameterSyncApplication.RegisterUpdaters(doc);
            return Result.Succeeded;
        }
    }
}
