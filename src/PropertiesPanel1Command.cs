/*
 * Configurable command whose DialogId comes from a table constant and whose execution returns the
 * result of showing the dockable pane that hosts PropertiesPanel1Control.
 */
using Autodesk.Revit.Attributes;
using alleBex.Core.Revit.Utilities;

namespace alleBex
{
	[Regeneration(RegenerationOption.Manual), Transaction(TransactionMode.Manual)]
	internal class PropertiesPanel1Command : ConfigurableCommandBase
	{
		protected override int DialogId
		{
			get
			{
				// Feeds the text substitutions in the base BuildCommandText.
				return ConstantTable.GetInt(2016);
			}
		}

		protected override Autodesk.Revit.UI.Result ExecuteCommand(Autodesk.Revit.UI.ExternalCommandData commandData, ref string message, Autodesk.Revit.DB.ElementSet elements)
		{
			return DockablePaneRegistry.ShowPane<PropertiesPanel1Control>();
		}
	}
}
