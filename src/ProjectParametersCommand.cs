/*
 * A ribbon command that shows the dockable pane for ButtonPanelForm and returns whatever result
 * that call gives. Its overrides turn off the license check and the transaction group, and its
 * tooltip formats the product name into a template.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

using System.IO;
using System.Reflection;

namespace alleBex
{
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class ProjectParametersCommand : RibbonCommandBase
    {
        private static string _HelpLinkUrl;

        public ProjectParametersCommand()
        { }

        protected override bool RequiresLicenseCheck => false;

        protected override string ButtonText => "";

        /// <summary>
        /// The product name fills the format template's first placeholder when the tooltip is read.
        /// </summary>
        protected override string Tooltip => string.Format("", ResourceSource.ProductName);

        internal static string HelpLinkUrl { get => _HelpLinkUrl; set => _HelpLinkUrl = value; }

        public override string HelpTopic => "";

        public override Stream IconResource => IconLoader.GetResourceImageStream(Assembly.GetExecutingAssembly(), "");

        protected override bool UsesTransactionGroup => false;

        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            // The pane's show result is passed back to Revit unchanged.
            return DockablePaneRegistry.ShowPane<ButtonPanelForm>();
        }
    }
}
