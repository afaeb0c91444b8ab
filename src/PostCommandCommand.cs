/*
 * Ribbon command that passes a built-in postable command, chosen by a table constant, to
 * Holder1236 together with a value taken from the command data. It then returns a fixed result
 * from the constant table. Button text, tooltip, help topic and icon come from shared lookups.
 */
using System.IO;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace alleBex
{
    [Regeneration(RegenerationOption.Manual), Transaction(TransactionMode.Manual)]
    class PostCommandCommand : RibbonCommandBase
    {
        protected override string ButtonText 
        {
            get 
            {
                return SingletonHolder78.Invoke();
            }
        }

        protected override string Tooltip 
        {
            get 
            {
                return PostCommandToolTip.Invoke();
            }
        }

        /// <summary>
        /// A static property, so one value is shared by every instance of this command.
        /// </summary>
        internal static string HelpLinkUrl { set; get; }

        public override string HelpTopic 
        {
            get 
            { 
                return PostCommandName.Invoke(); 
            }
        }

        public override Stream IconResource
        {
            get
            {
                return IconLoader.LoadStream(SingletonHolder343.Invoke(), ParameterIds.GetString(17223));
            }
        }

        /// <summary>
        /// Implement this method to launch ExternalCommand
        /// </summary>
        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            // The enum value is converted by HollowEmber before it is handed on. The first
            // argument is derived from commandData by StaticHolder053.
            Holder1236.Call(
                    StaticHolder053.Call(commandData),
                    HollowEmber.Invoke((Autodesk.Revit.UI.PostableCommand)ConstantTable.GetInt(2056)));

            // The same table result is returned on every run.
            return (Result)ConstantTable.GetInt(2060);

        }
    }
}
