/*
 * Adds a ribbon command that opens the colorizer configuration form for the active document and
 * then registers the parameter-sync updaters, together with the data class that holds colorizer
 * rules. ColorizerData keeps the Rules array it inherits from ParameterSyncData. It changes only
 * its storage schema and field name, the form that edits it, its default XML and the rule type it
 * reports.
 */
using System;
using System.IO;
using System.Windows.Forms;

using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

using alleBex;
using alleBex.Core.Revit;
using alleBex.Core.Revit.ParameterSync;
using alleBex.Core.Revit.Framework;
using Res = alleBex.Properties.Resources;

namespace alleBex
{
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    internal class ColorizerCommand : RibbonCommandBase
    {
        protected override String ButtonText => Res.PPR_TILE_COLORIZER;
        protected override String Tooltip => Res.PPR_TILE_TT_COLORIZER;
        internal static String HelpLinkUrl { get; set; }
        public override String HelpTopic => InstanceHolder0092.Invoke();
        public override Stream IconResource => IconLoader.GetResourceStream(Res.AVAILABILITY_FOR_MACRO, Res.ICON_COLORIZER_IMAGE);

        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            var document = commandData.Application.ActiveUIDocument.Document;

            CommandHolder.Invoke(this);
            var result = DocumentStorageExtensions.ShowConfigurationForm<ColorizerData>(document);

            // Updaters are registered whatever the form returned, and Succeeded is returned in
            // every case that reaches this line.
            ParameterSyncApplication.RegisterUpdaters(document);
            return Result.Succeeded;
        }
    }
}

namespace alleBex.Core.Revit.ParameterSync
{
    [Serializable]
    public class ColorizerData : ParameterSyncData
    {
        /// <summary>
        /// The GUID is parsed from the resource string on each access, so a string not in GUID
        /// format throws FormatException here.
        /// </summary>
        internal override Guid RevitStorageSchemaGuid => new(Res.MACRO_COLORIZER_SCHEMA_GUID);
        internal override String RevitFieldName => Res.MACRO_COLORIZER_SCHEMA_FIELDNAME;

        internal override ICommandItem GetSchemaBuilder() => new ColorizerDataForm();
        // Literals
        internal override String DefaultConfigurationData => @"<?xml version=""1.0"" encoding=""utf-16""?>
<ColorizerData xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"">
  <Rules />
</ColorizerData>";

        /// <summary>
        /// Reports the contained rules as colorizer rules instead of the ParameterSync default.
        /// </summary>
        internal override ParameterSyncDataRule.RuleTypes ContainedRuleType => ParameterSyncDataRule.RuleTypes.Colorizer;
    }
}
