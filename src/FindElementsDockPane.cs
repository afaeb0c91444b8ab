using Autodesk.Revit.UI;
using alleBex.Core.Revit.Reporting;

namespace alleBex
{
	#region Dock Pane Information Settings for Find

	/// <summary>
	/// The DockablePane class used to display the user controls in the Revit UI.
	/// </summary>
	class FindElementsDockPane : DockablePaneHost<FindElementsDockPaneControl>
	{
		public static string PaneIdValue { get; set; }

		public override string PaneTitle => Properties.Resources.FIND_ELEMENTS_DOCKING.ToTitleCase();

		public override string Label => Properties.Resources.FIND_ELEMENTS.ToTitleCase();

		public override string PaneName => Properties.Resources.FIND_ELEMENTS_TAB_TITLE.ToTitleCase();

		/// <summary>
		/// Hidden means the pane starts closed until shown.
		/// </summary>
		public override DockPosition DockPosition => DockPosition.Hidden;

		/// <summary>
		/// The id is derived from the class name, so renaming this class changes the pane id Revit
		/// registers and remembers.
		/// </summary>
		public override DockablePaneId PaneId => new DockablePaneId(new System.Guid(Label));
	}
	#endregion
}
