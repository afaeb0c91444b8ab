/*
 * Adds a Revit ribbon command that shows the dockable pane holding the element-finding control.
 * The base class gets its button text, tooltip, help topic and icon from the overridden
 * properties, and then runs ExecuteCommand.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Events;
using alleBex.Core.Revit.Reporting;
using alleBex.Core.Revit.UI;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Controls;

namespace alleBex
{
    [Transaction(TransactionMode.Manual), Regeneration(RegenerationOption.Manual)]
    class ShowFindElementsCommand: RibbonCommandBase 
    {
        
        protected override string ButtonText => "Find Elements";
        protected override string Tooltip => "Provides a visual interface for finding Revit elements.".LocalizeFormat(new DataProfilesCommand().InternalName);
        internal static string HelpLinkUrl { get; set; }
        public override string HelpTopic => "http://help.alleBexAEC.com/Tables/FindElementsDockPane.aspx";

        /// <summary>
        /// The icon is handed over as a stream built from the embedded bitmap bytes.
        /// </summary>
        public override Stream IconResource => Resources.Bitmaps.CmdFindElements.GetResourceStreamFromBytes();

        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            // The pane is chosen by its control type. The command returns Succeeded without
            // checking the pane, so it never reports failure or cancellation to Revit.
            var dockpane = DockablePaneRegistry.ShowPane<FindElementsDockPaneControl>();
            return Result.Succeeded;
        }
    }
}
