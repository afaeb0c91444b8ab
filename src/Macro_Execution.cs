/*
 * Adds a ribbon command that opens the macro-execution configuration form and then registers the
 * parameter-sync updaters, plus helpers that name and find document macros. GetMacroNames keeps
 * only modules whose Slot080 value equals a ConstantTable value. For each macro in those modules
 * it yields one string, built by Holder104 from the module name, a resource string and the macro
 * name. FindMacro goes the other way, splitting a full name back into module and macro parts.
 * MacroExecutionData reads its schema GUID and field name through ParameterIds rather than
 * resources.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using alleBex.Core.Revit.Framework;

using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Macros;
using Autodesk.Revit.UI;

using alleBex.Core.Revit;
using alleBex.Core.Revit.ParameterSync;
using Res = alleBex.Properties.Resources;

namespace alleBex
{
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    internal class MacroExecutionCommand : RibbonCommandBase
    {
        protected override String ButtonText => Res.PPR_TILE_MACRO_EXECUTION;
        protected override String Tooltip => Res.PPR_TILE_TT_MACRO_EXECUTION;
        internal static String HelpLinkUrl { get; set; }
        public override String HelpTopic => SingletonHolder0122.Invoke();
        public override Stream IconResource => IconLoader.GetResourceStream(Res.AVAILABILITY_FOR_MACRO, Res.ICON_MACRO_COLLECTION_IMAGE);

        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            Document document = commandData.Application.ActiveUIDocument.Document;
            TagPlacer.Invoke(this);
            DialogResult result = DocumentStorageExtensions.ShowConfigurationForm<MacroExecutionData>(document);
            ParameterSyncApplication.RegisterUpdaters(document);
            return Result.Succeeded;
        }

        // internals
        internal static IEnumerable<String> GetMacroNames(Document document)
                                                => MacroManager.GetMacroManager(document)
                                                               .Where(m => (Int32)Slot080.Invoke(m) == ConstantTable.ReadInt32(74612))
                                                               .SelectMany(m => m.Select(mc => Holder104.Invoke(m.Name, Res.MACRO_MODULE_LINE_NAME, mc.Name)));
        internal static Macro FindMacro(Document document, String fullName)
        {
            // The array length, the slot filled and the character placed in it all come from
            // ConstantTable values.
            char[] separators = CharArrayFactory.CreateArray(ConstantTable.ReadInt32(22524));
            separators[ConstantTable.ReadInt32(22528)] = (char)ConstantTable.ReadInt32(22532);
            String[] convertedName = fullName?.Split(separators);
            // Only a split into exactly two parts is looked up. The first part is matched against
            // module names and the second against macro names within the matching modules, and the
            // first hit is returned. A null fullName makes Length null, which does not equal 2, so
            // it returns null like any other part count.
            return convertedName?.Length == 2
                       ? MacroManager.GetMacroManager(document)
                                     .Where(m => NameMatcher.Invoke(m.Name, convertedName[0]))
                                     .SelectMany(m => m.Where(mc => NameMatcher.Invoke(mc.Name, convertedName[1])))
                                     .FirstOrDefault()
                       : null;
        }
    }
}

namespace alleBex.Core.Revit.ParameterSync
{
    [Serializable]
    public class MacroExecutionData : ParameterSyncData
    {
        internal override Guid RevitStorageSchemaGuid => new(ParameterIds.ReadString(98101));
        internal override String RevitFieldName => ParameterIds.ReadString(98174);

        internal override ICommandItem GetSchemaBuilder() => Holder1237.Invoke();
        // Literals
        internal override String DefaultConfigurationData => ConfigUIHelper.SerializedObject<MacroExecutionData>().XmlContent;

        /// <summary>
        /// Reports the contained rules as macro rules instead of the ParameterSync default.
        /// </summary>
        internal override ParameterSyncDataRule.RuleTypes ContainedRuleType => ParameterSyncDataRule.RuleTypes.Macro;
    }
}
