/*
 * Ribbon command that opens the location breakdown window as a modeless form. The button text,
 * tooltip, help topic and icon all come from the Strings resources. The command hands the icon to
 * the manager, tags it with its form type, shows it, and reports success without waiting on the
 * window.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using alleBexMechanical;
using System.IO;
using alleBex.Core.Revit.LocationArea.Forms;
using System.Windows.Forms;
using Autodesk.Revit.DB.Plumbing;
using Autodesk.Revit.DB.Mechanical;
using DevExpress.XtraTreeList.Model;
using DevExpress.Utils.Menu;

namespace alleBex
{
    /// <summary>
    /// Manual transaction mode means Revit opens no transaction for this command, so any model
    /// change must open its own.
    /// </summary>
    [Transaction(TransactionMode.Manual), Regeneration(RegenerationOption.Manual)]
    class LocationBreakdownCommand : RibbonCommandBase
    {

        protected override string ButtonText { get => Strings.alleBexLocationBreakdown_ButtonText; }

        protected override string Tooltip => Strings.alleBexLocationBreakdown_ToolTipText;

        internal static string HelpLinkUrl { get; set; }

        public override string HelpTopic => Strings.ButtonAvailabilityClassName;

        public override Stream IconResource => GetImageResource(Strings.PNG_LocationBreakdown, Strings.ButtonIconImageSize);

        #region main command execute method        
        protected override Result ExecuteCommand(ExternalCommandData data, ref string message, ElementSet elements)
        {
            // The manager reads the active document itself and takes the command's icon.
            LocationBreakdownManager LBM = new LocationBreakdownManager(IconResource);
            // The form type is set before ShowModeless so the manager is already tagged when it is
            // shown.
            LBM.ID = ModelessFormTypes.LocationBreakdown;
            LBM.ShowModeless(this);

            // Succeeded is returned once ShowModeless returns, not after the user finishes with
            // the window.
            return Result.Succeeded;
        }
        #endregion
    }
}
