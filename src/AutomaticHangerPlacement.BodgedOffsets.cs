/*
 * Works out how far a hanger rod point has to move to clear a host element or a nearby
 * obstruction, and which element it clashes with. TryGetVerticalOffset picks a search direction
 * and a search line through the run's center point. It then measures clearance against the host
 * through TryGetClearance, or falls back to TryOffsetFromObstruction when there is no usable host
 * line. FindClosestObstruction hands a local callback to ElementExtensions.FindElementsAtRod, and
 * that callback's helpers share the captured movement, clashedElement and canReplace variables to
 * track the nearest clash.
 */
using System.Collections.Generic;
using System.Linq;

using Autodesk.Revit.DB;

namespace alleBex
{
	partial class HangerPlacementBase
	{
		/// <summary>
		/// Every out value is assigned on each path: either directly, or by the nested call or the
		/// TryOffsetFromObstruction call whose result is returned.
		/// </summary>
		private bool TryGetVerticalOffset(Element element, XYZ point, double maximumDistance, ElementGeometry geometry, Line hostLine, bool forceUpward, out double offset, out bool requiresExtension, out bool isAbove, out bool isBelow, out double clearance)
		{
			Holder0335.Invoke().Debug(ParameterIds.GetString(152834));

			// Without the InstanceHolder67 profile check, a fixed table value decides the
			// direction; with it, the direction depends on whether MaximumClearance is above a
			// table threshold. A true forceUpward always makes the search upward.
			var searchUpward = ((!InstanceHolder67.Get(PlacementProfile) ? ConstantTable.GetInt32(34500) : (!(MaximumClearance <= ConstantTable.GetDouble(34488)) ? 1 : 0)) == ConstantTable.GetInt32(34496)) | forceUpward;
			var shift = Holder0707.Invoke(StaticHolder0583.Get(PlacementRun), ConstantTable.GetDouble(34504));
			// The two directions build the search line with different helpers around the run
			// center, and only the downward line applies Holder222 to the run direction.
			var searchLine = searchUpward
				? SingletonHolder843.Invoke(InstanceHolder1066.Invoke(PlacementRun.CenterPoint, shift), StaticHolder0583.Get(PlacementRun))
				: SingletonHolder843.Invoke(SingletonHolder1336.Invoke(PlacementRun.CenterPoint, shift), Holder222.Invoke(StaticHolder0583.Get(PlacementRun)));

			if (hostLine is object)
			{
				// A host line that is not parallel to the run direction within tolerance is
				// treated like no host: the flags come from the table and the offset from the
				// obstruction search.
				if (!RevitExtensions.IsParallel(OakHolder.Invoke(hostLine), StaticHolder0583.Get(PlacementRun), ConstantTable.GetDouble(34512)))
				{
					isAbove = ConstantTable.GetInt32(34520) != 0;
					isBelow = ConstantTable.GetInt32(34524) != 0;
					requiresExtension = ConstantTable.GetInt32(34528) != 0;
					return TryOffsetFromObstruction(point, maximumDistance, OakHolder.Get(searchLine), searchUpward, out offset, out clearance);
				}
			}

			if (hostLine != null)
			{
				if (TryGetClearance(hostLine, element, point, searchLine, geometry, out offset, out var isSolid))
				{
					if (!searchUpward)
					{
						// A downward clearance that comes within a table margin of
						// MaximumClearance is retried through a nested call. If the table value
						// passed as forceUpward is nonzero, that call searches upward and cannot
						// reenter this branch.
						if (offset >= MaximumClearance - ConstantTable.GetDouble(34532))
						{
							if (TryGetVerticalOffset(element, point, maximumDistance, geometry, hostLine, ConstantTable.GetInt32(34540) != 0, out offset, out requiresExtension, out isAbove, out isBelow, out clearance))
							{
								// The nested call's out values are kept, and only its returned
								// flag is rechecked by comparing GlassPane of the offset with the
								// profile's Holder108 value.
								return (!(GlassPane.Invoke(offset) <= Holder108.Get(PlacementProfile)) ? 1 : 0) == ConstantTable.GetInt32(34544);
							}
							return ConstantTable.GetInt32(34548) != 0;
						}
					}

					var withinLimit = ConstantTable.GetInt32(34552) != 0;
					if (!searchUpward)
					{
						// For example, with MaximumClearance 10 and a measured clearance of 3, the
						// rod is within the limit when the remaining 7 exceeds the table margin,
						// and the offset becomes -3 because it is downward.
						withinLimit = MaximumClearance - offset > ConstantTable.GetDouble(34556);
						offset = -offset;
					}

					isAbove = ConstantTable.GetInt32(34564) != 0;
					isBelow = ConstantTable.GetInt32(34568) != 0;
					// An extension is only requested for a result within the limit on an element
					// that has solid geometry.
					requiresExtension = withinLimit & isSolid;
					clearance = ConstantTable.GetDouble(34572);
					return withinLimit;
				}
			}

			// Reached when there is no host line or the clearance could not be measured.
			isAbove = ConstantTable.GetInt32(34580) != 0;
			isBelow = ConstantTable.GetInt32(34584) != 0;
			requiresExtension = ConstantTable.GetInt32(34588) != 0;
			return TryOffsetFromObstruction(point, maximumDistance, OakHolder.Get(searchLine), searchUpward, out offset, out clearance);
		}

		private bool TryGetClearance(Line hostLine, Element element, XYZ point, Line searchLine, ElementGeometry geometry, out double clearance, out bool isSolid)
		{
			Holder0335.Invoke().Debug(ParameterIds.GetString(152970));
			// Solid elements are measured against their planar faces whose world-space normal
			// matches Holder20 within tolerance. The overload receives a null element and these
			// faces.
			isSolid = GeometryHelpers.HasSolidGeometry(element);
			if (isSolid)
			{
				var faces = geometry.PlanarFaces()
					.Where(face => RevitExtensions.IsAlmostEqual(geometry.ToWorldDirection(CurrencyRates2.Get(face)), Holder20.Invoke(), ConstantTable.GetDouble(76864)));
				return TryGetClearance((Element)null, point, searchLine, geometry, faces, out clearance);
			}

			var size = RevitExtensions.GetElementSize(element, ConstantTable.GetInt32(34660) != 0, ConstantTable.GetInt32(34664) != 0, ConstantTable.GetDouble(34668), ConstantTable.GetInt32(34676) != 0);
			if (size > ConstantTable.GetDouble(34680))
			{
				// For a non-solid element larger than the threshold, the clearance is the element
				// size divided by a table constant, plus the search line's distance to the host
				// origin, minus its distance to the point, plus the profile's BeamOffsetConverter
				// value.
				clearance = size / ConstantTable.GetDouble(34688) + RevitExtensions.GetDistance(searchLine, hostLine.Origin) - RevitExtensions.GetDistance(searchLine, point) + BeamOffsetConverter.Get(PlacementProfile);
				return ConstantTable.GetInt32(34696) != 0;
			}

			clearance = ConstantTable.GetDouble(34700);
			return ConstantTable.GetInt32(34708) != 0;
		}

		private (Element ClashedElement, double Movement) FindClosestObstruction(XYZ point, double maximumDistance, out Element[] obstructions, IEnumerable<ElementId> excludedIds = null, bool requireUsable = false)
		{
			Holder0335.Invoke().Debug(ParameterIds.GetString(153172));
			var canReplace = ConstantTable.GetInt32(34768) != 0;
			Element clashedElement = null;
			var movement = ConstantTable.GetDouble(34772);

			var baseDistance = IRecordSink.Invoke(this);
			var factor = ConstantTable.GetDouble(34780);
			var profile = PlacementProfile;
			var primaryExtent = profile == null ? ConstantTable.GetDouble(34788) : SingletonHolder334.Invoke(profile);
			var secondaryProfile = PlacementProfile;
			var secondaryExtent = secondaryProfile == null ? ConstantTable.GetDouble(34796) : BeamOffsetConverter.Invoke(secondaryProfile);
			// The search radius grows from the IRecordSink base by a factor times the combined
			// profile extents, and a null profile uses the table defaults for both extents.
			var searchDistance = baseDistance + factor * SharedValueHolder125.Invoke(primaryExtent, secondaryExtent);

			obstructions = ElementExtensions.FindElementsAtRod(Hanger, point, UseMinerallacHanger, maximumDistance, searchDistance, MatchRodCandidate, ConstantTable.GetInt32(34804) != 0);

			// ResolveClashState writes movement and clashedElement from inside the callbacks, so
			// the values checked here depend on the callbacks already made.
			if (movement > ConstantTable.GetDouble(34808))
			{
				movement = maximumDistance;
			}
			else if (obstructions.Any())
			{
				if (clashedElement == null || !IsPreferredClash(clashedElement))
				{
					// An obstruction that passes IsPreferredClash wins; otherwise the first
					// obstruction is used.
					clashedElement = obstructions.FirstOrDefault(IsPreferredClash) ?? obstructions.FirstOrDefault();
				}
			}

			return (clashedElement, movement);

			bool MatchRodCandidate(Element candidate, ElementId linkedElementId, double distance, bool isIntersecting)
			{
				var result = ConstantTable.GetInt32(76872) != 0;
				// Linked candidates are resolved in LinkedModelDocument when one is set; otherwise
				// they are resolved in the document that InstanceHolder203 gets from the link
				// instance.
				if (RevitExtensions.IsValidId(linkedElementId) || candidate as RevitLinkInstance != null)
				{
					if (LinkedModelDocument != null)
					{
						result = TryMatchElement(candidate, LinkedModelDocument, linkedElementId, distance, isIntersecting);
					}
					else
					{
						var link = candidate as RevitLinkInstance;
						if (link != null)
						{
							result = TryMatchElement(candidate, InstanceHolder203.Get(link), linkedElementId, distance, isIntersecting);
						}
					}
					if (!isIntersecting)
					{
						canReplace = ConstantTable.GetInt32(76876) != 0;
					}
				}
				else if (!IsExcludedElement(SharedHolder8.Get(candidate)))
				{
					// Host-model candidates with an excluded id are skipped entirely. With
					// requireUsable set, unusable elements are skipped too, but a non-intersecting
					// excluded-check pass still sets canReplace.
					if (!requireUsable || RevitExtensions.IsUsableElement(candidate))
					{
						ResolveClashState(ConstantTable.GetInt32(76880) != 0, candidate, distance, isIntersecting);
						result = ConstantTable.GetInt32(76884) != 0;
					}
					if (!isIntersecting)
					{
						canReplace = ConstantTable.GetInt32(76888) != 0;
					}
				}
				return result;
			}

			bool TryMatchElement(Element element, Document document, ElementId linkedElementId, double distance, bool isIntersecting)
			{
				var match = element;
				if (RevitExtensions.IsValidId(linkedElementId))
				{
					if (!isIntersecting)
					{
						// Non-intersecting linked hits are swapped for the element that has the
						// linked id in the given document, or for null when there is no document.
						match = document != null ? DualHolder72.Invoke(document, linkedElementId) : null;
					}
				}
				if (!IsExcludedElement(linkedElementId))
				{
					return ResolveClashState(ConstantTable.GetInt32(76892) != 0, match, distance, isIntersecting);
				}
				return ConstantTable.GetInt32(76896) != 0;
			}

			bool ResolveClashState(bool replace, Element element, double distance, bool isIntersecting)
			{
				// Intersecting candidates return at once and never change movement or
				// clashedElement.
				if (isIntersecting)
				{
					return ConstantTable.GetInt32(76900) != 0;
				}

				double? tolerance = null;
				if (movement > distance)
				{
					// The nearest distance wins. For example, with movement at 1.5, a candidate at
					// 1.2 sets movement to 1.2 and makes it the clashed element when it is not
					// null.
					movement = distance;
					if (element != null)
					{
						clashedElement = element;
					}
				}
				else
				{
					// On a tie, judged with the default tolerance because tolerance is null, an
					// element from the host model replaces a RevitLinkInstance.
					var current = movement;
					var candidateDistance = distance;
					if (NumericExtensions.IsAlmostEqualTo(current, candidateDistance, tolerance))
					{
						if (clashedElement as RevitLinkInstance != null && element as RevitLinkInstance == null)
						{
							clashedElement = element;
						}
					}
				}

				// When canReplace is set, a replace request only fills an empty clashedElement;
				// when it is not set, a table value decides instead.
				if (((!canReplace ? ConstantTable.GetInt32(76904) : (clashedElement == null ? 1 : 0)) & (replace ? 1 : 0)) != 0 && element != null)
				{
					clashedElement = element;
				}
				return ConstantTable.GetInt32(76908) != 0;
			}

			bool IsExcludedElement(ElementId id)
			{
				// Without an exclusion list, every id gets the same table result.
				var excluded = excludedIds;
				if (excluded == null)
				{
					return ConstantTable.GetInt32(76912) != 0;
				}
				return excluded.Contains(id);
			}
		}
	}
}
