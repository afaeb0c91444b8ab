/*
 * Defines a Revit ribbon command that opens the reports configuration form for the active
 * document. Button text, tooltip, icon and help topic are supplied as overrides; the help topic
 * comes from the static HelpLinkUrl, which stays null until assigned.
 */
using System.IO;
using System.Reflection;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit;
using alleBex.Core.Revit.Localization;
using alleBex.Core.Revit.Localization.Properties;
using alleBex.Core.Revit.Reporting;

namespace alleBex
{
    /// <summary>
    /// In manual transaction mode Revit opens no transaction for the command, so any model changes
    /// need transactions started by the code itself.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    internal class ReportsCommand : RibbonCommandBase
    {
        private static string helpLinkUrl;

        protected override string ButtonText
        {
            get { return Core.Revit.Localization.Properties.Resources.ReportsButtonText; }
        }

        protected override string Tooltip
        {
            // A DataProfilesCommand instance is created only to read its InternalName for the
            // tooltip text.
            get { return string.Format(Core.Revit.Localization.Properties.Resources.ReportsTooltip, new DataProfilesCommand().InternalName); }
        }

        internal static string HelpLinkUrl
        {
            get { return helpLinkUrl; }
            set { helpLinkUrl = value; }
        }

        public override string HelpTopic
        {
            get { return HelpLinkUrl; }
        }

        public override Stream IconResource
        {
            get { return IconLoader.GetResourceStream(Assembly.GetExecutingAssembly(), ParameterIds.GetString(119106)); }
        }

        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            // The form's result is discarded, so the command reports success however the form is
            // closed.
            DocumentStorageExtensions.ShowConfigurationForm<ReportsConfigurationData>(commandData.Application.ActiveUIDocument.Document);
            return Result.Succeeded;
        }

        public ReportsCommand()
        {
        }
    }
}
