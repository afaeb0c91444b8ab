/*
 * A ribbon command that, when run, passes the value from InstanceHolder176 to TimeZoneMap.Invoke.
 * Unlike the help command, this target is separate from the value HelpTopic returns.
 */
using System;
using System.Diagnostics;
using System.IO;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace alleBex
{
    [Autodesk.Revit.Attributes.Regeneration(Autodesk.Revit.Attributes.RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class IdeasCommand : RibbonCommandBase
    {
        protected override bool RequiresLicenseCheck => ConstantTable.GetInt32(29888) != 0;

        protected override string ButtonText => IdeasLabelHolder.Invoke();

        protected override string Tooltip => ShaftOpener.Invoke();

        public override Stream IconResource => IconLoader.LoadStream(SingletonHolder343.Invoke(), ParameterIds.GetString(125517));

        protected override Type CommandType => SingletonHolder0273.Invoke(OpaqueTypeHandleB.GetTypeHandle());

        /// <summary>
        /// Both static properties here start null and each holds one value shared by all instances.
        /// </summary>
        internal static string HelpLinkUrl { get; set; } = null;

        public override string HelpTopic => IdeasHelpHolder.Invoke();

        internal static string IdeasPageUrl { get; set; } = null;

        protected override Autodesk.Revit.UI.Result ExecuteCommand(
          ExternalCommandData commandData,
          ref string message,
          ElementSet elements)
        {
            // Returns a table-derived Result regardless of what the launch call produced, so Revit
            // sees the same outcome on every run.
            Process process = TimeZoneMap.Invoke(InstanceHolder176.Invoke());
            return (Autodesk.Revit.UI.Result)ConstantTable.GetInt32(29892);
        }
    }
}
