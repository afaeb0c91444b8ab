/*
 * Runs as a Revit hotkey command that opens a family from the content catalog by name.
 * ExecuteHotKey refreshes the family browser panel's grid, then takes the first catalog entry
 * whose mapped name matches the hotkey. It opens that entry through FamilyBrowserControl, and
 * reports failure when nothing matches.
 */
using System.IO;
using System.Linq;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.FamilyBrowser;

namespace alleBex
{
    /// <summary>
    /// With manual transaction mode, Revit opens no transaction for this command, so any model
    /// change must start its own.
    /// </summary>
    [Autodesk.Revit.Attributes.RegenerationAttribute(Autodesk.Revit.Attributes.RegenerationOption.Manual)]
    [Autodesk.Revit.Attributes.TransactionAttribute(Autodesk.Revit.Attributes.TransactionMode.Manual)]

    internal class ShowFamilyBrowserCommand : HotKeyDialogCommand
    {
        public ShowFamilyBrowserCommand()
        {
        }

        protected override string ButtonText
        {
            get { return InstanceHolder586.Call(Holder1054.Call(), new TransactionLabels().InternalName); }
        }

        protected override string Tooltip
        {
            get { return SingletonHolder426.Call(); }
        }

        internal static string HelpLinkUrl { get; set; }

        public override string HelpTopic
        {
            get { return Holder1002.Call(); }
        }

        public override Stream IconResource
        {
            get { return IconLoader.LoadResource(SingletonHolder343.Call(), ParameterIds.GetString(44114)); }
        }

        protected override Result ExecuteHotKey(string hotKey)
        {
            // The grid is refreshed before the lookup, so the panel updates even when the command
            // then fails.
            DockablePaneRegistry.GetPaneControl<FamilyBrowserControl>().RefreshGrid();

            // Only the first match in enumeration order is used; later entries matching the same
            // hotkey are ignored.
            FamilyEntry entry = ContentCatalog.EnumerateContentItems()
                .FirstOrDefault(item => NameMatcher.Call(SingletonHolder1148.Invoke(item), hotKey));

            if (entry == null)
            {
                return Result.Failed;
            }

            FamilyBrowserControl.OpenFamily(entry);
            return Result.Succeeded;
        }
    }
}
