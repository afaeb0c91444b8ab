/*
 * Panel variant that differs from its base only in the ActiveMode value it supplies.
 */
using System.Windows.Forms;

namespace alleBex.Core.Revit.Utilities
{
	internal sealed class PropertiesPanel1Control : PropertiesPanelControlBase
	{
		public PropertiesPanel1Control()
		{
		}

		private protected override int ActiveMode
		{
			get
			{
				return ConstantTable.GetValue(2148);
			}
		}
	}
}
