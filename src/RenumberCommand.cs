/*
 * Ribbon command that opens the renumbering configuration form for the active Revit document. Its
 * button text, tooltip, help topic and icon come from resource holders. Because the transaction
 * mode is manual, the command opens no transaction itself, so any model changes must run in their
 * own transactions.
 */
using System.Text;
using System.IO;

using Autodesk.Revit;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using Autodesk.Revit.Attributes;

using alleBex.Core.Revit.Renumber;

namespace alleBex
{
    /// <summary>
    /// This command opens the renumbering configuration
    /// for the active project
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class RenumberCommand : RibbonCommandBase
    {
        #region Instance Properties

        protected override string ButtonText => ButtonTextHolder.Get();

        protected override string Tooltip => Holder0396.Get();

        #endregion Instance Properties

        #region Static Properties

        /// <summary>
        /// Help Link URL for the command
        /// </summary>
        internal static string HelpLinkUrl { get; set; }

        #endregion Static Properties

        #region Overrides

        public override string HelpTopic => HelpTopicHolder.Get();

        /// <summary>
        /// The icon stream is loaded by resource name through IconLoader.
        /// </summary>
        public override Stream IconResource =>
            IconLoader.LoadResource(SingletonHolder343.Get(), ParameterIds.GetString(53985));

        #endregion
        #region Methods

        protected override Result ExecuteCommand(ExternalCommandData revit, ref string message, ElementSet elements)
        {
            // Needs an open document, because ActiveUIDocument is dereferenced without a null
            // check.
            System.Windows.Forms.DialogResult dialogResult = DocumentStorageExtensions.ShowConfigurationForm<RenumberConfigurationData>(revit.Application.ActiveUIDocument.Document);

            return (Result)ConstantTable.GetInt32(10840);
        }

        #endregion Methods
    }
}
