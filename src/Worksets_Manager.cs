/*
 * Adds a ribbon command that opens the workset-manager configuration form for a workshared
 * document and then registers the parameter-sync updaters, plus the data class that holds workset
 * rules. GetWorksets lists only user worksets, leaving out the other workset kinds Revit keeps.
 * WorksetManagerData, like the colorizer data, supplies its own schema, its own form and a literal
 * default XML with an empty Rules element.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

using alleBex;
using alleBex.Core.Revit;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.ParameterSync;
using Res = alleBex.Properties.Resources;

namespace alleBex
{
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    internal class WorksetManagerCommand : RibbonCommandBase
    {
        protected override String ButtonText => Res.PPR_TILE_WORKSETS_MANAGER;
        protected override String Tooltip => Res.PPR_TILE_TT_WORKSETS_MANAGER;
        internal static String HelpLinkUrl { get; set; }
        public override String HelpTopic => StaticHolder0392.Invoke();
        public override Stream IconResource => IconLoader.GetResourceStream(Res.AVAILABILITY_FOR_MACRO, Res.ICON_WORKSETS_MANAGER_IMAGE);

        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            Document document = commandData.Application.ActiveUIDocument.Document;

            // A document without worksharing has no user worksets to manage. The command therefore
            // logs a message with its internal name and fails before showing any form or
            // registering updaters.
            if(!document.IsWorkshared)
            {
                Logger.Log(Res.MSG_WORKSETS_MANAGER_DOC_NOT_WS, InternalName);
                return Result.Failed;
            }
           
            SingletonHolder01.Invoke(this);
            DocumentStorageExtensions.ShowConfigurationForm<WorksetManagerData>(document);
            // Runs whatever the form returned.
            ParameterSyncApplication.RegisterUpdaters(document);
            return Result.Succeeded;
        }

        // internals
        internal static IEnumerable<Workset> GetWorksets(Document document) 
                                        => new FilteredWorksetCollector(document).OfKind(WorksetKind.UserWorkset);
    }
}

namespace alleBex.Core.Revit.ParameterSync
{
    [Serializable]
    public class WorksetManagerData : ParameterSyncData
    {
        internal override Guid RevitStorageSchemaGuid => new(Res.MACRO_WORKSETS_MANAGER_SCHEMA_GUID);
        internal override String RevitFieldName => Res.MACRO_WORKSETS_MANAGER_SCHEMA_FIELDNAME;

        internal override ICommandItem GetSchemaBuilder() => new WorksetManagerDataForm();
        // Literals
        internal override String DefaultConfigurationData => @"<?xml version=""1.0"" encoding=""utf-16""?>
<WorksetManagerData xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"">
  <Rules />
</WorksetManagerData>";

        /// <summary>
        /// Reports the contained rules as workset rules instead of the ParameterSync default.
        /// </summary>
        internal override ParameterSyncDataRule.RuleTypes ContainedRuleType => ParameterSyncDataRule.RuleTypes.Workset;
    }
}
