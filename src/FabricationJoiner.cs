/*
 * Joins the items of two banks of Revit elements pair by pair, inserting fabrication fittings when
 * both ends are fabrication parts and calling other document-level fitting routines otherwise. The
 * constructor wraps each bank's elements as ScheduleItems tagged with a per-bank Flag. The public
 * methods then work on this shared state: AlignToConnectors resolves item intersections and
 * derives a vector per bank from an end connector, ApplyConnectionOffsets sets item corners from
 * per-bank XYZ values and enumerates the pairs, and ConnectPairsInTransaction connects the pairs
 * inside one transaction group. ConnectPair tries a cached service button first, then searches
 * with two lazy iterators that place, size and step candidate parts. A button that succeeds is
 * cached under a PartKey.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
	internal partial class FabricationJoiner
	{
		/// <summary>
		/// Both banks must end up the same length, or a CommandException is thrown. The check runs
		/// only after every element has been wrapped and AllElements has been built, so a mismatch
		/// still costs that work.
		/// </summary>
		public FabricationJoiner(TrimConnectorsCommand command, Document document, Element[] bankAElements, Element[] bankBElements)
		{
			Command = command;
			Document = document;
			// The Flag for each bank comes from a different constant-table slot. GetBankNodes and
			// ConnectPair later branch only on whether that Flag is the default value.
			BankA = bankAElements.Select(element => new ScheduleItem(this, element, (Flag)ConstantTable.ReadInt32(16064))).ToArray();
			BankB = bankBElements.Select(element => new ScheduleItem(this, element, (Flag)ConstantTable.ReadInt32(16068))).ToArray();
			// The bank arrays are assigned before this line runs, so anything the readers take
			// from this instance is already set.
			AllElements = BankAReader.Call(this).Concat(BankBReader.Call(this)).ToArray();
			if (OpaqueItemArrayLength.GetLength(BankAReader.Call(this)) != OpaqueItemArrayLength.GetLength(BankBReader.Call(this)))
			{
				throw new CommandException(SingletonHolder0592.Call());
			}
		}

		internal Document Document { get; }

		internal ScheduleItem[] BankA { get; }

		/// <summary>
		/// This is a deferred projection. It is re-evaluated on each enumeration, so it reflects
		/// the reader's result at that moment rather than at construction.
		/// </summary>
		internal IEnumerable<Connector> BankAConnectors
		{
			get
			{
				return BankAReader.Call(this).Select(item => item.NearConnector);
			}
		}

		public XYZ BankADirectionVector { get; set; }

		internal ScheduleItem[] BankB { get; }

		internal IEnumerable<Connector> BankBConnectors
		{
			get
			{
				return BankBReader.Call(this).Select(item => item.NearConnector);
			}
		}

		public XYZ BankBDirectionVector { get; set; }

		internal ScheduleItem[] AllElements { get; }

		internal ConnectorPair[] Pairs { get; set; }

		internal TrimConnectorsCommand Command { get; }

		/// <summary>
		/// Starts empty. ConnectPair reads and writes (button, integer) entries keyed by PartKey
		/// through SingletonHolder254 and InstanceHolder0233/InstanceHolder0305, so a second pair
		/// with the same service, profile and sizes can skip the button search.
		/// </summary>
		internal Dictionary<PartKey, ValueTuple<FabricationServiceButton, int>> ElbowButtons { get; } = new Dictionary<PartKey, ValueTuple<FabricationServiceButton, int>>();

		public void AlignToConnectors()
		{
			// The message is fetched once, up front, because both the check below and the local
			// FindEndConnector throw with the same text.
			string errorMessage = InstanceHolder0772.Call();
			ScheduleItem[] items = BoundingBoxReader.Call(this);
			int index = ConstantTable.ReadInt32(15900);
			// Every item must have its intersections resolved before the check below and before
			// end connectors are searched, since both read item connectors.
			while (index < OpaqueItemArrayLength.GetLength(items))
			{
				items[index].ResolveIntersections();
				index += ConstantTable.ReadInt32(15904);
			}
			// If any item still reports the shared alleBex.ConnectorHolder.Connector instance
			// (compared by reference), alignment stops with the command error.
			if (BoundingBoxReader.Call(this).Any(item => ReferenceEquals(InstanceEmptyHolder03.Invoke(item), alleBex.ConnectorHolder.Connector)))
			{
				throw new CommandException(errorMessage);
			}
			Connector bankAEnd = FindEndConnector(BankAReader.Call(this));
			// When FindEndConnector yields null, XyzHolder.Origin is passed instead. Otherwise the
			// value is derived from the connector through InstanceHolder0574 and then
			// InstanceHolder0911.
			InstanceHolder833.Call(this, bankAEnd == null ? XyzHolder.Origin : InstanceHolder0911.Invoke(InstanceHolder0574.Invoke(bankAEnd)));
			Connector bankBEnd = FindEndConnector(BankBReader.Call(this));
			ObjectHolder096.Call(this, bankBEnd == null ? XyzHolder.Origin : InstanceHolder0911.Invoke(InstanceHolder0574.Invoke(bankBEnd)));

			// Searches in three stages. First it looks for an item where one of its two connectors
			// passes StaticHolder0574 and returns that item's other connector. Next, only when no
			// item has a parallel line in its flag-selected bank, it looks for a group of pairs.
			// Last, it falls back to the nearest pair.
			Connector FindEndConnector(ScheduleItem[] bank)
			{
				ScheduleItem[] nodes = bank;
				int position = ConstantTable.ReadInt32(72696);
				while (position < OpaqueItemArrayLength.GetLength(nodes))
				{
					ScheduleItem node = nodes[position];
					// The connectors are tested in a fixed order. If the connector from
					// InstanceHolder11116 passes, the one from SingletonHolder0116 is returned,
					// and the reverse also applies. An item where both pass therefore returns the
					// SingletonHolder0116 connector.
					if (StaticHolder0574.Invoke(InstanceHolder11116.Invoke(node)))
					{
						return SingletonHolder0116.Invoke(node);
					}
					if (StaticHolder0574.Invoke(SingletonHolder0116.Invoke(node)))
					{
						return InstanceHolder11116.Invoke(node);
					}
					position += ConstantTable.ReadInt32(72700);
				}
				// The grouped search runs only when HasMatchingLine fails for every item of the
				// bank.
				if (!bank.Any(HasMatchingLine))
				{
					nodes = bank;
					position = ConstantTable.ReadInt32(72704);
					while (position < OpaqueItemArrayLength.GetLength(nodes))
					{
						ScheduleItem current = nodes[position];
						ScheduleItem[] others = GetBankNodes(BankFlagReader.Invoke(current));
						for (int otherIndex = ConstantTable.ReadInt32(72708); otherIndex < OpaqueItemArrayLength.GetLength(others); otherIndex += ConstantTable.ReadInt32(72720))
						{
							// A fresh holder is made per inner iteration. The Where below is
							// materialized with ToArray at once, so MatchesNode sees this Node
							// only.
							ConnectorHolder holder = new ConnectorHolder();
							holder.Node = others[otherIndex];
							ConnectorPair[] matches = PairListReader.Invoke(current).Where(holder.MatchesNode).ToArray();
							// This decides on the first node pair whose matches exceed the
							// threshold. It returns either the first match's connector, when all
							// match directions are mutually parallel within the table tolerance,
							// or null, which ends the whole search and leads the caller to use
							// Origin.
							if (TypedElementArrayLengthHelper.GetTypedElementArrayLength(matches) > ConstantTable.ReadInt32(72712))
							{
								if (CollectionHelper.AllMatch(matches.Select(match => ContextHolder020.Invoke(match).Direction), (left, right) => RevitExtensions.IsParallelTo(left, right, ConstantTable.ReadDouble(72672))))
								{
									return Holder1024.Invoke(ContextHolder020.Invoke(matches[ConstantTable.ReadInt32(72716)]));
								}
								return null;
							}
						}
						position += ConstantTable.ReadInt32(72724);
					}
				}
				// Fallback that collects every pair of every item in the bank, sorted by Distance
				// so the closest comes first. An empty bank or one with no pairs throws the
				// command error.
				ConnectorPair[] sorted = bank.SelectMany(entry => PairListReader.Invoke(entry)).OrderBy(match => match.Distance).ToArray();
				if (CollectionHelper.IsEmpty(sorted))
				{
					throw new CommandException(errorMessage);
				}
				return Holder1024.Invoke(ContextHolder020.Invoke(sorted[ConstantTable.ReadInt32(72728)]));
			}

			// Compares the item's NormalizedLine with each item of the bank chosen by the item's
			// own Flag.
			bool HasMatchingLine(ScheduleItem reference)
			{
				return GetBankNodes(BankFlagReader.Invoke(reference)).Any(other => RevitExtensions.AreLinesParallel(reference.NormalizedLine, other.NormalizedLine, ConstantTable.ReadDouble(72732)));
			}
		}

		/// <summary>
		/// The same two per-bank XYZ values that IsPairAcceptable tests pair directions against are
		/// passed here as the corner source for each bank.
		/// </summary>
		public void ApplyConnectionOffsets()
		{
			SetCornersFromPoint(BankAReader.Call(this), FittingFactory.Call(this));
			SetCornersFromPoint(BankBReader.Call(this), InstanceHolder536.Call(this));
			// ToArray forces the EnumeratePairs iterator here, so its empty-candidate
			// CommandException surfaces at this call.
			InstanceHolder0014.Call(this, EnumeratePairs().ToArray());
		}

		/// <summary>
		/// Applies SetCornerFromPoint to each item in order with the same point. An empty array
		/// does nothing.
		/// </summary>
		private static void SetCornersFromPoint(ScheduleItem[] items, XYZ point)
		{
			ScheduleItem[] nodes = items;
			int index = ConstantTable.ReadInt32(15908);
			while (index < OpaqueItemArrayLength.GetLength(nodes))
			{
				nodes[index].SetCornerFromPoint(point);
				index += ConstantTable.ReadInt32(15912);
			}
		}

		/// <summary>
		/// One transaction group wraps a preparatory transaction and one transaction per pair. The
		/// group gets Holder079 only if every pair reported success. A rollback, or a break on
		/// failure, sends the group to the finally block without it.
		/// </summary>
		public void ConnectPairsInTransaction()
		{
			bool shouldContinue;
			// A new TrimConnectorsCommand is constructed only to read its InternalName for the
			// group name.
			TransactionGroup group = SingletonHolder874.Call(ReceiptPrinter.Call(this), new TrimConnectorsCommand().InternalName);
			try
			{
				TransactionGroupStarter.Invoke(group);
				RevitExtensions.RunInTransaction(ReceiptPrinter.Call(this), ParameterIds.ReadString(73557), () =>
				{
					ScheduleItem[] items = BoundingBoxReader.Call(this);
					// For each item's element, a built-in parameter is fetched, null results are
					// dropped, and each remaining parameter is set to the value from
					// InstanceHolder0675. Items without the parameter are skipped.
					IEnumerator<Parameter> parameters = SingletonHolder156.Invoke(CollectionHelper.WhereNotNull(items.Select(item => DualHolder54.Invoke(Holder0437.Invoke(item), (BuiltInParameter)ConstantTable.ReadInt32(72680)))));
					try
					{
						while (InstanceHolder0193.Invoke(parameters))
						{
							InstanceHolder218.Invoke(BrickBond.Invoke(parameters), InstanceHolder0675.Call());
						}
					}
					finally
					{
						// The enumerator is disposed even when setting a parameter throws.
						if (parameters != null)
						{
							GestureTracker.Invoke(parameters);
						}
					}
				});
				// The confirmed flag controls whether the prompt is still needed. shouldContinue
				// accumulates the results of ConnectPair.
				bool confirmed = ConstantTable.ReadInt32(15916) != 0;
				shouldContinue = ConstantTable.ReadInt32(15920) != 0;
				ConnectorPair[] pairs = PairsReader.Call(this);
				int index = ConstantTable.ReadInt32(15924);
				while (index < TypedElementArrayLengthHelper.GetTypedElementArrayLength(pairs))
				{
					ConnectorPair pair = pairs[index];
					// A prompt appears only when the two ScheduleItems behind the pair's
					// connectors are not equal under AreItemsEqual.
					if (!ITextShaper.Call(this).AreItemsEqual(Marker051.Invoke(ContextHolder020.Invoke(pair)), Marker051.Invoke(PairSecondReader.Invoke(pair))))
					{
						// If the user declines, the group is rolled back and the method returns.
						// Pairs connected before that point are undone with the group.
						if (!confirmed && !Logger.Confirm(Holder0706.Call(), StringHolder.Text))
						{
							TransactionGroupRollback.Invoke(group);
							return;
						}
						// After one acceptance, the flag is updated from the table so that later
						// mismatched pairs need not prompt again.
						confirmed = ConstantTable.ReadInt32(15928) != 0;
					}
					// The &= keeps shouldContinue false once any pair has failed. The check right
					// after stops the loop at the first failure.
					RevitExtensions.RunInTransaction(ReceiptPrinter.Call(this), ParameterIds.ReadString(73606), () => shouldContinue &= ConnectPair(pair));
					if (!shouldContinue)
					{
						break;
					}
					index += ConstantTable.ReadInt32(15932);
				}
				if (shouldContinue)
				{
					Holder079.Invoke(group);
				}
			}
			finally
			{
				if (group != null)
				{
					GestureTracker.Invoke(group);
				}
			}
		}

		/// <summary>
		/// Does nothing when SharedHolder93 holds for the parameter. Otherwise it sets the
		/// parameter, regenerates, and measures how far NearConnector moved. The regeneration is
		/// what makes the second position read reflect the new value.
		/// </summary>
		private static void ApplyOffset(ScheduleItem item, double offset)
		{
			Parameter parameter = DualHolder54.Invoke(Holder0437.Invoke(item), (BuiltInParameter)ConstantTable.ReadInt32(15936));
			if (!SharedHolder93.Invoke(parameter))
			{
				XYZ before = InstanceHolder0425.Invoke(item.NearConnector);
				ParameterSetter.Invoke(parameter, offset);
				DocumentRegenerator.Invoke(InstanceHolder216.Invoke(Holder0437.Invoke(item)));
				XYZ shift = InstanceHolder1066.Call(InstanceHolder0425.Invoke(item.NearConnector), before);
				// A value derived through Holder222 from the measured displacement is passed to
				// SentinelHolder1132 together with the element's document and id. This ties the
				// element's movement to the change the parameter caused at its near connector.
				SentinelHolder1132.Call(InstanceHolder216.Invoke(Holder0437.Invoke(item)), SharedHolder8.Invoke(Holder0437.Invoke(item)), Holder222.Call(shift));
			}
		}

		/// <summary>
		/// This is an iterator, so the CommandException for an empty candidate list is raised only
		/// when the sequence is enumerated, at the ToArray in ApplyConnectionOffsets. The
		/// FirstOrDefault can return null when no second connector passes IsInExcludedSet, and
		/// such a candidate is skipped.
		/// </summary>
		private IEnumerable<ConnectorPair> EnumeratePairs()
		{
			// Each ordered candidate is kept only if its first element id passes TaskScheduler2
			// against this set. IsInExcludedSet applies the same test to the second element id.
			HashSet<ElementId> excludedIds = Holder0942.Call();
			ConnectorPair[] candidates = BankAReader.Call(this).SelectMany(item => PairListReader.Invoke(item)).Where(IsPairAcceptable).ToArray();
			if (CollectionHelper.IsEmpty(candidates))
			{
				throw new CommandException(StaticHolder0812.Call());
			}
			// The reference line is built from the second connector of the first unsorted
			// candidate. All candidates are ordered by their first connector's distance from it.
			Line referenceLine = InstanceHolder359.Invoke(PairSecondReader.Invoke(candidates.First()));
			ConnectorPair[] ordered = candidates.OrderBy(GetDistanceToLine).ToArray();
			for (int index = ConstantTable.ReadInt32(72852); index < TypedElementArrayLengthHelper.GetTypedElementArrayLength(ordered); index += ConstantTable.ReadInt32(72868))
			{
				ConnectorPair candidate = ordered[index];
				if (TaskScheduler2.Invoke(excludedIds, ContextHolder020.Invoke(candidate).ElementId))
				{
					Line axis = InstanceHolder359.Invoke(ContextHolder020.Invoke(candidate));
					// Among candidates for which SelfHolder91 holds between their first element id
					// and this candidate's, the one whose ContextHolder109 point ranks lowest
					// against this candidate's axis is chosen, provided it passes IsInExcludedSet.
					ConnectorPair selected = candidates
						.Where(match => SelfHolder91.Call(ContextHolder020.Invoke(match).ElementId, ContextHolder020.Invoke(candidate).ElementId))
						.OrderBy(match => Holder712.Invoke(InstanceHolder0223.Invoke(axis, ContextHolder109.Invoke(match))))
						.FirstOrDefault(IsInExcludedSet);
					if (selected != null)
					{
						yield return selected;
					}
				}
			}

			// The first branch returns a table flag when the first direction is parallel to the
			// FittingFactory vector and the second to the InstanceHolder536 vector. Otherwise the
			// swapped orientation decides the result. If the second direction is not parallel to
			// the first vector, a table flag is returned. Each test uses its own table tolerance.
			bool IsPairAcceptable(ConnectorPair pair)
			{
				if (!RevitExtensions.IsParallelTo(ContextHolder020.Invoke(pair).Direction, FittingFactory.Call(this), ConstantTable.ReadDouble(72744)) || !RevitExtensions.IsParallelTo(PairSecondReader.Invoke(pair).Direction, InstanceHolder536.Call(this), ConstantTable.ReadDouble(72752)))
				{
					if (RevitExtensions.IsParallelTo(PairSecondReader.Invoke(pair).Direction, FittingFactory.Call(this), ConstantTable.ReadDouble(72760)))
					{
						return RevitExtensions.IsParallelTo(ContextHolder020.Invoke(pair).Direction, InstanceHolder536.Call(this), ConstantTable.ReadDouble(72768));
					}
					return ConstantTable.ReadInt32(72776) != 0;
				}
				return ConstantTable.ReadInt32(72780) != 0;
			}

			double GetDistanceToLine(ConnectorPair pair)
			{
				// Distance from the reference line to the point derived from the pair's first
				// connector. Smaller distances sort first.
				return Holder712.Invoke(InstanceHolder0223.Invoke(referenceLine, InstanceHolder0425.Invoke(Holder1024.Invoke(ContextHolder020.Invoke(pair)))));
			}

			bool IsInExcludedSet(ConnectorPair pair)
			{
				return TaskScheduler2.Invoke(excludedIds, PairSecondReader.Invoke(pair).ElementId);
			}
		}

		/// <summary>
		/// The return value feeds shouldContinue in ConnectPairsInTransaction. Failures that should
		/// stop processing are thrown as CommandException instead.
		/// </summary>
		private bool ConnectPair(ConnectorPair pair)
		{
			ScheduleItem first;
			ScheduleItem second;
			// When the pair's first item carries a non-default Flag, the two sides are swapped. So
			// first is the pair's first item only when that item has the default Flag.
			if (BankFlagReader.Invoke(Marker051.Invoke(ContextHolder020.Invoke(pair))) != default(Flag))
			{
				first = Marker051.Invoke(PairSecondReader.Invoke(pair));
				second = Marker051.Invoke(ContextHolder020.Invoke(pair));
			}
			else
			{
				first = Marker051.Invoke(ContextHolder020.Invoke(pair));
				second = Marker051.Invoke(PairSecondReader.Invoke(pair));
			}
			ValueTuple<XYZ, XYZ> endPoints;
			FabricationPart firstPart = FabricationLookup.AsFabricationPart(Holder0437.Invoke(first));
			// This path is used only when both elements are fabrication parts. For collinear pairs
			// it returns the AreConnectorsEqual result without placing anything.
			if (firstPart != null && FabricationLookup.AsFabricationPart(Holder0437.Invoke(second)) != null)
			{
				if (pair.IsCollinear)
				{
					return ITextShaper.Call(this).AreConnectorsEqual(InstanceEmptyHolder03.Invoke(first), InstanceEmptyHolder03.Invoke(second));
				}
				double gapLength = pair.GapLength;
				List<ElementId> rejectedIds = InstanceHolder243.Call();
				bool connected = ConstantTable.ReadInt32(15944) != 0;
				// The near-connector points are captured before any change. ReconnectPart later
				// uses them through StaticHolder062, and this is the only path that calls
				// ReconnectPart.
				endPoints = new ValueTuple<XYZ, XYZ>(InstanceHolder0425.Invoke(first.NearConnector), InstanceHolder0425.Invoke(second.NearConnector));
				// The key combines the first part's service id, the first connector's profile and
				// the width and height of both connectors. A round connector contributes the same
				// value for width and height.
				PartKey key = new PartKey(InstanceHolder047.Invoke(firstPart), InstanceHolder005.Invoke(InstanceEmptyHolder03.Invoke(first)), GetConnectorWidth(InstanceEmptyHolder03.Invoke(first)), GetConnectorHeight(InstanceEmptyHolder03.Invoke(first)), GetConnectorWidth(InstanceEmptyHolder03.Invoke(second)), GetConnectorHeight(InstanceEmptyHolder03.Invoke(second)));
				ValueTuple<FabricationServiceButton, int> buttonAndIndex = default(ValueTuple<FabricationServiceButton, int>);
				FabricationPart fitting;
				// On a cache hit, the cached button is placed with retries. If placement still
				// fails, the code falls through to the full search.
				if (InstanceHolder0233.Invoke(SingletonHolder254.Call(this), key, ref buttonAndIndex) && RetryHelper.Retry<FabricationPart>(() => InstanceHolder894.Call(ReceiptPrinter.Call(this), buttonAndIndex.Item1, ConstantTable.ReadInt32(72832), SingletonHolder0322.Invoke(firstPart)), out fitting, (Action<Exception>)null, (Action)null, ConstantTable.ReadInt32(15948), ConstantTable.ReadInt32(15952)))
				{
					ElementId fittingId = SharedHolder8.Invoke(fitting);
					// The id is read before the try, so the fitting can still be deleted by id if
					// a later step throws.
					try
					{
						// The cached integer is written back with SharedHolder862 only when it
						// meets the table threshold. It is the value SharedHolder132 returned when
						// the button was cached.
						if (buttonAndIndex.Item2 >= ConstantTable.ReadInt32(15956))
						{
							SharedHolder862.Invoke(fitting, buttonAndIndex.Item2);
						}
						Connector[] fittingConnectors = RevitExtensions.GetConnectors(fitting, Array.Empty<ConnectorType>()).ToArray();
						ApplyConnections(fittingConnectors);
						InstanceHolder1020.Call(ReceiptPrinter.Call(this), InstanceEmptyHolder03.Invoke(first), fittingConnectors[ConstantTable.ReadInt32(15960)]);
						InstanceHolder1020.Call(ReceiptPrinter.Call(this), InstanceEmptyHolder03.Invoke(second), fittingConnectors[ConstantTable.ReadInt32(15964)]);
						ReconnectPart(fitting);
						return ConstantTable.ReadInt32(15968) != 0;
					}
					catch (Autodesk.Revit.Exceptions.InvalidObjectException)
					{
						return ConstantTable.ReadInt32(15972) != 0;
					}
					catch (Exception)
					{
						ElementDeleter.Invoke(ReceiptPrinter.Call(this), fittingId);
					}
				}
				// Both loops are lazy. Each MoveNext on the outer iterator may place and size a
				// new part, and each MoveNext on the inner one may change that part's state
				// through SharedHolder862.
				IEnumerator<ValueTuple<FabricationPart, FabricationServiceButton>> placedParts = ValueHolder044.Invoke(EnumerateServiceButtons(firstPart, gapLength));
				try
				{
					while (InstanceHolder0193.Invoke(placedParts))
					{
						ValueTuple<FabricationPart, FabricationServiceButton> current = ObjectHolder116.Invoke(placedParts);
						FabricationPart candidatePart = current.Item1;
						FabricationServiceButton button = current.Item2;
						Connector[] candidateConnectors = RevitExtensions.GetConnectors(candidatePart, Array.Empty<ConnectorType>()).ToArray();
						IEnumerator<FabricationPart> fittedParts = PartEnumeratorFactory.Invoke(EnumerateFabricationParts(new ValueTuple<Element, Connector>(Holder0437.Invoke(first), InstanceEmptyHolder03.Invoke(first)), new ValueTuple<Element, Connector>(Holder0437.Invoke(second), InstanceEmptyHolder03.Invoke(second)), candidateConnectors[ConstantTable.ReadInt32(15976)], candidateConnectors[ConstantTable.ReadInt32(15980)], ConstantTable.ReadInt32(15984) != 0));
						try
						{
							while (InstanceHolder0193.Invoke(fittedParts))
							{
								// The current element is read but not used. The inner iterator
								// only ever yields its own part, whose state ApplyConnections and
								// the connection attempts act on.
								Sentinel066.Invoke(fittedParts);
								try
								{
									ApplyConnections(candidateConnectors);
								}
								catch (Autodesk.Revit.Exceptions.InvalidObjectException)
								{
									// Any invalidated object during alignment returns immediately.
									// The finally blocks still dispose both enumerators.
									return ConstantTable.ReadInt32(15988) != 0;
								}
								try
								{
									InstanceHolder1020.Call(ReceiptPrinter.Call(this), InstanceEmptyHolder03.Invoke(first), candidateConnectors[ConstantTable.ReadInt32(15992)]);
									InstanceHolder1020.Call(ReceiptPrinter.Call(this), InstanceEmptyHolder03.Invoke(second), candidateConnectors[ConstantTable.ReadInt32(15996)]);
									connected = ConstantTable.ReadInt32(16000) != 0;
									break;
								}
								catch
								{
								}
							}
						}
						finally
						{
							if (fittedParts != null)
							{
								GestureTracker.Invoke(fittedParts);
							}
						}
						// On success, the candidate part is reconnected and its button and current
						// SharedHolder132 value are cached under the key. The break stops the
						// outer iterator, so no further parts are placed.
						if (connected)
						{
							ReconnectPart(candidatePart);
							InstanceHolder0305.Invoke(SingletonHolder254.Call(this), key, new ValueTuple<FabricationServiceButton, int>(button, SharedHolder132.Invoke(candidatePart)));
							break;
						}
						// Parts that could not be connected are recorded by id. Successful parts
						// are never added.
						Holder1049.Invoke(rejectedIds, SharedHolder8.Invoke(candidatePart));
					}
				}
				finally
				{
					if (placedParts != null)
					{
						GestureTracker.Invoke(placedParts);
					}
				}
				// The rejected ids are handed to InstanceHolder314 with the document only when
				// their count exceeds the table threshold.
				if (InstanceHolder0016.Invoke(rejectedIds) > ConstantTable.ReadInt32(16004))
				{
					InstanceHolder314.Invoke(ReceiptPrinter.Call(this), rejectedIds);
				}
				if (connected)
				{
					return ConstantTable.ReadInt32(16028) != 0;
				}
				// Reaching this point means no service button produced a part that connected.
				throw new CommandException(GarnetArchive.Call());
			}
			if (pair.IsCollinear)
			{
				if (RevitExtensions.IsCurveElement(Holder0437.Invoke(first)) && RevitExtensions.IsCurveElement(Holder0437.Invoke(second)))
				{
					// The collinear non-fabrication path stretches the first curve to the second
					// connector. This applies only when both elements are curve elements and the
					// first has a straight location line. Otherwise AmberCradle is used.
					MEPCurve curve = MEPCurveCast.AsMEPCurve(Holder0437.Invoke(first));
					if (curve != null)
					{
						Line line = LineCaster.AsLine(Holder0915.Invoke(LocationCurveCaster.CastToLocationCurve(Holder0224.Invoke(curve))));
						if (line != null)
						{
							XYZ start = InstanceHolder1164.Invoke(line, ConstantTable.ReadInt32(16008));
							XYZ end = InstanceHolder1164.Invoke(line, ConstantTable.ReadInt32(16012));
							// Whichever line end lies within the table tolerance of the first
							// connector is moved to the second connector's position. If the start
							// is not that close, the end is moved instead. For example, if the
							// start is at the first connector, the new line runs from the second
							// connector to the old end.
							if (FathomBuoy.Invoke(start, InstanceHolder0425.Invoke(InstanceEmptyHolder03.Invoke(first))) < ConstantTable.ReadDouble(16016))
							{
								start = InstanceHolder0425.Invoke(InstanceEmptyHolder03.Invoke(second));
							}
							else
							{
								end = InstanceHolder0425.Invoke(InstanceEmptyHolder03.Invoke(second));
							}
							// The connector's description is read before the curve changes. After
							// regeneration the connector is found again by this key and connected
							// to the second connector.
							string connectorKey = RevitExtensions.GetDescription(InstanceEmptyHolder03.Invoke(first));
							StaticHolder040.Invoke(LocationCurveCaster.CastToLocationCurve(Holder0224.Invoke(curve)), LineFactory.Call(start, end));
							DocumentRegenerator.Invoke(ReceiptPrinter.Call(this));
							FabricationConnectorBase.ConnectConnectors(RevitExtensions.FindConnectorByKey(ReceiptPrinter.Call(this), connectorKey), InstanceEmptyHolder03.Invoke(second), ReceiptPrinter.Call(this));
							return ConstantTable.ReadInt32(16024) != 0;
						}
					}
				}
				AmberCradle.Invoke(SingletonHolder024.Invoke(ReceiptPrinter.Call(this)), InstanceEmptyHolder03.Invoke(first), InstanceEmptyHolder03.Invoke(second));
				return ConstantTable.ReadInt32(16024) != 0;
			}
			try
			{
				ElbowFittingCreator.Invoke(SingletonHolder024.Invoke(ReceiptPrinter.Call(this)), InstanceEmptyHolder03.Invoke(first), InstanceEmptyHolder03.Invoke(second));
			}
			catch (Autodesk.Revit.Exceptions.InvalidOperationException exception)
			{
				throw new CommandException(InstanceHolder586.Call(SingletonHolder0783.Call(), InstanceHolder1040.Invoke(exception)));
			}
			return ConstantTable.ReadInt32(16028) != 0;

			// Runs two RotateToConnector calls, computes the intersection offsets, adjusts both
			// items by ApplyOffset, and then runs two more rotations. The offsets depend on
			// connector positions after the first two rotations, so this order matters.
			void ApplyConnections(Connector[] connectors)
			{
				RotateToConnector(ConstantTable.ReadInt32(72784) != 0, first, second, connectors[ConstantTable.ReadInt32(72788)], connectors[ConstantTable.ReadInt32(72792)]);
				RotateToConnector(ConstantTable.ReadInt32(72796) != 0, first, second, connectors[ConstantTable.ReadInt32(72800)], connectors[ConstantTable.ReadInt32(72804)]);
				double firstOffset;
				double secondOffset;
				GetIntersectionOffsets(first, second, connectors, out firstOffset, out secondOffset);
				// Each item's offset is its near connector's distance from the pair's
				// ContextHolder109 point, minus the distance found by GetIntersectionOffsets. For
				// example, a distance of 10 minus an offset of 2 gives 8.
				ApplyOffset(first, FathomBuoy.Invoke(ContextHolder109.Invoke(pair), InstanceHolder0425.Invoke(first.NearConnector)) - firstOffset);
				ApplyOffset(second, FathomBuoy.Invoke(ContextHolder109.Invoke(pair), InstanceHolder0425.Invoke(second.NearConnector)) - secondOffset);
				RotateToConnector(ConstantTable.ReadInt32(72808) != 0, first, second, connectors[ConstantTable.ReadInt32(72812)], connectors[ConstantTable.ReadInt32(72816)]);
				RotateToConnector(ConstantTable.ReadInt32(72820) != 0, first, second, connectors[ConstantTable.ReadInt32(72824)], connectors[ConstantTable.ReadInt32(72828)]);
			}

			// If the first element is a fabrication part passing SentinelHolder09, a value from it
			// is applied to the placed part. The near connectors then get the endpoints captured
			// before any change, with a regeneration before and after.
			void ReconnectPart(FabricationPart placedPart)
			{
				FabricationPart existing = FabricationLookup.AsFabricationPart(Holder0437.Invoke(first));
				if (existing != null)
				{
					if (SentinelHolder09.Invoke(existing) && placedPart != null)
					{
						Holder0445.Invoke(placedPart, SingletonHolder85.Invoke(existing));
					}
				}
				DocumentRegenerator.Invoke(ReceiptPrinter.Call(this));
				StaticHolder062.Invoke(first.NearConnector, endPoints.Item1);
				StaticHolder062.Invoke(second.NearConnector, endPoints.Item2);
				DocumentRegenerator.Invoke(ReceiptPrinter.Call(this));
			}
		}

		/// <summary>
		/// Builds one line through each fitting connector's origin, each along a direction taken
		/// from its item's NormalizedLine. It takes the point ContextHolder079 extracts from the
		/// second closest-point result, and reports that point's distance from each origin. Axes
		/// that meet 2 from the first origin and 3 from the second give offsets of 2 and 3.
		/// </summary>
		private static void GetIntersectionOffsets(ScheduleItem first, ScheduleItem second, Connector[] connectors, out double firstOffset, out double secondOffset)
		{
			XYZ firstOrigin = InstanceHolder0425.Invoke(connectors[ConstantTable.ReadInt32(16032)]);
			XYZ secondOrigin = InstanceHolder0425.Invoke(connectors[ConstantTable.ReadInt32(16036)]);
			Line firstLine = first.NormalizedLine;
			Line secondLine = second.NormalizedLine;
			Line firstAxis = SingletonHolder843.Call(firstOrigin, OakHolder.Invoke(firstLine));
			Line secondAxis = SingletonHolder843.Call(secondOrigin, OakHolder.Invoke(secondLine));
			XYZ intersection = ContextHolder079.Invoke(RevitExtensions.GetClosestPoints(firstAxis, secondAxis).Item2);
			firstOffset = FathomBuoy.Invoke(intersection, firstOrigin);
			secondOffset = FathomBuoy.Invoke(intersection, secondOrigin);
		}

		/// <summary>
		/// Places candidate parts one at a time, only as the consumer advances. A part that cannot
		/// be sized to the requested length is deleted before moving on, and each yielded part is
		/// left in the document for the caller to keep or reject.
		/// </summary>
		private IEnumerable<ValueTuple<FabricationPart, FabricationServiceButton>> EnumerateServiceButtons(FabricationPart sourcePart, double length)
		{
			FabricationConfiguration configuration = RevitExtensions.GetConfiguration(ReceiptPrinter.Call(this));
			int serviceId = InstanceHolder047.Invoke(sourcePart);
			// Buttons are filtered by whether their SingletonHolder24 string is null or empty,
			// compared against a table value.
			IEnumerable<ValueTuple<int, int, FabricationServiceButton>> buttons = RevitExtensions.ServiceButtons(configuration, serviceId).Where(entry => (StringExtensions.IsNullOrEmpty(SingletonHolder24.Invoke(entry.Item3)) ? 1 : 0) == ConstantTable.ReadInt32(72684));
			// Buttons are grouped by the tuple's second integer, and the first group containing a
			// button that matches the source part's type is used. With no such group, all filtered
			// buttons are candidates.
			IGrouping<int, ValueTuple<int, int, FabricationServiceButton>> group = buttons.GroupBy(entry => entry.Item2).FirstOrDefault(HasMatchingButton);
			IEnumerable<FabricationServiceButton> candidates = group == null ? buttons.Select(entry => entry.Item3) : group.Select(entry => entry.Item3);
			IEnumerator<FabricationServiceButton> enumerator = SingletonHolder46.Invoke(candidates.Where(IsSkippedButton));
			try
			{
				while (InstanceHolder0193.Invoke(enumerator))
				{
					FabricationServiceButton button = SingletonHolder0944.Invoke(enumerator);
					FabricationPart part;
					if (!RetryHelper.Retry<FabricationPart>(() => InstanceHolder894.Call(ReceiptPrinter.Call(this), button, ConstantTable.ReadInt32(72836), SingletonHolder0322.Invoke(sourcePart)), out part, (Action<Exception>)null, (Action)null, ConstantTable.ReadInt32(73092), ConstantTable.ReadInt32(73096)))
					{
						continue;
					}
					Parameter parameter = null;
					// A length parameter is looked up only on parts with the table-defined
					// connector count. Any other part ends up with a null parameter and is
					// deleted.
					if (RevitExtensions.GetConnectors(part, Array.Empty<ConnectorType>()).Count() == ConstantTable.ReadInt32(73100))
					{
						parameter = DualHolder54.Invoke(part, (BuiltInParameter)ConstantTable.ReadInt32(73104));
					}
					if (parameter == null)
					{
						ElementDeleter.Invoke(ReceiptPrinter.Call(this), SharedHolder8.Invoke(part));
						continue;
					}
					double value = RevitExtensions.ConvertToMetric(RevitExtensions.ExtractParameterValue<double>(parameter));
					// When SharedHolder93 holds, the parameter is not written. The part is kept
					// only if its existing value already matches the requested length in metric
					// units within the default tolerance.
					if (SharedHolder93.Invoke(parameter))
					{
						double? tolerance = null;
						NullableDoubleResetter.ResetToDefault(ref tolerance);
						if (!NumericExtensions.IsAlmostEqualTo(value, RevitExtensions.ConvertToMetric(length), tolerance))
						{
							ElementDeleter.Invoke(ReceiptPrinter.Call(this), SharedHolder8.Invoke(part));
							continue;
						}
					}
					if (!SharedHolder93.Invoke(parameter))
					{
						RevitExtensions.SetParameterValue(parameter, length, ConstantTable.ReadInt32(73108) != 0);
						DocumentRegenerator.Invoke(ReceiptPrinter.Call(this));
					}
					yield return new ValueTuple<FabricationPart, FabricationServiceButton>(part, button);
				}
			}
			finally
			{
				if (enumerator != null)
				{
					GestureTracker.Invoke(enumerator);
				}
			}

			// Tests whether any button in the group matches the source part's fabrication part
			// type through SentinelHolder65.
			bool HasMatchingButton(IGrouping<int, ValueTuple<int, int, FabricationServiceButton>> grouping)
			{
				return grouping.Any(entry => SentinelHolder65.Invoke(entry.Item3, FabricationPartTypeCaster.CastToFabricationPartType(RevitExtensions.GetElementType(sourcePart))));
			}

			// When neither SharedHolder126 nor ObjectHolder072 holds, the result depends on
			// whether Slot020 equals a table flag. Otherwise a table flag is returned. Where keeps
			// the buttons for which this returns true.
			bool IsSkippedButton(FabricationServiceButton candidate)
			{
				if (!SharedHolder126.Invoke(candidate) && !ObjectHolder072.Invoke(candidate))
				{
					return (Slot020.Invoke(candidate) ? 1 : 0) == ConstantTable.ReadInt32(72688);
				}
				return ConstantTable.ReadInt32(72692) != 0;
			}
		}

		/// <summary>
		/// Optionally passes the fitting connector, first's connector and a table value to
		/// Sentinel016. It then builds two vectors, each from a pair of connector axes, and
		/// measures the angle between them. Unless that angle equals the table value, it passes the
		/// angle, the fitting's element id and first's NormalizedLine to Holder1272. It always
		/// regenerates afterwards.
		/// </summary>
		private static void RotateToConnector(bool snapFirst, ScheduleItem first, ScheduleItem second, Connector firstConnector, Connector secondConnector)
		{
			if (snapFirst)
			{
				Sentinel016.Call(InstanceHolder216.Invoke(Holder0437.Invoke(first)), firstConnector, InstanceEmptyHolder03.Invoke(first), ConstantTable.ReadDouble(16044));
			}
			XYZ currentDirection = StaticHolder0423.Invoke(InstanceHolder0911.Invoke(InstanceHolder0574.Invoke(InstanceEmptyHolder03.Invoke(first))), InstanceHolder0911.Invoke(InstanceHolder0574.Invoke(secondConnector)));
			XYZ targetDirection = StaticHolder0423.Invoke(InstanceHolder0911.Invoke(InstanceHolder0574.Invoke(InstanceEmptyHolder03.Invoke(second))), InstanceHolder0911.Invoke(InstanceHolder0574.Invoke(InstanceEmptyHolder03.Invoke(first))));
			double angle = InstanceHolder0366.Invoke(currentDirection, targetDirection);
			if (angle != ConstantTable.ReadDouble(16052))
			{
				Holder1272.Call(InstanceHolder216.Invoke(Holder0437.Invoke(first)), SharedHolder8.Invoke(SessionStore.Invoke(firstConnector)), first.NormalizedLine, angle);
			}
			DocumentRegenerator.Invoke(InstanceHolder216.Invoke(Holder0437.Invoke(first)));
		}

		/// <summary>
		/// Yields the same part object repeatedly, each time in a different state. Nothing is
		/// yielded unless both profile pairs match. There is one yield when the connectors can be
		/// joined and are compatible, or when all four parameter checks agree. Otherwise the part's
		/// integer state is stepped through a bounded range.
		/// </summary>
		internal static IEnumerable<FabricationPart> EnumerateFabricationParts(ValueTuple<Element, Connector> first, ValueTuple<Element, Connector> second, Connector firstConnector, Connector secondConnector, bool includeBoth = true)
		{
			Document document = InstanceHolder216.Invoke(first.Item1);
			FabricationPart part = FabricationPartConverter.Cast(SessionStore.Invoke(firstConnector));
			// Connector ids are captured before any regeneration, so stale connectors can be
			// fetched again by id afterwards.
			int firstConnectorId = ConnectorIdReader.Invoke(firstConnector);
			int secondConnectorId = ConnectorIdReader.Invoke(secondConnector);
			int firstTargetId = ConnectorIdReader.Invoke(first.Item2);
			int secondTargetId = ConnectorIdReader.Invoke(second.Item2);
			if (InstanceHolder005.Invoke(first.Item2) != InstanceHolder005.Invoke(firstConnector) || InstanceHolder005.Invoke(second.Item2) != InstanceHolder005.Invoke(secondConnector))
			{
				yield break;
			}
			// CanJoinConnectors changes the target connector's sizes even when a later check
			// fails. The && means the second pair is tried only if the first succeeded.
			if (CanJoinConnectors(first.Item2, firstConnector) && CanJoinConnectors(second.Item2, secondConnector))
			{
				DocumentRegenerator.Invoke(document);
				if (!Sentinel054.Invoke(part) || !Sentinel054.Invoke(first.Item1) || !Sentinel054.Invoke(second.Item1))
				{
					yield break;
				}
				// Each connector is kept if CinderRaft still holds for it after regeneration, and
				// otherwise fetched again by id from its owner. If any of the four is still not
				// usable, nothing is yielded.
				firstConnector = CinderRaft.Invoke(firstConnector) ? firstConnector : RevitExtensions.GetConnectorById(part, firstConnectorId);
				secondConnector = CinderRaft.Invoke(secondConnector) ? secondConnector : RevitExtensions.GetConnectorById(part, secondConnectorId);
				first.Item2 = CinderRaft.Invoke(first.Item2) ? first.Item2 : RevitExtensions.GetConnectorById(first.Item1, firstTargetId);
				second.Item2 = CinderRaft.Invoke(second.Item2) ? second.Item2 : RevitExtensions.GetConnectorById(second.Item1, secondTargetId);
				if (!CinderRaft.Invoke(firstConnector) || !CinderRaft.Invoke(secondConnector) || !CinderRaft.Invoke(first.Item2) || !CinderRaft.Invoke(second.Item2))
				{
					yield break;
				}
				if (RevitExtensions.IsCompatibleWith(first.Item2, firstConnector) && RevitExtensions.IsCompatibleWith(second.Item2, secondConnector))
				{
					yield return part;
					yield break;
				}
			}
			// The & operator evaluates all four checks. Each one compares two parameters, the
			// second chosen by whether the corresponding connector is in use.
			if (includeBoth)
			{
				bool firstStartMatches = IsWithinParameterRange(first.Item1, (BuiltInParameter)ConstantTable.ReadInt32(72924), (BuiltInParameter)(RevitExtensions.IsConnectorInUse(firstConnector) ? ConstantTable.ReadInt32(72932) : ConstantTable.ReadInt32(72928)));
				bool firstEndMatches = IsWithinParameterRange(first.Item1, (BuiltInParameter)ConstantTable.ReadInt32(72936), (BuiltInParameter)(RevitExtensions.IsConnectorInUse(firstConnector) ? ConstantTable.ReadInt32(72944) : ConstantTable.ReadInt32(72940)));
				bool secondStartMatches = IsWithinParameterRange(second.Item1, (BuiltInParameter)ConstantTable.ReadInt32(72948), (BuiltInParameter)(RevitExtensions.IsConnectorInUse(secondConnector) ? ConstantTable.ReadInt32(72956) : ConstantTable.ReadInt32(72952)));
				bool secondEndMatches = IsWithinParameterRange(second.Item1, (BuiltInParameter)ConstantTable.ReadInt32(72960), (BuiltInParameter)(RevitExtensions.IsConnectorInUse(secondConnector) ? ConstantTable.ReadInt32(72968) : ConstantTable.ReadInt32(72964)));
				if (firstStartMatches & firstEndMatches & secondStartMatches & secondEndMatches)
				{
					yield return part;
					yield break;
				}
			}
			// The stepping loop starts from the table start value. The loop stops at the table
			// value when its checks fail, or when the next step would pass DialogFactory's bound
			// minus a margin. When the consumer resumes after a yield, the value advances by one
			// table step.
			if (SharedHolder132.Invoke(part) != ConstantTable.ReadInt32(72988))
			{
				SharedHolder862.Invoke(part, ConstantTable.ReadInt32(72992));
			}
			while (true)
			{
				bool firstInRange = IsWithinParameterRange(first.Item1, (BuiltInParameter)ConstantTable.ReadInt32(72996), (BuiltInParameter)(RevitExtensions.IsConnectorInUse(firstConnector) ? ConstantTable.ReadInt32(73004) : ConstantTable.ReadInt32(73000)));
				bool secondInRange = IsWithinParameterRange(second.Item1, (BuiltInParameter)ConstantTable.ReadInt32(73008), (BuiltInParameter)(RevitExtensions.IsConnectorInUse(secondConnector) ? ConstantTable.ReadInt32(73016) : ConstantTable.ReadInt32(73012)));
				if (firstInRange & secondInRange)
				{
					yield return part;
				}
				else if (SharedHolder132.Invoke(part) == ConstantTable.ReadInt32(73032))
				{
					yield break;
				}
				if (SharedHolder132.Invoke(part) + ConstantTable.ReadInt32(73040) > DialogFactory.Invoke(part) - ConstantTable.ReadInt32(73044))
				{
					yield break;
				}
				int index = SharedHolder132.Invoke(part);
				SharedHolder862.Invoke(part, index + ConstantTable.ReadInt32(73048));
			}
		}

		/// <summary>
		/// A non-default Flag selects BankAReader's items. The default Flag selects BankBReader's
		/// items.
		/// </summary>
		public ScheduleItem[] GetBankNodes(Flag bank)
		{
			if (bank != default(Flag))
			{
				return BankAReader.Call(this);
			}
			return BankBReader.Call(this);
		}

		/// <summary>
		/// For round profiles, width and height both return LegendBox, so a round connector has
		/// equal width and height in PartKey.
		/// </summary>
		internal static double GetConnectorWidth(Connector connector)
		{
			if (InstanceHolder005.Invoke(connector) != ConnectorProfileType.Round)
			{
				return Holder1195.Invoke(connector);
			}
			return LegendBox.Invoke(connector);
		}

		internal static double GetConnectorHeight(Connector connector)
		{
			if (InstanceHolder005.Invoke(connector) != ConnectorProfileType.Round)
			{
				return SingletonHolder1069.Invoke(connector);
			}
			return LegendBox.Invoke(connector);
		}

		/// <summary>
		/// Despite its name, this checks near-equality of two parameter values with the default
		/// tolerance. If either parameter is missing, a table flag is returned without comparing.
		/// </summary>
		internal static bool IsWithinParameterRange(Element element, BuiltInParameter firstParameterId, BuiltInParameter secondParameterId)
		{
			Parameter firstParameter = DualHolder54.Invoke(element, firstParameterId);
			Parameter secondParameter = DualHolder54.Invoke(element, secondParameterId);
			double? tolerance = null;
			if (firstParameter != null && secondParameter != null)
			{
				double firstValue = InstanceHolder1083.Invoke(firstParameter);
				double secondValue = InstanceHolder1083.Invoke(secondParameter);
				NullableDoubleResetter.ResetToDefault(ref tolerance);
				return NumericExtensions.IsAlmostEqualTo(firstValue, secondValue, tolerance);
			}
			return ConstantTable.ReadInt32(16072) != 0;
		}

		/// <summary>
		/// This is not a pure test. For matching profiles it copies the source's sizes onto the
		/// target connector. Any exception while doing so returns a table flag. Mismatched profile
		/// types return a table flag without touching the target.
		/// </summary>
		internal static bool CanJoinConnectors(Connector source, Connector target)
		{
			if (InstanceHolder005.Invoke(source) != InstanceHolder005.Invoke(target))
			{
				return ConstantTable.ReadInt32(16096) != 0;
			}
			try
			{
				ConnectorProfileType shape = InstanceHolder005.Invoke(source);
				ConnectorProfileType[] shapes = ConnectorProfileTypeArrayFactory.CreateConnectorProfileTypeArray(ConstantTable.ReadInt32(16100));
				shapes[ConstantTable.ReadInt32(16104)] = (ConnectorProfileType)ConstantTable.ReadInt32(16108);
				shapes[ConstantTable.ReadInt32(16112)] = (ConnectorProfileType)ConstantTable.ReadInt32(16116);
				// For profiles in the table-built list, the sizes are copied straight across when
				// the angle between the axes falls inside the table window. Outside it, width and
				// height are copied crosswise. Other profiles copy the single LegendBox value
				// through RadiusSetter.
				if (CollectionHelper.IsOneOf(shape, shapes))
				{
					double angle = GlassPane.Call(InstanceHolder0366.Invoke(TransformAxisReader.Invoke(InstanceHolder0574.Invoke(source)), Holder222.Call(TransformAxisReader.Invoke(InstanceHolder0574.Invoke(target)))));
					if (angle >= ConstantTable.ReadDouble(16120) && angle + ConstantTable.ReadDouble(16128) <= ConstantTable.ReadDouble(16136))
					{
						AcaciaHolder.Invoke(target, Holder1195.Invoke(source));
						SharedHolder453.Invoke(target, SingletonHolder1069.Invoke(source));
					}
					else
					{
						AcaciaHolder.Invoke(target, SingletonHolder1069.Invoke(source));
						SharedHolder453.Invoke(target, Holder1195.Invoke(source));
					}
				}
				else
				{
					RadiusSetter.Invoke(target, LegendBox.Invoke(source));
				}
				return ConstantTable.ReadInt32(16144) != 0;
			}
			catch
			{
				return ConstantTable.ReadInt32(16148) != 0;
			}
		}

		private sealed partial class ConnectorHolder
		{
			/// <summary>
			/// Set before MatchesNode is passed to Where. The result is materialized at once, so a
			/// later change of Node does not alter matches already taken.
			/// </summary>
			public ScheduleItem Node;

			/// <summary>
			/// Whether the pair meets the run held here at its second end.
			/// </summary>
			internal bool MatchesNode(ConnectorPair pair)
			{
				return pair.Second.Owner == Node;
			}
		}
	}
}
