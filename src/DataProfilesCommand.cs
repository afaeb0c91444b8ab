/*
 * Ribbon command that opens the data profile configuration form for the active document. Its
 * overrides supply the button text, tooltip, help topic and 24x24 icon.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.Integration;
using System.IO;
using Talnelia.Autodesk.Revit.PublicDefinitions;
using EVPipes=alleBex.ExternalConnectorApp.Localized.Strings;

namespace alleBex
{
    /// <summary>
    /// Manual transaction mode means Revit opens no transaction for the command, so any change to
    /// the document must start its own.
    /// </summary>
    [Transaction(TransactionMode.Manual),
    Regeneration(RegenerationOption.Manual)]
    class DataProfilesCommand : RibbonCommandBase
    {
        /// <summary>
        /// Static, so one value is shared by every instance of the command.
        /// </summary>
        static string _helpLinkUrl;

        protected override string ButtonText
        {
            get { return EVPipes.VolevepypeCreateEditProfiles();}
        }
        
        protected override string Tooltip
        {
            get { return EVPipes.VolevepypeCreateEditProfilesSummary(); }
        }

        internal static string HelpLinkUrl
        {
            get { return _helpLinkUrl; }
            set { _helpLinkUrl = value; }
        }

        public override string HelpTopic
        {
            get { return EVPipes.Ev_connector_help_createandeditprofiles_url();}
        }

        public override Stream IconResource
        {
            get
            {
                return IconLoader.GetIconStream(EVPipes.Evolvepypecreateeditprofiles_png(),Talnelia.Autodesk.Revit.PublicDefinitions.alleBex.ResourceNameEmbeddedIcon24x24());
            }
        }

        protected override Autodesk.Revit.UI.Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            // The form's outcome does not alter the result; Succeeded is returned once this call
            // returns.
            DocumentStorageExtensions.ShowConfigurationForm<DataProfilesConfigurationData>(commandData.Application.ActiveUIDocument.Document);
            return Result.Succeeded;
        }
    }
}
