using System;
using System.Collections.Generic;
using System.Linq;

using Autodesk.Revit.DB;

using alleBex.Core.Revit.HangerPlacement;

namespace alleBex
{
	partial class HangerPlacementBase
	{
		/// <summary>
		/// How far the rod at the point reaches up. Nothing in the way: the full level offset. In
		/// the level mode that demands the clash check, the rod ends at the first element above.
		/// Otherwise a clash is resolved, when the profile corrects automatically, by moving the
		/// hanger back along the run or by stretching the strut so that this rod steps outward,
		/// in the order the profile prefers; a clash left unresolved marks the rod as not placeable.
		/// </summary>
		private double ComputeClashOffset(XYZ point, double levelOffset, int rodIndex, bool requiresClashCheck, ElementId excludedElementId, ref bool isAdjusted, out double upperOffset, out double lowerOffset, out bool requiresExtension, out ElementId clashElementId, out bool canPlace, out Element[] obstructions)
		{
			upperOffset = 0.0;
			lowerOffset = 0.0;
			requiresExtension = false;
			clashElementId = null;
			canPlace = true;

			var excludedIds = excludedElementId == null ? null : new[] { excludedElementId };
			var clash = FindClosestObstruction(point, levelOffset, out obstructions, excludedIds);
			if (clash.ClashedElement == null)
			{
				return levelOffset;
			}

			clashElementId = clash.ClashedElement.Id;
			if (requiresClashCheck)
			{
				return clash.Movement;
			}

			if (!PlacementProfile.CollisionAutoAdjustment)
			{
				canPlace = false;
				return levelOffset;
			}

			var state = new RodPlacementState
			{
				SearchOrigin = PlacementRun.CenterPoint,
				Point = point,
				MaximumDistance = levelOffset,
				Direction = PlacementRun.Direction.Negate(),
				SearchUpward = false,
			};

			// The hanger is moved once at most; a later rod that still clashes can only stretch.
			var canMove = !isAdjusted;
			bool adjusted;
			switch (PlacementProfile.CollisionAdjustmentOption)
			{
				case CollisionAdjustments.StretchThenMoveBack:
					adjusted = TryApplyLineOffset(ref state) || (canMove && TryApplyObstructionOffset(ref state));
					break;
				case CollisionAdjustments.MoveBack:
					adjusted = canMove && TryApplyObstructionOffset(ref state);
					break;
				default:
					adjusted = (canMove && TryApplyObstructionOffset(ref state)) || TryApplyLineOffset(ref state);
					break;
			}

			if (!adjusted)
			{
				canPlace = false;
				return levelOffset;
			}

			upperOffset = state.Offset;
			lowerOffset = state.LowerOffset;

			if (state.LowerOffset != 0.0)
			{
				var delta = state.Direction.Multiply(Math.Abs(state.LowerOffset));
				ElementTransformUtils.MoveElement(Document, Hanger.Id, delta);
				UpdateRodPosition(ConstantTable.GetInt32(34000), delta);
				isAdjusted = true;
			}

			if (state.Offset != 0.0)
			{
				UpdateRodPosition(rodIndex, RevitExtensions.GetDirection(RevitExtensions.Flatten(state.SearchOrigin), RevitExtensions.Flatten(point)).Multiply(state.Offset));
				requiresExtension = true;
			}

			return levelOffset;
		}

		/// <summary>
		/// Stretch: the rod steps outward, away from the search origin, one stretch interval at a
		/// time up to the stretch maximum, until nothing stands in its way up to the maximum
		/// distance. The offset is the distance stepped.
		/// </summary>
		private bool TryOffsetAlongLine(XYZ searchOrigin, XYZ point, double maximumDistance, out double offset, out double clearance)
		{
			var outward = RevitExtensions.Flatten(point).Subtract(RevitExtensions.Flatten(searchOrigin));
			if (outward.GetLength() < 1.0E-9)
			{
				offset = 0.0;
				clearance = 0.0;
				return false;
			}

			return TryStepClear(point, outward.Normalize(), maximumDistance, PlacementProfile.CollisionAdjustmentStretchInterval, PlacementProfile.CollisionAdjustmentStretchMaximum, out offset, out clearance);
		}

		/// <summary>
		/// Move: the point steps along the direction, one movement interval at a time up to the
		/// movement maximum, until nothing stands in its way up to the maximum distance. The
		/// offset is the distance stepped, negative when the search is not upward.
		/// </summary>
		private bool TryOffsetFromObstruction(XYZ point, double maximumDistance, XYZ direction, bool searchUpward, out double offset, out double clearance)
		{
			if (!TryStepClear(point, direction, maximumDistance, PlacementProfile.CollisionAdjustmentMovementInterval, PlacementProfile.CollisionAdjustmentMovementMaximum, out offset, out clearance))
			{
				return false;
			}

			if (!searchUpward)
			{
				offset = -offset;
			}
			return true;
		}

		private bool TryStepClear(XYZ point, XYZ direction, double maximumDistance, double interval, double maximum, out double distance, out double clearance)
		{
			var steps = interval > 0.0 ? (int)Math.Floor(maximum / interval) : 0;
			for (var step = 1; step <= steps; step++)
			{
				distance = interval * step;
				if (FindClosestObstruction(point.Add(direction.Multiply(distance)), maximumDistance, out _).ClashedElement == null)
				{
					clearance = maximumDistance;
					return true;
				}
			}

			distance = 0.0;
			clearance = 0.0;
			return false;
		}

		/// <summary>
		/// For a solid element, the clearance is how far the highest of the given faces lies from
		/// the search line compared with the point, plus the profile's beam offset; false when
		/// there is no face.
		/// </summary>
		private bool TryGetClearance(Element element, XYZ point, Line searchLine, ElementGeometry geometry, IEnumerable<PlanarFace> faces, out double clearance)
		{
			var origins = faces.Select(face => geometry.ToWorld(face.Origin)).ToArray();
			if (!origins.Any())
			{
				clearance = 0.0;
				return false;
			}

			clearance = origins.Max(origin => RevitExtensions.GetDistance(searchLine, origin)) - RevitExtensions.GetDistance(searchLine, point) + BeamOffsetConverter.Get(PlacementProfile);
			return true;
		}

		/// <summary>
		/// An element of the model itself is preferred over a link instance as the clash.
		/// </summary>
		private static bool IsPreferredClash(Element element)
		{
			return !(element is RevitLinkInstance);
		}
	}
}
