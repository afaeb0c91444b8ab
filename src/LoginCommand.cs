/*
 * A ribbon command whose button shows a label combined with the current LorbenixClient user and,
 * when run, opens the login dialog.
 */
using System;
using System.IO;
using alleBex.Core.Revit.ProductInfo.Forms;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace alleBex
{
    [Autodesk.Revit.Attributes.Regeneration(Autodesk.Revit.Attributes.RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class LoginCommand  : RibbonCommandBase
    {
        protected override bool RequiresLicenseCheck => ConstantTable.GetInt32(29896) != 0;

        /// <summary>
        /// Unlike the other commands in this set, this one also overrides LogUsage, reading its
        /// flag from the same constant table.
        /// </summary>
        protected override bool LogUsage => ConstantTable.GetInt32(29900) != 0;

        /// <summary>
        /// The getter reads CurrentUser on every call, so a read after a login or logout yields the
        /// new user.
        /// </summary>
        protected override string ButtonText => InstanceHolder586.Invoke(Holder0954.Invoke(), LorbenixClient.CurrentUser);

        internal static string HelpLinkUrl { get; set; } = null;

        public override string HelpTopic => Marker109.Invoke();

        public override Stream IconResource => IconLoader.LoadStream(SingletonHolder343.Invoke(), ParameterIds.GetString(125546));

        protected override Type CommandType => SingletonHolder0273.Invoke(OpaqueTypeHandleB.GetTypeHandle());

        protected override Autodesk.Revit.UI.Result ExecuteCommand(
          ExternalCommandData commandData,
          ref string message,
          ElementSet elements)
        {
            // The flag passed to the dialog comes from a nonzero test on a table entry.
            LoginDialog.ShowLoginDialog(ConstantTable.GetInt32(29904) != 0);
            return (Autodesk.Revit.UI.Result)ConstantTable.GetInt32(29908);
        }
    }
}
