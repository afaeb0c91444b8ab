/*
 * Ribbon command that hands the active document to a configuration form. The behaviour comes from
 * static delegates that are assigned elsewhere.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.Settings;
using System;
using System.IO;
using System.Reflection;
using Document = Autodesk.Revit.DB.Document;

namespace alleBex
{
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class ConfigurationButton : RibbonCommandBase
    {
        /// <summary>
        /// The newline splits the ribbon label over two lines.
        /// </summary>
        protected override string ButtonText => "MEP\nDiagram";
        internal static string HelpLinkUrl { get; set; }
        internal static Action<Document> OpenConfigurationForm { get; set; }
        internal static Func<Document, SelectionConfigurationDataBase> GetConfigurationData { get; set; }

        public override string HelpTopic => SharedHolder77.GetValue();

        public override Stream IconResource => IconLoader.GetResourceStream(Assembly.GetExecutingAssembly(), "ed040a30e5f6b2e2194b18f37c8d0c76290.Revit Electrical.Water-Flow-icon.png");

        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            // OpenConfigurationForm must be assigned before a click, because invoking a null
            // delegate throws NullReferenceException; an open active document is also required.
            OpenConfigurationForm(commandData.Application.ActiveUIDocument.Document);
            return Result.Succeeded;
        }
    }
}
