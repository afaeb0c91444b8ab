/*
 * Ribbon command that opens the location configuration form for the active document. The form is
 * shown through a generic helper that is typed on LocationConfigurationData.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.LocationArea;
using System.IO;
using System.Windows.Forms;

namespace alleBex
{
    [Transaction(TransactionMode.Manual), Regeneration(RegenerationOption.Manual)]
    class LocationConfigurationCommand : RibbonCommandBase
    {
        protected override string ButtonText { get => Strings.alleBexLocationConfiguration_ButtonText; }

        protected override string Tooltip => Strings.alleBexLocationConfiguration_ToolTipText;

        internal static string HelpLinkUrl { get; set; }

        public override string HelpTopic => Strings.ButtonAvailabilityClassName;

        public override Stream IconResource => GetImageResource(Strings.PNG_LocationConfiguration, Strings.ButtonIconImageSize);

        protected override Result ExecuteCommand(ExternalCommandData data, ref string message, ElementSet elements)
        {
            // The document is taken from the active UI document, so a document must be open when
            // the command runs.
            DialogResult result = ShowLocationConfiguration(data.Application.ActiveUIDocument.Document);
            // Succeeded is returned whatever button closed the dialog.
            return Result.Succeeded;
        }

        /// <summary>
        /// Static and internal, so other code can open the same form with only a Document.
        /// </summary>
        internal static DialogResult ShowLocationConfiguration(Document doc)
        {            
            return DocumentStorageExtensions.ShowConfigurationForm<LocationConfigurationData>(doc);
        }
    }
}
