/*
 * Ribbon command that opens the configuration form for PropertiesPanelConfigurationData on the
 * document reached from the command data. Its tooltip names the panel command by inserting
 * PropertiesPanel1Command's InternalName into a title format.
 */
using alleBex.Core.Revit.UI;
using alleBex.Core.Revit.Utilities;
using System.Windows.Forms;

namespace alleBex
{
	[Autodesk.Revit.Attributes.Regeneration(Autodesk.Revit.Attributes.RegenerationOption.Manual), Autodesk.Revit.Attributes.Transaction(Autodesk.Revit.Attributes.TransactionMode.Manual)]
	internal class PropertiesPanelCommand : RibbonCommandBase
	{
		/// <summary>
		/// Backing field for the static HelpLinkUrl, shared by all instances.
		/// </summary>
		private static string helpLinkUrl;

		public PropertiesPanelCommand()
		{
		}

		protected override string ButtonText
		{
			get
			{
				return JadeVault.Invoke();
			}
		}

		protected override string Tooltip
		{
			get
			{
				// A new PropertiesPanel1Command is created each time the tooltip is read, only to
				// get its InternalName.
				return InstanceHolder586.Invoke(PanelTitleFormat.Invoke(), new PropertiesPanel1Command().InternalName);
			}
		}

		internal static string HelpLinkUrl
		{
			get
			{
				return PropertiesPanelCommand.helpLinkUrl;
			}
			set
			{
				PropertiesPanelCommand.helpLinkUrl = value;
			}
		}

		public override string HelpTopic
		{
			get
			{
				return DahliaVault.Invoke();
			}
		}

		public override System.IO.Stream IconResource
		{
			get
			{
				return IconLoader.LoadStream(SingletonHolder343.Invoke(), ParameterIds.GetString(16979));
			}
		}

		protected override Autodesk.Revit.UI.Result ExecuteCommand(Autodesk.Revit.UI.ExternalCommandData commandData, ref string message, Autodesk.Revit.DB.ElementSet elements)
		{
			// The command data is resolved in steps: StaticHolder053, then ValueHolder079, then
			// StaticHolder1332, which gives the document that the form is shown for.
			DialogResult result = DocumentStorageExtensions.ShowConfigurationForm<PropertiesPanelConfigurationData>(StaticHolder1332.Call(ValueHolder079.Call(StaticHolder053.Call(commandData))));
			// The command reports the same table result whatever the form returns.
			return (Autodesk.Revit.UI.Result)ConstantTable.GetInt(2004);
		}
	}
}
