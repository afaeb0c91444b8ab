/*
 * Ribbon command that opens the selection filter dockable pane; its overrides give the button
 * text, tooltip, icon and help topic, and ExecuteCommand just asks the pane registry to show the
 * pane.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;

using alleBex.Core.Revit.SelectionFilter;

using System.Windows;
using System.IO;


namespace alleBex
{
    [Transaction(TransactionMode.Manual), Regeneration(RegenerationOption.Manual)]
    class SelectionFilterCommand2 : RibbonCommandBase
    {

        internal static string HelpLinkUrl { get; set; }

        public SelectionFilterCommand2()
        {
        }

        protected override string ButtonText => "Selection Filter";

        protected override string Tooltip => "Show Selection Filter Panel";

        public override string HelpTopic => typeof(CommandAvailability).Name;

        public override Stream IconResource
            => Resources.ResourceUtils.GetEmbeddedResourceStream(
                Properties.Resources.pyeVolve_Large_Icon,
                Properties.Resources.selector_e_icon_large);

        /// <summary>
        /// Whether a transaction group is used follows the showRibbonButtons setting, true only
        /// when that setting is true.
        /// </summary>
        protected override bool UsesTransactionGroup => Properties.Settings.Default.showRibbonButtons == true;

        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            // The command's result is whatever ShowPane returns; message and elements are left
            // untouched.
            return DockablePaneRegistry.ShowPane<SelectionFilterDockPane>();
        }

    }
}
