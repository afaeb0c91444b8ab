/*
 * Registers a dockable properties pane at startup and keeps, for each open document, a cached list
 * of profile views that pair panel display settings with matching active data profile definitions.
 * HandleStartup sets PpbaAddInEntry.Current and then subscribes to DocumentChanged and
 * DocumentClosing through it, and HandleShutdown unsubscribes through the same instance. Every
 * document change rebuilds that document's views through BuildProfileViews, which stores them in
 * DocumentParameterViewCache under the document key. Closing a document removes its entry.
 */
#region Namespaces
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Events;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Events;
using alleBex.Core.Revit;
using alleBex.Core.Revit.Integration;
using alleBex.Core.Revit.SelectionFilter;
using alleBex.Core.Revit.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using XtraGrid = DevExpress.XtraGrid;
#endregion

namespace alleBex
{
    internal class PropertiesPanelApplication : IStartupHook
    {
        /// <summary>
        /// Keyed by document key. BuildProfileViews always stores an empty array as the second
        /// item.
        /// </summary>
        internal static Dictionary<string, (KeyValuePair<ParameterViewKey, DataProfileDefinition>[], KeyValuePair<ParameterViewKey, DataProfileDefinition>[])> DocumentParameterViewCache { get; } = new Dictionary<string, (KeyValuePair<ParameterViewKey, DataProfileDefinition>[], KeyValuePair<ParameterViewKey, DataProfileDefinition>[])>();

        public bool HandleStartup(UIControlledApplication uiControlledApplication)
        {
            DockablePaneRegistry.RegisterPane<PropertiesDockablePane, PropertiesPanel1Control>();

            // Current must be set before the subscriptions below, because they are reached through
            // it.
            PpbaAddInEntry.Current = new PpbaAddInEntry(uiControlledApplication.ControlledApplication);

            PpbaAddInEntry.Current.ControlledApplication.DocumentChanged += OnDocumentChanged;

            PpbaAddInEntry.Current.ControlledApplication.DocumentClosing += OnDocumentClosing;

            return true;
        }

        public void HandleShutdown(UIControlledApplication uiControlledApplication)
        {
            PpbaAddInEntry.Current.ControlledApplication.DocumentChanged -= OnDocumentChanged;

            PpbaAddInEntry.Current.ControlledApplication.DocumentClosing -= OnDocumentClosing;
        }

        /// <summary>
        /// A change may touch the profiles, so the document's profile views are built again.
        /// </summary>
        private static void OnDocumentChanged(object sender, DocumentChangedEventArgs e)
        {
            BuildProfileViews(e.GetDocument());
        }

        private static void OnDocumentClosing(object sender, DocumentClosingEventArgs e)
        {
            // Without this, entries for closed documents would stay in the static cache.
            DocumentParameterViewCache.Remove(e.Document.GetDocumentKey());
        }

        internal static (KeyValuePair<ParameterViewKey, DataProfileDefinition>[], KeyValuePair<ParameterViewKey, DataProfileDefinition>[]) BuildProfileViews(Autodesk.Revit.DB.Document document)
        {

            // Returns (null, null) without touching the cache unless the active add-in is this
            // panel's add-in; a null panel id also ends here because of the ?? false.
            if (!(PpbaDeclarations.PropertiesPanelAddInId?.Equals((document.Application as Autodesk.Revit.ApplicationServices.Application).ActiveAddInId) ?? false))
            {
                return (null, null);
            }

            Logger.Current?.Write(string.Concat("", ResourceSource.ExtensionIdentifier));

            PropertiesPanelProfileData[] profiles = document.GetConfiguration<PropertiesPanelConfigurationData>().ProfileData;

            // Keeps profiles enabled on panel 1, ordered by panel order and then by name for ties.
            var ProfilesData = profiles.Where(p => p.IsEnabledOnPanel1).OrderBy(p => p.OrderOnPanel1).ThenBy(p => p.ProfileName).ToArray();

            // Keeps active definitions whose name appears inside some enabled profile's name. The
            // Apply step only reads ExecuteSelectionFilter and discards the value.
            var defs = document.GetConfiguration<DataProfilesConfigurationData>().Definitions
                .Where(d => d.Status == DataProfileStatus.Active)
                .Where(d => ProfilesData.Any(p => p.ProfileName.ContainsInvariant(d.Name)))
                .Apply(d => { _ = d.ExecuteSelectionFilter; })
                .ToArray();

            var cache = DocumentParameterViewCache;

            string documentKey = document.GetDocumentKey();

            // There is one pair per enabled profile, in panel order. Its definition is the first
            // kept definition whose name contains the profile name, or null if there is none.
            var data = ProfilesData.Select(v => new KeyValuePair<ParameterViewKey, DataProfileDefinition>(new ParameterViewKey(v.DisplayTextOnPanel1, v.ShowOnlyCommonValuesPanel1, v.HideEmptyValuesPanel1), defs.FirstOrDefault(d => d.Name.ContainsInvariant(v.ProfileName)))).ToArray();

            (KeyValuePair<ParameterViewKey, DataProfileDefinition>[], KeyValuePair<ParameterViewKey, DataProfileDefinition>[]) views = (data, Array.Empty<KeyValuePair<ParameterViewKey, DataProfileDefinition>>());

            // Overwrites any earlier views for this document.
            cache[documentKey] = views;

            return views;

        }

        /// <summary>
        /// As a record, two keys with the same header and flags compare equal.
        /// </summary>
        internal record ParameterViewKey(string HeaderText, bool ShowOnlyCommon, bool HideEmpty);

        internal class PropertiesDockablePane : DockablePaneHost<PropertiesPanel1Control>
        {
            internal static string PaneIdValue { get; set; }
            public override string Label => PpbaDeclarations.PropertiesPanel1PaneGuid;
            /// <summary>
            /// Built from the add-in namespace plus the control's type name.
            /// </summary>
            public override string PaneName => $"{new PpbaAddInEntry().Namespace}.{nameof(PropertiesPanel1Control)}";
            public override string PaneTitle => new PropertiesPanel1Command().InternalName;
            public override DockPosition DockPosition => DockPosition.Tabbed;
            public override DockablePaneId PaneId => PpbaDeclarations.DockablePanePropertiesPanel1;
        }
    }
}
