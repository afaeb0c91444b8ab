using System;
using System.Collections.Generic;
using System.Linq;

using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

using alleBex;
using alleBex.Core.Revit;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.Settings;

namespace alleBexMechanical
{
    /// <summary>
    /// The add-in's start: its ribbon tab, the hooks that start with it and the ribbon commands.
    /// </summary>
    public class MechanicalApplication : ApplicationBase
    {
        /// <summary>
        /// Created once, so startup and shutdown see the same hooks in the same order.
        /// </summary>
        private readonly IStartupHook[] hooks =
        {
            new StartupApplication(),
            new StartupApplication2(),
            new StartupApplication3(),
            new FamilyBrowserStartup(),
            new ParameterSyncApplication(),
            new PointStatusApplication(),
            new ReportingApplication(),
            new PropertiesPanelApplication(),
            new SpoolSheetManager.Default(),
        };

        /// <summary>
        /// The tab that ZenbeRia's application adds its button to.
        /// </summary>
        internal override string TabName => alleBex.ZenbeRia.Revit.Application.MechanicalTabTitle;

        /// <summary>
        /// Returns the field itself, not a copy, so every caller sees the same hook objects in the
        /// order they are declared.
        /// </summary>
        internal override IEnumerable<IStartupHook> GetRibbonCommands()
        {
            return hooks;
        }

        /// <summary>
        /// This method only assigns static delegates and runs none of them. Each runs later, when
        /// its command, form or hook asks for it, so it sees the state at that moment.
        /// </summary>
        internal override void InitializeRibbon(UIControlledApplication application, string tabName)
        {
            ConfigurationButton.OpenConfigurationForm = document => document.ShowConfigurationForm<SelectionConfigurationData>();
            ConfigurationButton.GetConfigurationData = document => SelectionConfiguration.Load().ForDocument(document);
            // The command argument is not used, so this button opens the same form as the
            // configuration button.
            OpenSettingsCommand.OpenConfigurationForm = (document, command) => document.ShowConfigurationForm<SelectionConfigurationData>();
            // A new AlignRunsCommand is made on each call only to read its InternalName.
            alleBex.Core.Revit.Settings.Forms.SelectionConfigurationDialog<SelectionConfigurationData>.GetAlignmentLabelText = () => new AlignRunsCommand().InternalName;
            // The statuses used before: the distinct values of the sleeve status parameter over the document.
            SleeveBuilder.GetStatusSelections = document => new FilteredElementCollector(document).OfClass(typeof(FamilyInstance)).Select(e => e.GetParameterValue<string>(ParameterIds.GetString(35193))).Where(s => !string.IsNullOrEmpty(s)).Distinct().ToArray();
            ExportConfigurationsCommand.GetNewDialog = () => new alleBex.Core.Revit.Settings.Forms.ExportConfigurationsDialog();
            // Every hanger profile is placed by the trapeze hanger worker, a fresh one per run.
            HangerPlacementCommand.WorkerGenerator = profile => () => new FamilyTrapezeHanger();
            alleBex.Core.Revit.HangerPlacement.HangerFamiliesConfigurationDataBase.Instance = document => document.GetConfiguration<alleBex.Core.Revit.HangerPlacement.HangerFamiliesConfigurationData>();
            // This chained assignment gives both properties the one delegate, and each call makes
            // a new GenerateSpoolCommand.
            SpoolSheetManager.GetDefaultSpoolGenerator = FlowSequenceCommand.GetGenerateSpoolCommand = () => new GenerateSpoolCommand();
            // Each call makes a new form with its own SpoolSheetBuilder. Two SpoolManagerCommand
            // objects are made only to read the name and the icon.
            SpoolManagerCommand.GetSpoolManagerForm = () => new alleBex.Core.Revit.Spooling.Forms.SpoolManager<alleBex.Core.Revit.Spooling.Forms.SpoolManagerData>(new SpoolSheetBuilder(), new SpoolManagerCommand().InternalName, new SpoolManagerCommand().IconResource);
            StartupApplication3.GetProjectParameterData = document => document.GetConfiguration<ProjectParametersConfigurationData>().ParameterData;
            // ResourceSource.ActiveDocument is read at each call, so the data follows the document
            // active then, not the one active at startup.
            SpoolSheetsCommand.GetSpoolingConfigData = () => ResourceSource.ActiveDocument.GetConfiguration<alleBex.Core.Revit.Spooling.SpoolingConfigurationData>();
        }

        internal override void PopulateRibbonPanel(RibbonPanel ribbonPanel)
        {
            // The button panel, set up when its pane is first shown, gets a tile for each button added below.
            var buttons = new Dictionary<RibbonCommandBase, RibbonButton>();
            // The handler holds the dictionary itself, not a copy, so a pane shown after the loop
            // below gets every button. Panes that are not a ButtonPanelForm are ignored.
            DockablePaneRegistry.PaneShown += (sender, panel) => (panel as ButtonPanelForm)?.AddButtons(buttons);
            LorbenixSession.LoginButton = ribbonPanel.AddButton<LoginCommand>();
            ribbonPanel.AddPushButtons<AboutCommand, HelpCommand, HelpCommand2>();
            ribbonPanel.AddPushButtons<IdeasCommand, SupportCommand, NotificationsCommand>();
            ribbonPanel.AddPushButtons<EulaAcceptanceCommand, UserSettingsCommand>();
            ribbonPanel.AddButton<OpenSettingsCommand>();
            ribbonPanel.AddButton<ConfigurationButton>();
            ribbonPanel.AddButton<ExportConfigurationsCommand>();
            ribbonPanel.AddButton<ShortcutSettingsCommand>();
            ribbonPanel.AddButton<HangerPlacementCommand>();
            ribbonPanel.AddButton<RodSupportPointLoadCommand>();
            ribbonPanel.AddButton<PlaceSleevesCommand>();
            ribbonPanel.AddButton<ManualSleevesCommand>();
            ribbonPanel.AddButton<SleevePlacementCommand>();
            ribbonPanel.AddButton<SleevesCommand>();
            ribbonPanel.AddButton<SpoolManagerCommand>();
            ribbonPanel.AddButton<SpoolSheetsCommand>();
            ribbonPanel.AddButton<ExportSheetsCommand>();
            ribbonPanel.AddButton<AllebexRibbonCommand>();
            ribbonPanel.AddButton<FlowSequenceCommand>();
            ribbonPanel.AddButton<GenerateSpoolCommand>();
            ribbonPanel.AddButton<AutoTagAssembliesCommand>();
            ribbonPanel.AddButton<AlignRunsCommand>();
            ribbonPanel.AddPushButtons<ParameterCopyXCommand, ParameterCopyYCommand, ParameterCopyZCommand>();
            ribbonPanel.AddButton<ConnectedElementsCommand>();
            ribbonPanel.AddPushButtons<ConnectorJoinCommand, TrimConnectorsCommand>();
            ribbonPanel.AddButton<AssignLocationCommand>();
            ribbonPanel.AddButton<LocationBreakdownCommand>();
            ribbonPanel.AddButton<LocationConfigurationCommand>();
            ribbonPanel.AddButton<FamilyPlacementCommand>();
            ribbonPanel.AddButton<PlacePointCommand>();
            ribbonPanel.AddButton<RenumberCommand>();
            ribbonPanel.AddButton<RenumberCommand2>();
            ribbonPanel.AddButton<ParameterSyncCommand>();
            ribbonPanel.AddButton<ColorizerCommand>();
            ribbonPanel.AddButton<MacroExecutionCommand>();
            ribbonPanel.AddButton<WorksetManagerCommand>();
            ribbonPanel.AddButton<PowerShellScriptCommand>();
            ribbonPanel.AddButton<DataProfilesCommand>();
            ribbonPanel.AddButton<ExportCommand2>();
            ribbonPanel.AddButton<ReportsCommand>();
            ribbonPanel.AddButton<ConfigureTablesCommand>();
            ribbonPanel.AddButton<ShowFindElementsCommand>();
            ribbonPanel.AddButton<SelectionFilterCommand>();
            ribbonPanel.AddButton<SelectionFilterCommand2>();
            ribbonPanel.AddButton<ShowFamilyBrowserCommand>();
            ribbonPanel.AddButton<PropertiesPanelCommand>();
            ribbonPanel.AddButton<PropertiesPanel1Command>();
            ribbonPanel.AddButton<ProjectParametersCommand>();
            ribbonPanel.AddButton<ElementVisibilityCommand>();
            ribbonPanel.AddButton<SketchPlaneSelectionCommand>();
            ribbonPanel.AddButton<PostCommandCommand>();
            ribbonPanel.AddButton<ViewGridCommand>();
            // Each push button's ClassName is looked up in this assembly and a new command is made
            // from it, which needs a parameterless constructor. A class from another assembly
            // gives null from GetType, and CreateInstance then throws ArgumentNullException.
            foreach (PushButton button in ribbonPanel.GetItems().OfType<PushButton>())
            {
                buttons.Add((RibbonCommandBase)Activator.CreateInstance(GetType().Assembly.GetType(button.ClassName)), button);
            }
        }

        private protected override GlobalUserSettingsDataBase LoadUserSettingsData()
        {
            return GlobalUserSettingsDataBase.Load<UserSettingsData>();
        }

        private protected override void SaveUserSettingsData()
        {
            // The user settings are saved first; if this throws, the two application settings
            // below are not saved.
            GlobalUserSettingsDataBase.Save(UserSettingsDataCore);
            // The application settings that the shutdown and the hooks copied their values into.
            alleBex.Core.Properties.Settings.Default.Save();
            alleBex.Properties.Settings.Default.Save();
        }

        private protected override void LoadSharedParameters(Document document)
        {
        }

        /// <summary>
        /// The user settings kept beside the add-in.
        /// </summary>
        public sealed class UserSettingsData : GlobalUserSettingsDataBase
        {
        }
    }
}
