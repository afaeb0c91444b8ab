/*
 * Ribbon command that loads a family into the open document and passes its first symbol, with the
 * UI document, to Sentinel072. The family's path is built from resource strings. A null load ends
 * the command as Failed, and a cancellation exception from the final call is ignored.
 */
using Autodesk.Revit.UI;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.Exceptions;
using DB = Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using System;
using System.Linq;

namespace alleBex
{
    /// <summary>
    /// Manual transaction mode means any transaction the command needs is opened by the code it
    /// calls, not by Revit.
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    class FamilyPlacementCommand : RibbonCommandBase
    {
        protected override string ButtonText => SingletonHolder404.Get();
        protected override string Tooltip => IvoryHarbor.Get();
        private static string helpLinkUrl;
        internal static string HelpLinkUrl { get => helpLinkUrl; set => helpLinkUrl = value; }
        public override string HelpTopic => AmberLedger.Get();
        public override System.IO.Stream IconResource => IconLoader.LoadIcon(SingletonHolder343.Get(), ParameterIds.GetString(137549));

        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIDocument uiDocument = ValueHolder079.Invoke(StaticHolder053.Invoke(commandData));
            DB.Document document = StaticHolder1332.Invoke(uiDocument);
            var familyPath = MessageFormatter.Get(ResourceSource.Value, ParameterIds.GetString(20046), ParameterIds.GetString(107008), ParameterIds.GetString(137600));
            DB.Family family = RevitExtensions.LoadFamily(document, ParameterIds.GetString(137621), familyPath, FamilyLoadOptionsHolder.LoadOptions);
            // Checked before the symbol lookup, which needs a loaded family.
            if (family == null)
            {
                return Result.Failed;
            }
            // First() throws InvalidOperationException if Holder0124 yields an empty sequence.
            DB.FamilySymbol familySymbol = FamilySymbolCaster2.Cast(DualHolder72.Invoke(document, Holder0124.Invoke(family).First()));
            try
            {
                // Only OperationCanceledException is caught, so that cancellation still reaches
                // the return below; other exceptions propagate.
                Sentinel072.Invoke(uiDocument, familySymbol);
            }
            catch (Autodesk.Revit.Exceptions.OperationCanceledException)
            {
            }
            return (Result)ConstantTable.GetValue(31476);
        }
    }
}
