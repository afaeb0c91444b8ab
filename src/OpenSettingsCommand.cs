/*
 * A ribbon command that opens the settings form for the active document. ExecuteCommand passes the
 * document and this command to the static OpenConfigurationForm delegate and reports success. That
 * delegate is called without a null check, so it must be assigned before the command runs.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

using System;
using System.IO;
using System.Reflection;

namespace alleBex
{
    /// <summary>
    /// Manual regeneration and transaction modes mean Revit opens no transaction for this command;
    /// any model change must manage its own.
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class OpenSettingsCommand : RibbonCommandBase
    {
        private static string _HelpLinkUrl;
        private static Action<Document, OpenSettingsCommand> _OpenConfigurationForm;

        public OpenSettingsCommand()
        { }

        protected override string ButtonText => "";

        protected override string Tooltip => "";

        internal static string HelpLinkUrl { get => _HelpLinkUrl; set => _HelpLinkUrl = value; }

        public override string HelpTopic => "";

        public override Stream IconResource => IconLoader.GetResourceImageStream(Assembly.GetExecutingAssembly(), "");

        internal static Action<Document, OpenSettingsCommand> OpenConfigurationForm { get => _OpenConfigurationForm; set => _OpenConfigurationForm = value; }

        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            OpenConfigurationForm.Invoke(commandData.Application.ActiveUIDocument.Document, this);

            // Succeeded is returned whenever the delegate returns, whatever the form did.
            return Result.Succeeded;
        }
    }
}
