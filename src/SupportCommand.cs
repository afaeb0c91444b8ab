/*
 * A ribbon command that, when run, passes a fixed string from the parameter table to
 * TimeZoneMap.Invoke and returns a table-derived Result.
 */
using System;
using System.IO;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace alleBex
{
    [Autodesk.Revit.Attributes.Regeneration(Autodesk.Revit.Attributes.RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class SupportCommand : RibbonCommandBase
    {
        protected override bool RequiresLicenseCheck => ConstantTable.GetInt32(29872) != 0;

        protected override string ButtonText => IHotkeyMap.Invoke();

        protected override string Tooltip => Holder037.Invoke();

        public override Stream IconResource => IconLoader.LoadStream(SingletonHolder343.Invoke(), ParameterIds.GetString(125368));

        protected override Type CommandType => SingletonHolder0273.Invoke(OpaqueTypeHandleB.GetTypeHandle());

        internal static string HelpLinkUrl { get; set; } = null;

        /// <summary>
        /// HelpTopic comes from its own holder, separate from the string the command launches, so
        /// changing one leaves the other as it is.
        /// </summary>
        public override string HelpTopic => SingletonHolder0113.Invoke();

        protected override Autodesk.Revit.UI.Result ExecuteCommand(
          ExternalCommandData commandData,
          ref string message,
          ElementSet elements)
        {
            // Unlike the help and ideas commands, the target here is a table string rather than a
            // holder value.
            TimeZoneMap.Invoke(ParameterIds.GetString(125403));
            return (Autodesk.Revit.UI.Result)ConstantTable.GetInt32(29876);
        }
    }
}
