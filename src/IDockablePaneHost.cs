/*
 * Contract exposing a Revit dockable pane, its label and settable visibility, plus Show.
 */
namespace alleBex
{
	internal interface IDockablePaneHost
	{
		string Label
		{
			get;
		}
		RevitDockablePanelBase Info
		{
			get;
		}
		Autodesk.Revit.UI.DockablePane Pane
		{
			get;
		}
		bool IsVisible
		{
			get;
			set;
		}
		void Show();
	}
}
