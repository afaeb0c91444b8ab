/*
 * A Revit command has the user pick elements that have connectors, or assemblies, and orders them
 * by walking connections outward from the first member. Inside one transaction it passes a
 * filtered subset of that order, a direction line and a signed, scaled value to one call. The
 * direction comes from a start open end the user picks. It is cached in the static LastExecutedOn
 * with a sorted, joined id string, and the start is picked again only when the new and cached
 * strings pass a test. Selected assemblies are expanded into their members, may be offered for
 * disassembly, and each gets a spool sheet task afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.Settings;
using Connector = Autodesk.Revit.DB.Connector;
using ConnectorType = Autodesk.Revit.DB.ConnectorType;
using SelectionFilter = alleBex.Core.Revit.SelectionFilter.SelectionFilter;

namespace alleBex;

[Transaction(TransactionMode.Manual)]
[Regeneration(RegenerationOption.Manual)]
internal class FlowSequenceCommand : RibbonCommandBase
{
	protected override string ButtonText
	{
		get
		{
			return Sentinel056.Invoke();
		}
	}

	protected override string Tooltip
	{
		get
		{
			return InstanceHolder586.Invoke(InstanceHolder0792.Invoke(), new LinkedCommand().InternalName);
		}
	}

	internal static string HelpLinkUrl { get; set; }

	public override string HelpTopic
	{
		get
		{
			return HelpTopicSource.Invoke();
		}
	}

	public override Stream IconResource
	{
		get
		{
			return IconLoader.LoadStream(SingletonHolder343.Invoke(), ParameterIds.GetString(20973));
		}
	}

	internal static Func<SpoolCommandBase> GetGenerateSpoolCommand { get; set; }

	/// <summary>
	/// Being static, this outlives a single run, so a later run can reuse the direction points from
	/// an earlier one. It holds the joined id string and the direction points of the last start
	/// pick.
	/// </summary>
	private static ExecutionState LastExecutedOn { get; set; }

	protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
	{
		UIDocument uiDocument = ValueHolder079.Call(StaticHolder053.Call(commandData));
		Document document = InstanceHolder216.Call(SelfHolder35.Call(commandData));
		// The sign is one of two table entries, chosen by whether a modifier key is pressed. It
		// multiplies the value passed at the transaction below.
		int directionSign;
		if (!ColumnEditorBinder.IsModifierKeyPressed(uiDocument))
		{
			directionSign = ConstantTable.GetInt(3388);
		}
		else
		{
			directionSign = ConstantTable.GetInt(3392);
		}
		PredicateSelectionFilter filter = ValueHolder111.Call(SingletonHolder0811.Invoke(), document).GetSelectionFilter((SelectionConfigurationFeatures)ConstantTable.GetInt(3396), out SelectionFilter _);
		// An element that is not an assembly passes only if it has at least one connector; the
		// empty type array puts no limit on connector type. Assembly instances pass or fail
		// together on one table flag.
		filter.AddFilter(element =>
		{
			if (AssemblyInstanceCaster.TryCastToAssemblyInstance(element) == null)
			{
				return RevitExtensions.GetConnectors(element, new ConnectorType[0]).Any();
			}
			return ConstantTable.GetInt(69924) != 0;
		});
		// The command stops with the table's result code if the pick fails, ordering fails, or
		// ordering yields no elements.
		if (!SelectionFilterExtensions.TryPickElements(filter, uiDocument, ConstantTable.GetInt(3400) != 0, IStateMachine.Invoke(), out IEnumerable<Element> selected, null, ConstantTable.GetInt(3404) != 0, ConstantTable.GetInt(3408) != 0)
			|| !TryOrderElements(selected.ToArray(), out Element[] orderedElements, out AssemblyInstance[] assemblies)
			|| CollectionHelper.IsNullOrEmpty(orderedElements))
		{
			return (Result)ConstantTable.GetInt(3412);
		}
		// Ids are sorted before joining, so the same set picked in any order gives the same
		// string. For example, picks with id values 30 then 12 and picks with 12 then 30 both join
		// as 12, separator, 30.
		string elementIds = QueryHelpers.Join(selected.Select(element => IdValueReader.Call(SharedHolder8.Call(element))).OrderBy(id => id), ParameterIds.GetString(4089));
		ExecutionState lastExecution = LastExecutedOn;
		string lastElementIds;
		if (lastExecution == null)
		{
			lastElementIds = StringHolder.Text;
		}
		else
		{
			lastElementIds = lastExecution.ElementIds;
		}
		// When nothing is cached, a fallback string stands in for the last ids. The cache is
		// cleared before picking, so a cancelled start pick leaves no stale state behind.
		if (InstanceHolder447.Invoke(elementIds, lastElementIds))
		{
			LastExecutedOn = null;
			ElementRecord startRecord = PickStartRecord(uiDocument, orderedElements);
			if (startRecord == null)
			{
				return (Result)ConstantTable.GetInt(3416);
			}
			RevitExtensions.ClearSelection(TransactionNameProvider.Call(uiDocument));
			SelectionSetter.Call(TransactionNameProvider.Call(uiDocument), selected.Select(element => SharedHolder8.Call(element)).ToList());
			ExecutionState execution = new ExecutionState();
			execution.ElementIds = elementIds;
			// The first point comes from the start record through the holder calls, and the second
			// is the start record's direction.
			execution.DirectionPoints = (InstanceHolder0425.Call(PresenceBeacon.Call(startRecord)), startRecord.GetDirection());
			LastExecutedOn = execution;
		}
		// If the start pick was skipped, the points cached by an earlier run are used here.
		Line directionLine = SingletonHolder843.Invoke(LastExecutedOn.DirectionPoints.Item1, LastExecutedOn.DirectionPoints.Item2);
		RevitExtensions.RunInTransaction(document, InternalName, () =>
		{
			// The elements passed here keep the order from TryOrderElements, but only those that
			// pass Sentinel054 are included. The value passed is directionSign times the
			// ModelPurger result times one table double divided by another.
			ElementId[] ids = orderedElements.Where(element => Sentinel054.Call(element)).Select(element => SharedHolder8.Call(element)).ToArray();
			InstanceHolder1283.Invoke(document, ids, directionLine, directionSign * ModelPurger.Call(StaticHolder1293.Invoke()) * ConstantTable.GetDouble(69932) / ConstantTable.GetDouble(69940));
		});
		// This runs after the transaction. Each assembly from the selection gets its own task,
		// which holds a spool generator, the assembly's id, its type name and this command's
		// InternalName, and is then raised on the queue.
		QueryHelpers.ForEach(assemblies, assembly =>
		{
			EventSource2<SpoolSheetManager.SpoolSheetTask> taskQueue = Holder0046.Invoke();
			SpoolSheetManager.SpoolSheetTask task = new SpoolSheetManager.SpoolSheetTask();
			Sentinel121.Call(task, CommandFactoryInvoker.Call(InstanceHolder1137.Invoke()).CreateSpoolGenerator());
			InstanceHolder0676.Call(task, SharedHolder8.Call(assembly));
			SingletonHolder0211.Call(task, ElementTypeNameReader.Call(assembly));
			Token045.Call(task, InternalName);
			taskQueue.Raise(task);
		});
		return (Result)ConstantTable.GetInt(3420);
	}

	private static ElementRecord PickStartRecord(UIDocument uiDocument, Element[] elements)
	{
		Document document = StaticHolder1332.Call(uiDocument);
		HashSet<ElementId> elementIds = CollectionHelper.ToHashSet(elements.Select(element => SharedHolder8.Call(element)));
		// Open ends are pairs of a connector on a selected element and each connector linked to
		// it, kept when the RouteTable test of the owner's id against the selected ids matches a
		// table flag. A linked connector with no owner uses ElementIdCache.Id.
		ElementRecord[] openEnds = elements
			.SelectMany(element => RevitExtensions.GetConnectors(element, new ConnectorType[0]))
			.SelectMany(connector => Holder1313.Call(connector).Cast<Connector>()
				.Where(connected =>
				{
					Element owner = SessionStore.Call(connected);
					ElementId ownerId;
					if (owner == null)
					{
						ownerId = ElementIdCache.Id;
					}
					else
					{
						ownerId = SharedHolder8.Invoke(owner);
					}
					return (RouteTable.Call(elementIds, ownerId) ? 1 : 0) == ConstantTable.GetInt(69948);
				})
				.Select(connected => new ElementRecord(connector, connected)))
			.ToArray();
		// With no open ends the user is warned, and the null return makes the command stop.
		if (CollectionHelper.IsNullOrEmpty(openEnds))
		{
			Logger.ShowWarning(InstanceHolder0110.Invoke(), StaticHolder1002.Invoke());
			return null;
		}
		// When the count equals a table entry, the first open end is returned without asking the
		// user.
		if (RecordArrayLength.GetLength(openEnds) == ConstantTable.GetInt(3424))
		{
			return openEnds.First();
		}
		Element[] candidates = CollectionHelper.WhereNotNull(openEnds.Select(record => record.Owner)).ToArray();
		// The current overrides of every expanded candidate id are saved before colouring, so the
		// finally block can put them back.
		Dictionary<ElementId, OverrideGraphicSettings> savedOverrides = CollectionHelper.WhereNotNull(RevitExtensions.ExpandElements(candidates))
			.Select(element => SharedHolder8.Call(element))
			.Distinct()
			.ToDictionary(id => id, id => BitmapCodec.Call(DuskyFalcon.Call(uiDocument), id));
		RevitExtensions.RunInTransaction(document, ParameterIds.GetString(21012), () =>
		{
			// The colour runs in its own committed transaction so it stays visible while the user
			// picks.
			RevitExtensions.ApplyColorOverride(DuskyFalcon.Call(uiDocument), candidates, StringCache.Invoke(), null, ConstantTable.GetInt(69952), ConstantTable.GetInt(69956) != 0);
		});
		try
		{
			HashSet<ElementId> candidateIds = CollectionHelper.ToHashSet(candidates.Select(element => SharedHolder8.Call(element)));
			PredicateSelectionFilter filter = ValueHolder111.Call(SingletonHolder0811.Invoke(), document).GetSelectionFilter((SelectionConfigurationFeatures)ConstantTable.GetInt(3428), out SelectionFilter _);
			filter.AddFilter(element => RouteTable.Call(candidateIds, SharedHolder8.Call(element)));
			if (!SelectionFilterExtensions.TryPickElements(filter, uiDocument, ConstantTable.GetInt(3432) != 0, Holder0385.Invoke(), out IEnumerable<Element> picked, null, ConstantTable.GetInt(3436) != 0, ConstantTable.GetInt(3440) != 0))
			{
				// On a failed pick the stored value is returned, and the finally block still
				// restores the overrides.
				return ObjectHolderD.StoredValueD;
			}
			// The start is the first open end whose owner matches the picked element under
			// SelfHolder91.
			ElementRecord startRecord = openEnds.First(record => record.Owner != null && SelfHolder91.Invoke(SharedHolder8.Call(picked.First()), SharedHolder8.Call(record.Owner)));
			RevitExtensions.RunInTransaction(document, ParameterIds.GetString(21065), () =>
			{
				// The other open ends are compared with the start in three steps: identity with
				// the start is checked against a flag, then direction closeness within a table
				// tolerance is checked against a flag. Last, the InstanceHolder1066 result from
				// the two origins must be close to the start's direction. Matching records have
				// Apply called on them.
				QueryHelpers.ForEach(openEnds
					.Where(record => (record == startRecord ? 1 : 0) == ConstantTable.GetInt(69960))
					.Where(record => (RevitExtensions.IsAlmostEqualTo(record.GetDirection(), startRecord.GetDirection(), ConstantTable.GetDouble(69964)) ? 1 : 0) == ConstantTable.GetInt(69972))
					.Where(record => RevitExtensions.IsAlmostEqualTo(InstanceHolder1066.Invoke(record.Origin, startRecord.Origin), startRecord.GetDirection(), ConstantTable.GetDouble(69976))),
					record => record.Apply());
			});
			return startRecord;
		}
		finally
		{
			// The overrides are restored in every path out of the try, including a failed pick. A
			// saved null is replaced by the SingletonHolder0962 settings.
			RevitExtensions.RunInTransaction(document, ParameterIds.GetString(21102), () =>
			{
				QueryHelpers.ForEach(savedOverrides, pair =>
				{
					View view = DuskyFalcon.Call(uiDocument);
					ElementId elementId = InstanceHolder85.Invoke(ref pair);
					OverrideGraphicSettings overrideGraphicSettings = LabelBuilder.Invoke(ref pair);
					if (overrideGraphicSettings == null)
					{
						overrideGraphicSettings = SingletonHolder0962.Invoke();
					}
					StaticInstanceHolder027.Call(view, elementId, overrideGraphicSettings);
				});
			});
		}
	}

	private static bool TryOrderElements(IReadOnlyList<Element> elements, out Element[] orderedElements, out AssemblyInstance[] assemblies)
	{
		HashSet<ElementId> assemblyIds = CollectionHelper.ToHashSet(elements.OfType<AssemblyInstance>().Select(assembly => SharedHolder8.Call(assembly)));
		// This drops elements whose ObjectHolder117 value is one of the selected assembly ids,
		// judged against a table flag.
		elements = elements.Where(element => (RouteTable.Call(assemblyIds, ObjectHolder117.Call(element)) ? 1 : 0) == ConstantTable.GetInt(69984)).ToArray();
		// Disassembly is offered through RetryHelper with two table counts. On failure both
		// outputs are null.
		if (!RetryHelper.Retry(() => OfferDisassembly(elements), null, null, ConstantTable.GetInt(3444), ConstantTable.GetInt(3448)))
		{
			orderedElements = null;
			assemblies = null;
			return ConstantTable.GetInt(3452) != 0;
		}
		List<Element> members = elements
			.SelectMany(element =>
			{
				AssemblyInstance assembly = AssemblyInstanceCaster.TryCastToAssemblyInstance(element);
				if (assembly == null)
				{
					return CollectionHelper.Yield(element);
				}
				return RevitExtensions.GetMemberElements(assembly);
			})
			.Where(element => (RevitExtensions.CheckElement(element) ? 1 : 0) == ConstantTable.GetInt(69928))
			.ToList();
		assemblies = elements.OfType<AssemblyInstance>().ToArray();
		// This collects fabrication parts connected to any member that pass the fabrication filter
		// and pass SingletonHolder995 against every member, with duplicates removed by id. They
		// are then handed to BayHolder.Call together with members.
		FabricationPart[] connectedParts = QueryHelpers.DistinctBy(members
			.SelectMany(element => RevitExtensions.GetConnectedElements(element, ConnectorPredicateHolder.ConnectorPredicate))
			.OfType<FabricationPart>()
			.Where(part => FabricationFilter.Matches(SingletonHolder1211.Invoke(), part))
			.Where(part => members.All(member => SingletonHolder995.Invoke(SharedHolder8.Call(member), SharedHolder8.Call(part)))),
			part => SharedHolder8.Call(part)).ToArray();
		BayHolder.Call(members, connectedParts);
		List<Element> remaining = members.Skip(ConstantTable.GetInt(3456)).ToList();
		Element[] frontier = ElementArrayFactory.CreateElementArray(ConstantTable.GetInt(3460));
		frontier[ConstantTable.GetInt(3464)] = members.First();
		List<Element> ordered = InstanceHolder0556.Invoke();
		// This is a breadth-first walk. For a chain A–B–C where remaining holds B and C and the
		// frontier holds A, the first pass hands A over and finds B, which is removed from
		// remaining. The next pass hands B over and finds C. The loop then stops because remaining
		// is empty.
		while (remaining.Any() && frontier.Any())
		{
			BayHolder.Call(ordered, frontier);
			frontier = QueryHelpers.DistinctBy(frontier.SelectMany(element => RevitExtensions.GetConnectedElements(element, ConnectorPredicateHolder.ConnectorPredicate)), element => SharedHolder8.Call(element))
				.Where(element => remaining.Any(other => SelfHolder91.Invoke(SharedHolder8.Call(other), SharedHolder8.Call(element))))
				.ToArray();
			ListRemover.Call(remaining, element => frontier.Any(other => SelfHolder91.Invoke(SharedHolder8.Call(other), SharedHolder8.Call(element))));
		}
		// The last frontier has not been handed over yet when the loop stops, so it is handed over
		// here.
		if (frontier.Any())
		{
			BayHolder.Call(ordered, frontier);
		}
		orderedElements = QueryHelpers.DistinctBy(ordered, element => SharedHolder8.Call(element)).ToArray();
		// Members not reached from the first one remain, which raises a warning and makes the
		// method return false.
		if (remaining.Any())
		{
			Logger.ShowWarning(Holder502.Invoke(), StaticHolder1002.Invoke());
		}
		return CollectionHelper.IsNullOrEmpty(remaining);
	}

	/// <summary>
	/// Elements are grouped by their ObjectHolder117 value, and only groups whose SharedHolder03 id
	/// is valid count. If the user says yes, each group's element is fetched from the document and
	/// SharedHolder67 is run on it in one transaction. If the user says no, the method throws.
	/// </summary>
	private static void OfferDisassembly(IReadOnlyList<Element> elements)
	{
		(ElementId, Element[])[] groups = elements
			.GroupBy(element => ObjectHolder117.Call(element))
			.Select(group => (SharedHolder03.Call(group), group.ToArray()))
			.Where(group => RevitExtensions.IsValid(group.Item1))
			.ToArray();
		if (!groups.Any())
		{
			return;
		}
		int elementCount = groups.Sum(group => group.Item2.Length);
		if (Logger.AskYesNo(InstanceHolder12015.Invoke(MessageSource.Invoke(), elementCount, ValueTupleArrayLength.GetValueTupleCount(groups)), StringHolder.Text))
		{
			Document document = InstanceHolder216.Call(elements.First());
			AssemblyInstance[] assemblies = groups.Select(group => DualHolder72.Call(document, group.Item1)).Cast<AssemblyInstance>().ToArray();
			RevitExtensions.RunInTransaction(document, ParameterIds.GetString(21135), () =>
			{
				QueryHelpers.ForEach(assemblies, assembly =>
				{
					SharedHolder67.Call(assembly);
				});
			});
			return;
		}
		throw IPropertyBag.Invoke();
	}

	/// <summary>
	/// This holds the joined id string and the two direction points. Both points start as null.
	/// </summary>
	private sealed class ExecutionState
	{
		public string ElementIds { get; set; }

		public (XYZ DirectionPoint1, XYZ DirectionPoint2) DirectionPoints { get; set; } = (null, null);
	}
}
