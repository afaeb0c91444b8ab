/*
 * A Revit ribbon command that joins MEP connectors in one of two modes, chosen by whether a
 * modifier key is held when it runs. Without the key, the user picks elements, and every
 * unconnected connector on them is joined in one transaction; the selection is then cleared. With
 * the key, the user picks faces in a loop. Each face is mapped to the connector lying on it
 * through a dictionary keyed by the face reference's stable representation, and that connector is
 * joined in its own transaction. SelectionContext carries the UI document and the document into
 * both modes.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using alleBex.Core.Revit.SelectionFilter;
using alleBex.Core.Revit.Settings;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace alleBex
{
	[Regeneration(RegenerationOption.Manual)]
	[Transaction(TransactionMode.Manual)]
	internal sealed partial class ConnectedElementsCommand : RibbonCommandBase
	{
		private static string helpLinkUrl;

		protected override string ButtonText => NotificationCenter.Get();

		protected override string Tooltip => SelfHolder75.Get();

		public static string HelpLinkUrl
		{
			get
			{
				return helpLinkUrl;
			}
			set
			{
				helpLinkUrl = value;
			}
		}

		public override string HelpTopic => SingletonHolder664.Get();

		public override Stream IconResource => IconLoader.Load(SingletonHolder343.Get(), ParameterIds.GetString(73178));

		protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
		{
			SelectionContext context = new SelectionContext();
			context.UiDocument = commandData.Application.ActiveUIDocument;
			context.CurrentDocument = context.UiDocument.Document;
			// The modifier state is read once, before any picking, so it fixes the mode for the
			// whole run.
			bool modifierPressed = ColumnEditorBinder.IsModifierKeyPressed(context.UiDocument);
			SelectionFilter selectionFilter;
			PredicateSelectionFilter filter = ValueHolder111.Invoke(SingletonHolder0811.Get(), context.UiDocument.Document).GetSelectionFilter(SelectionConfigurationFeatures.Connectors, out selectionFilter);
			if (!modifierPressed)
			{
				ConnectorGatherer gatherer = new ConnectorGatherer();
				gatherer.Context = context;
				// Cancelling this pick returns Cancelled before any transaction starts; the picked
				// elements are written straight into the gatherer's field.
				if (!SelectionFilterExtensions.TryPickElements(filter, gatherer.Context.UiDocument, true, StaticHolder0082.Get(), out gatherer.Elements, null, false, false))
				{
					return Result.Cancelled;
				}
				// Every connection in this mode happens inside a single transaction named after
				// the command.
				RevitExtensions.RunInTransaction(gatherer.Context.CurrentDocument, InternalName, new Action(gatherer.AddConnectors));
			}
			else
			{
				ConnectorPickState state = new ConnectorPickState();
				state.Context = context;
				state.ConnectorsByName = new Dictionary<string, Connector>();
				// The lookup on the picked face below depends on ConnectorsByName already holding
				// that face's key, which FilterReference adds.
				Holder0245.Invoke(filter, new Func<Reference, XYZ, bool>(state.FilterReference));
				// The loop ends only when a face pick fails; the command then returns Succeeded,
				// even if no face was connected.
				while (true)
				{
					Reference reference;
					if (!SelectionFilterExtensions.TryPickReference(filter, state.Context.UiDocument, ObjectType.Face, InstanceHolder129.Get(), out reference, false))
					{
						break;
					}
					ConnectorLinker linker = new ConnectorLinker();
					// The picked face's key must be in ConnectorsByName, or the dictionary indexer
					// throws KeyNotFoundException.
					linker.TargetConnector = state.ConnectorsByName[reference.ConvertToStableRepresentation(state.Context.CurrentDocument)];
					// The connectors of both the target's owner and its connected element are
					// dropped from the map. FilterReference adds them back the next time it sees
					// those elements.
					state.RemoveElementConnectors(linker.TargetConnector.Owner);
					state.RemoveElementConnectors(RevitExtensions.GetConnectedElement(linker.TargetConnector));
					RevitExtensions.RunInTransaction(state.Context.CurrentDocument, InternalName, new Action(linker.RunConnectTransaction));
				}
			}
			return Result.Succeeded;
		}

		[Serializable]
		internal sealed partial class DelegateCache
		{
			/// <summary>
			/// These static delegates are created on first use and then reused by every later run.
			/// </summary>
			public static Func<Element, IEnumerable<Connector>> ConnectorsOf;

			public static Action<Connector> ConnectorAction;

			public static readonly DelegateCache Instance = new DelegateCache();

			internal IEnumerable<Connector> GetConnectors(Element element)
			{
				return RevitExtensions.GetConnectors(element);
			}

			/// <summary>
			/// An open connector is joined to the open connector of another element that lies on
			/// it; a joined one is left as it is.
			/// </summary>
			internal void ConnectToAdjacent(Connector connector)
			{
				if (!connector.IsConnected)
				{
					RevitExtensions.ConnectToNearest(connector);
				}
			}
		}

		private sealed class SelectionContext
		{
			public UIDocument UiDocument;

			public Document CurrentDocument;

			/// <summary>
			/// An element with no geometry yields nothing, and a connector whose origin lies on no
			/// face is skipped. Two connectors on one face produce the same key.
			/// </summary>
			internal IEnumerable<ValueTuple<string, Connector>> EnumerateNamedConnectors(Element element)
			{
				ElementGeometry geometry = RevitExtensions.GetElementGeometry(element, null, false);
				if (geometry == null)
				{
					yield break;
				}
				foreach (Connector connector in RevitExtensions.GetConnectors(element))
				{
					Face face;
					if (geometry.TryFindFace(connector.Origin, out face))
					{
						yield return new ValueTuple<string, Connector>(face.Reference.ConvertToStableRepresentation(CurrentDocument), connector);
					}
				}
			}
		}

		private sealed class ConnectorGatherer
		{
			public IEnumerable<Element> Elements;

			public SelectionContext Context;

			internal void AddConnectors()
			{
				IEnumerable<Connector> connectors = Elements.SelectMany(DelegateCache.ConnectorsOf ?? (DelegateCache.ConnectorsOf = DelegateCache.Instance.GetConnectors));
				Action<Connector> action = DelegateCache.ConnectorAction;
				if (action == null)
				{
					action = new Action<Connector>(DelegateCache.Instance.ConnectToAdjacent);
					DelegateCache.ConnectorAction = action;
				}
				QueryHelpers.ForEach(connectors, action);
				RevitExtensions.ClearSelection(Context.UiDocument.Selection);
			}
		}

		private sealed class ConnectorPickState
		{
			public Dictionary<string, Connector> ConnectorsByName;

			public SelectionContext Context;

			/// <summary>
			/// The map is refreshed with the element's connectors on every call. A reference is
			/// accepted only if its face carries a known connector and StaticHolder0574 returns
			/// true for that connector.
			/// </summary>
			internal bool FilterReference(Reference reference, XYZ position)
			{
				AddElementConnectors(Context.CurrentDocument.GetElement(reference));
				Connector connector;
				if (ConnectorsByName.TryGetValue(reference.ConvertToStableRepresentation(Context.CurrentDocument), out connector))
				{
					return StaticHolder0574.Invoke(connector);
				}
				return false;
			}

			internal void AddElementConnectors(Element element)
			{
				foreach ((string name, Connector connector) in Context.EnumerateNamedConnectors(element))
				{
					// Assigning through the indexer overwrites existing keys, so calls repeated
					// for the same element don't throw, and a later connector on a shared face
					// replaces the earlier one.
					ConnectorsByName[name] = connector;
				}
			}

			internal void RemoveElementConnectors(Element element)
			{
				foreach (ValueTuple<string, Connector> entry in Context.EnumerateNamedConnectors(element))
				{
					// Removing a key that is absent does nothing, so removing an element twice is
					// harmless.
					ConnectorsByName.Remove(entry.Item1);
				}
			}
		}

		private sealed class ConnectorLinker
		{
			public Connector TargetConnector;

			/// <summary>
			/// A new linker is built for each pick, so this cached delegate lives for a single
			/// connection.
			/// </summary>
			public Action ConnectAction;

			internal void RunConnectTransaction()
			{
				Action action = ConnectAction;
				if (action == null)
				{
					action = ConnectAction = new Action(ConnectConnector);
				}
				RetryHelper.Retry(action, null, null, 3, 100);
			}

			internal void ConnectConnector()
			{
				RevitExtensions.ConnectToNearest(TargetConnector);
			}
		}
	}
}
