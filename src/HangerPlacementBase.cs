/*
 * Abstract base for placing one hanger along a placement run, with subclasses supplying the hanger
 * choice and the rod geometry through the abstract members. Initialize must run first, because
 * Execute, the rod helpers and the offset methods all read the properties it sets. Execute selects
 * the hanger and refreshes RodPositions and RodDirection before and after ComputeRodLayout, then
 * places the rods and finalizes. TryPlaceRod turns a level-based offset plus an optional clash
 * offset into a rod elevation. Clashing elements are gathered without duplicates and highlighted
 * in the active view by ReportClash.
 */
using System.Collections.Generic;
using System.Linq;

using Talnelia.Autodesk.Revit.PublicDefinitions;

using Autodesk.Revit.DB;

using alleBex.Core.Revit.HangerPlacement;

namespace alleBex
{
	/// <summary>
	/// Automatic hanger placement facility.
	/// </summary>
	internal abstract partial class HangerPlacementBase
	{
		internal abstract bool TryGetFamilyName(out string familyName);

		protected abstract Element SelectHanger();

		protected abstract void ComputeRodLayout();

		protected abstract void PlaceRods();

		protected abstract void FinalizeHanger();

		/// <summary>
		/// Only used when UseMinerallacHanger is false.
		/// </summary>
		protected abstract IEnumerable<(int Index, XYZ Position)> GetRodCandidates();

		protected abstract double GetRodSpacing();

		/// <summary>
		/// Read once per Execute, after the first rod refresh, and cached in RodDiameter.
		/// </summary>
		protected abstract double GetRodDiameter();

		/// <summary>
		/// Master Revit <see cref="Document"/>.
		/// </summary>
		internal Document Document { get; private set; }

		/// <summary>
		/// Linked model <see cref="Document"/>.
		/// </summary>
		private Document LinkedModelDocument { get; set; }

		/// <summary>
		/// Collection of valid <see cref="Level"/> elements from the <see cref="Document"/>.
		/// </summary>
		private Level[] Levels { get; set; }

		/// <summary>
		/// The <see cref="Level"/> against which the hanger will be placed.
		/// </summary>
		internal Level PlacementLevel { get; private set; }

		internal MultiRunConfiguration MultiRunConfigData { get; private set; }

		protected HangerPlacementConfigurationData PlacementConfiguration { get; private set; }

		internal HangerFamiliesConfigurationProfileBase PlacementProfile { get; private set; }

		internal HangerFamiliesConfigurationDataBase PlacementData { get; set; }

		/// <summary>
		/// All hanger <see cref="FamilySymbol"/>.
		/// </summary>
		internal FamilySymbol[] Symbols { get; private set; }

		/// <summary>
		/// Context surrounding the actual placement logic.
		/// </summary>
		protected PlacementContext PlacementContext { get; private set; }

		/// <summary>
		/// Throws NullReferenceException if it is read before Initialize sets PlacementContext.
		/// </summary>
		protected ElementCluster PlacementRun => PlacementContext.Placement;

		protected int RodCount => InstanceHolder1234.Get(StaticHolder0712.Get(PlacementRun)).Length;

		/// <summary>
		/// Re-read from PlacementContext on every access, so it is not a cached value.
		/// </summary>
		private double MaximumClearance => InstanceHolder226.Get(PlacementContext).MaximumClearance;

		/// <summary>
		/// All elements that clash with a hanger.
		/// </summary>
		private List<Element> CurrentlyClashingElements { get; set; }

		/// <summary>
		/// The current hanger instance being placed.
		/// </summary>
		internal Element Hanger { get; private set; }

		/// <summary>
		/// Ordered support rod positions.
		/// </summary>
		internal (int Index, XYZ Position)[] RodPositions { get; private set; }

		/// <summary>
		/// Direction from the first to the last support rod.
		/// </summary>
		protected XYZ RodDirection { get; private set; }

		internal double RodDiameter { get; private set; }

		internal bool UseMinerallacHanger { get; set; }

		public void Initialize(Document document, Document linkedDocument, Level[] levels, MultiRunConfiguration multiRunConfiguration, HangerPlacementConfigurationData placementConfiguration, HangerFamiliesConfigurationProfileBase placementProfile, HangerFamiliesConfigurationDataBase placementData, FamilySymbol[] symbols, PlacementContext placementContext)
		{
			Document = document;
			LinkedModelDocument = linkedDocument;
			Levels = levels;
			MultiRunConfigData = multiRunConfiguration;
			PlacementConfiguration = placementConfiguration;
			PlacementProfile = placementProfile;
			PlacementData = placementData;
			Symbols = symbols;
			PlacementContext = placementContext;
			// A fresh list per Initialize, so clashes from an earlier placement are not carried
			// over.
			CurrentlyClashingElements = new List<Element>();
			// First() throws InvalidOperationException if either nested sequence is empty, so the
			// context must hold at least one element.
			PlacementLevel = RevitExtensions.GetLevel(InstanceHolder12910.Get(Token122.Get(DualHolder57.Get(InstanceHolder912.Get(PlacementContext)).First()).First()));
		}

		/// <summary>
		/// Consolidated support rod location and hanger placement logic.
		/// </summary>
		public void Execute()
		{
			Hanger = SelectHanger();
			if (Hanger == null)
			{
				// Without a hanger, nothing else runs and RodPositions, RodDirection and
				// RodDiameter keep their earlier values.
				return;
			}

			UpdateRodPositions();

			RodDiameter = GetRodDiameter();

			ComputeRodLayout();
			// UpdateRodPositions regenerates the document first, so this second refresh sees
			// whatever ComputeRodLayout changed before PlaceRods reads RodPositions.
			UpdateRodPositions();
			PlaceRods();
			FinalizeHanger();
		}

		/// <summary>
		/// Fetch support rod location data from the master collection.
		/// </summary>
		private Line GetRodLine(int rodIndex)
		{
			if (RodPositions.Any())
			{
				var end = RodPositions[rodIndex].Position;
				var positions = RodPositions;
				// The other end is one of two table indices, and the choice depends on whether
				// rodIndex equals a given table index.
				var otherIndex = rodIndex != ConstantTable.GetInt32(33968) ? ConstantTable.GetInt32(33972) : ConstantTable.GetInt32(33976);
				return Line.CreateBound(positions[otherIndex].Position, end);
			}

			// With no rod positions, the line runs from StaticHolder0143 to the third item of the
			// connector frame of the run's first ordered element.
			var start = StaticHolder0143.Invoke();
			var placement = PlacementRun.Ordered.First();
			var frame = RevitExtensions.GetConnectorFrame(Holder67.Get(placement.Item3).ConnectorInRunDirection);
			return Line.CreateBound(start, frame.Item3);
		}

		protected void UpdateRodPositions()
		{
			// Regenerating first makes geometry queries reflect pending model changes.
			Document.Regenerate();

			(int Index, XYZ Position)[] positions;
			if (!UseMinerallacHanger)
			{
				positions = GetRodCandidates().ToArray();
			}
			else
			{
				// Slots other than the one set here keep the default tuple, with Index 0 and a
				// null Position.
				positions = new (int Index, XYZ Position)[ConstantTable.GetInt32(33980)];
				positions[ConstantTable.GetInt32(33984)] = (ConstantTable.GetInt32(33988), PlacementRun.CenterPoint);
			}
			RodPositions = positions;
			// Runs on every refresh, so RodDirection always matches the current RodPositions.
			UpdateRodDirection();
		}

		/// <summary>
		/// Recalculate the rod direction from the first and last rod positions.
		/// </summary>
		private void UpdateRodDirection()
		{
			XYZ direction;
			// Above a table count of positions, the direction runs from the flattened first
			// position to the flattened last one; otherwise it falls back to Holder20.
			if (RodPositions.Length > ConstantTable.GetInt32(33992))
			{
				var first = RodPositions.First();
				var start = RevitExtensions.Flatten(first.Position);
				var last = RodPositions.Last();
				direction = RevitExtensions.GetDirection(start, RevitExtensions.Flatten(last.Position));
			}
			else
			{
				direction = Holder20.Invoke();
			}
			RodDirection = direction;
		}

		private void UpdateRodPosition(int rodIndex, XYZ delta)
		{
			Holder0335.Invoke().Debug(InstanceHolder12015.Invoke(ParameterIds.GetString(151838), rodIndex, delta));
			var b = ConstantTable.GetInt32(33996);
			while (b < RodPositions.Length)
			{
				var position = RodPositions[b];
				// A rodIndex equal to the table sentinel shifts every rod by delta, while any
				// other index moves only that rod.
				if (b == rodIndex || rodIndex == ConstantTable.GetInt32(34000))
					RodPositions[b] = (RodPositions[b].Index, SingletonHolder1336.Invoke(position.Position, delta));
				b += ConstantTable.GetInt32(34004);
			}

			UpdateRodDirection();
		}

		#region Filtered Family Symbols

		/// <summary>
		/// Symbols of one category are kept when a type parameter matches through NameMatcher, both
		/// InstanceHolder0503 name checks pass and the trailing-digit size rule holds. The result
		/// is ordered by type name.
		/// </summary>
		public static IEnumerable<FamilySymbol> GetHangerFamilySymbols(Document document, bool firstPerFamily = true)
		{
			// Get all hanger family symbols
			var symbols = CollectorBuilder.Get(CategoryFilterFactory.Invoke(InstanceHolder32.Invoke(document), SingletonHolder0273.Invoke(FamilySymbolHandles.GetTypeHandle())), (BuiltInCategory)ConstantTable.GetInt32(34008)).Cast<FamilySymbol>();

			// Filter any symbol without an hanger attribute
			var query = QueryHelpers.OrderByKey(symbols
						.Where(sym => NameMatcher.Invoke(RevitExtensions.GetParameterValue<string>(sym, ParameterIds.GetString(143462), null, (ParameterScope)(byte)ConstantTable.GetInt32(76808)), ParameterIds.GetString(151823)))
						.Where(sym => InstanceHolder0503.Get(ElementTypeNameReader.Get(sym), ParameterIds.GetString(240724)))
						.Where(sym => InstanceHolder0503.Get(ElementTypeNameReader.Get(sym), ParameterIds.GetString(240735)))
						.Where(sym =>
						{
							var size = default(int);
							// Names whose trailing digits do not parse as a size are decided by the
							// fixed fallback result instead of the size limit.
							if (SharedValueHolder124.Invoke(StringExtensions.GetTrailingDigits(ElementTypeNameReader.Get(sym)), ref size))
							{
								return (size < ConstantTable.GetInt32(76812) ? 1 : 0) == ConstantTable.GetInt32(76816);
							}
							return ConstantTable.GetInt32(76820) != 0;
						}),
						sym => ElementTypeNameReader.Get(sym));

			if (firstPerFamily)
			{
				// Symbols are grouped by a base name that StaticHolder1145 takes from the type
				// name, sized by the SentinelHolder110 difference between the name and its
				// trailing digits. Each group keeps the first symbol after ordering by parsed
				// size.
				query = query
						.Select(sym => new
						{
							Symbol = sym,
							BaseName = StaticHolder1145.Get(ElementTypeNameReader.Get(sym), ConstantTable.GetInt32(76824), SentinelHolder110.Get(ElementTypeNameReader.Get(sym)) - SentinelHolder110.Get(StringExtensions.GetTrailingDigits(ElementTypeNameReader.Get(sym)))),
							Size = BriskLantern.Invoke(StringExtensions.GetTrailingDigits(ElementTypeNameReader.Get(sym)))
						})
						.GroupBy(x => x.BaseName)
						.Select(grp => QueryHelpers.TakeFirst(QueryHelpers.OrderByValue(grp, x => x.Size)).Symbol);
			}

			return query;
		}

		#endregion

		protected bool TryGetLevelOffset(XYZ point, out double offset, out bool requiresClashCheck)
		{
			Holder0335.Invoke().Debug(ParameterIds.GetString(151949));

			// This initial value remains the offset on every failing path.
			offset = ConstantTable.GetDouble(34012);

			var levelInfo = RevitExtensions.FindNearestLevel(Document, point, Levels);
			var levelIndex = levelInfo.Item3;
			var configuration = PlacementConfiguration;
			// In this configuration mode the offset goes to a reference plane: the plane's
			// elevation at the point's X and Y, minus the point's Z. A missing plane returns a
			// table result.
			if ((int)Holder0682.Get(configuration) == ConstantTable.GetInt32(34020))
			{
				requiresClashCheck = ConstantTable.GetInt32(34024) != 0;

				var referencePlane = configuration.FindReferencePlane(Document);
				if (referencePlane == null)
				{
					return ConstantTable.GetInt32(34028) != 0;
				}

				offset = RevitExtensions.GetElevationOnPlane(SingletonHolder154.Get(referencePlane), XyzFactory.Invoke(SingletonHolder0973.Get(point), Holder0624.Get(point), ConstantTable.GetDouble(34032))) - InstanceHolder1324.Get(point);
				return ConstantTable.GetInt32(34040) != 0;
			}

			// The clash-check flag depends only on whether the configuration is in one particular
			// mode.
			requiresClashCheck = ((int)Holder0682.Get(configuration) == ConstantTable.GetInt32(34044) ? 1 : 0) == ConstantTable.GetInt32(34048);
			// If the nearest level index is below a table minimum, or the neighbouring level would
			// fall past the end of Levels, no level offset is produced.
			if (levelIndex >= ConstantTable.GetInt32(34052))
			{
				if (levelIndex + ConstantTable.GetInt32(34056) < Levels.Length)
				{
					// For example, with a neighbouring level at 12, a point Z of 9 and a Token016
					// value of 1, the offset is 2 in the first mode and 3 in the other.
					offset = (int)Holder0682.Get(configuration) == ConstantTable.GetInt32(34060) ?
						SingletonHolder493.Get(Levels[levelIndex + ConstantTable.GetInt32(34068)]) - Token016.Get(configuration) - InstanceHolder1324.Get(point) :
						SingletonHolder493.Get(Levels[levelIndex + ConstantTable.GetInt32(34064)]) - InstanceHolder1324.Get(point);
					return ConstantTable.GetInt32(34076) != 0;
				}
			}

			return ConstantTable.GetInt32(34072) != 0;
		}

		protected bool TryPlaceRod(XYZ point, int rodIndex, ref bool isAdjusted, ElementId excludedElementId, out double elevation, out double upperOffset, out double lowerOffset, out bool requiresExtension, out ElementId clashElementId, out bool canPlace, out Element[] obstructions)
		{
			Holder0335.Invoke().Debug(ParameterIds.GetString(151994));
			// Every out value starts from a default, so paths that skip the clash adjustment still
			// return defined values.
			upperOffset = ConstantTable.GetDouble(34080);
			lowerOffset = ConstantTable.GetDouble(34088);
			clashElementId = null;
			canPlace = ConstantTable.GetInt32(34096) != 0;
			requiresExtension = ConstantTable.GetInt32(34100) != 0;
			obstructions = null;
			if (TryGetLevelOffset(point, out var levelOffset, out var requiresClashCheck))
			{
				Holder0335.Invoke().Trace(InstanceHolder586.Invoke(ParameterIds.GetString(152057), levelOffset));
				Holder0335.Invoke().Trace(InstanceHolder586.Invoke(ParameterIds.GetString(152100), requiresClashCheck));
				var offset = levelOffset;
				// The non-short-circuit OR evaluates both operands. When either is true,
				// ComputeClashOffset's result replaces the level offset rather than being added to
				// it.
				if (CollisionAdjustmentConverter.Get(PlacementProfile) | requiresClashCheck)
				{
					Holder0335.Invoke().Trace(ParameterIds.GetString(152145));
					offset = ComputeClashOffset(point, levelOffset, rodIndex, requiresClashCheck, excludedElementId, ref isAdjusted, out upperOffset, out lowerOffset, out requiresExtension, out clashElementId, out canPlace, out obstructions);
				}
				// For example, a point at Z 9 with an offset of 3 gives an elevation of 12.
				elevation = InstanceHolder1324.Get(point) + offset;
				return ConstantTable.GetInt32(34104) != 0;
			}

			Holder0335.Invoke().Trace(ParameterIds.GetString(152174));
			elevation = ConstantTable.GetDouble(34108);
			return ConstantTable.GetInt32(34116) != 0;
		}

		protected void AddClashingElement(Element element)
		{
			// A linear scan compares the ElementIds from SharedHolder8, so the same element is
			// only added once.
			if (CollectionHelper.None(CurrentlyClashingElements, existing => SelfHolder91.Invoke(SharedHolder8.Get(existing), SharedHolder8.Get(element))))
			{
				SingletonHolder1223.Get(CurrentlyClashingElements, element);
			}
		}

		protected void ReportClash()
		{
			ClashHighlighter.HighlightElements(ResourceSource.ActiveView, CurrentlyClashingElements, SingletonHolder0844.Invoke(SingletonHolder096.Get(Holder068.Invoke(this))), ConstantTable.GetInt32(34816) != 0);
		}

		/// <summary>
		/// Gates both Try wrappers below, which skip their search when the returned table flag is
		/// false.
		/// </summary>
		private bool ResetOffsets(ref RodPlacementState state)
		{
			state.Offset = ConstantTable.GetDouble(34820);
			state.Clearance = ConstantTable.GetDouble(34828);
			state.LowerOffset = ConstantTable.GetDouble(34836);
			return ConstantTable.GetInt32(34844) != 0;
		}

		private bool TryApplyLineOffset(ref RodPlacementState state)
		{
			if (ResetOffsets(ref state))
				return TryOffsetAlongLine(state.SearchOrigin, state.Point, state.MaximumDistance, out state.Offset, out state.Clearance);
			return ConstantTable.GetInt32(34848) != 0;
		}

		private bool TryApplyObstructionOffset(ref RodPlacementState state)
		{
			if (ResetOffsets(ref state))
				return TryOffsetFromObstruction(state.Point, state.MaximumDistance, state.Direction, state.SearchUpward, out state.LowerOffset, out state.Clearance);
			return ConstantTable.GetInt32(34852) != 0;
		}

		/// <summary>
		/// A mutable struct; callers must pass it by ref, or the offsets written by the wrappers
		/// land in a copy.
		/// </summary>
		private struct RodPlacementState
		{
			public double Offset;
			public double Clearance;
			public double LowerOffset;
			public XYZ SearchOrigin;
			public XYZ Point;
			public double MaximumDistance;
			public XYZ Direction;
			public bool SearchUpward;
		}
	}
}
