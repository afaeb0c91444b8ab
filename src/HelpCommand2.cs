/*
 * A ribbon command whose button, when run, passes the same value that HelpTopic returns to
 * TimeZoneMap.Invoke, so the button and the help topic share one target.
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
    internal class HelpCommand2 : RibbonCommandBase
    {
        protected override bool RequiresLicenseCheck => ConstantTable.GetInt32(29880) != 0;

        protected override string ButtonText => InstanceHolder0943.Invoke();

        /// <summary>
        /// The tooltip is composed at read time from a fixed label and the extension identifier, so
        /// it follows whatever identifier ResourceSource holds then.
        /// </summary>
        protected override string Tooltip => InstanceHolder586.Invoke(SentinelHolder68.Invoke(), ResourceSource.ExtensionIdentifier);

        public override Stream IconResource => IconLoader.LoadStream(SingletonHolder343.Invoke(), ParameterIds.GetString(125488));

        protected override Type CommandType => SingletonHolder0273.Invoke(OpaqueTypeHandleB.GetTypeHandle());

        /// <summary>
        /// Static, so one value is shared by every instance; it starts null and this class never
        /// assigns it.
        /// </summary>
        internal static string HelpUrl { get; set; } = null;

        public override string HelpTopic => InstanceHolder12212.Invoke();

        protected override Autodesk.Revit.UI.Result ExecuteCommand(
          ExternalCommandData commandData,
          ref string message,
          ElementSet elements)
        {
            Process process = TimeZoneMap.Invoke(InstanceHolder12212.Invoke());
            return (Autodesk.Revit.UI.Result)ConstantTable.GetInt32(29884);
        }
    }
}
