using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using alleBex.Core.Revit;
using alleBex.Core.Revit.HangerPlacement;

namespace alleBex
{
	/// <summary>
	/// Gives rod count, origins, lengths and a clearance for a hanger that is a fabrication part or
	/// a family instance; each method picks its path by which field the constructor set.
	/// </summary>
	class HangerRodPlacement
	{
		// Fields
		private readonly FabricationPart fabHanger;
		private readonly FabricationRodInfo fabRodInfo;
		private readonly FamilyInstance familyHanger;
		private readonly double hangerDiameter;
		private readonly double rodRadiusTolerance;
		/// <summary>
		/// Rod points paired with rod numbers and sorted by number, so a list index is not a rod
		/// number: numbers 3 and 1 become index 0 (rod 1) and index 1 (rod 3).
		/// </summary>
		private readonly List<(XYZ, int)> rodOriginsById;

		// constructors
		public HangerRodPlacement(Element elem, double hanger_diameter)
		{
			var abstractHanger = elem as FabricationPart;
			if (abstractHanger != null)
			{
				fabHanger = abstractHanger;
				// Fabrication hangers take their rod data from this info, so the rod list stays
				// unset on this path.
				fabRodInfo = FabHanger.GetRodInfo();
			}
			else
			{
				var familyHanger = elem as FamilyInstance;
				if (familyHanger != null)
				{
					this.familyHanger = familyHanger;
					rodOriginsById = EnumerateRodOrigins()
										 .OrderBy(x => x.Item2)
										 .ToList();

					// The -1 fallback marks a missing diameter, which GetRodOrigin tests for.
					hangerDiameter = elem.GetParameterValue<double>("LA_Hanger_Diameter", - 1, Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope.All);
				}
			}
			rodRadiusTolerance = hanger_diameter;

			// Lazily yields one entry per subcomponent that has the rod-number parameter, a point
			// location and a numeric value; other subcomponents are dropped, so the count can be
			// lower than the subcomponent count.
			IEnumerable<(XYZ, int)> EnumerateRodOrigins()
			{
				var hanger = elem as FamilyInstance;
				if (hanger == null)
					yield break;

				var subComponentIds = hanger.GetSubComponentIds();
				if (subComponentIds == null || !subComponentIds.Any())
					yield break;

				foreach (var id in subComponentIds)
				{
					var rod = elem.Document.GetElement(id);
					var rodNumberParam = rod.LookupParameter(ParameterIds.ecb441b6ba8da89dcfb8896454cf73b9af0(240797));
					if (rodNumberParam == null)
						continue;

					var location = rod.Location as LocationPoint;
					if (location == null)
						continue;

					if (!int.TryParse(rodNumberParam.AsValueString(), out var rodNumber))
						continue;

					yield return (location.Point, rodNumber);
				}
			}
		}

		// Properties
		private FabricationPart FabHanger => fabHanger;

		private FabricationRodInfo FabRodInfo => fabRodInfo;

		private FamilyInstance FamilyHanger => familyHanger;

		private double HangerDiameter => hangerDiameter;

		private double RodRadiusTolerance => rodRadiusTolerance;

		private List<(XYZ, int)> RodOriginsById => rodOriginsById;

		// methods
		public int GetRodCount()
		{
			var rod_info = FabRodInfo;
			return rod_info == null ? RodOriginsById.Count : rod_info.RodCount;
		}

		public XYZ GetRodOrigin(int rod_id)
		{
			// Lifts the rod end position straight up by that rod's length.
			if (FabRodInfo != null)
				return FabRodInfo.GetRodEndPosition(rod_id) + XYZ.BasisZ * GetRodLength(rod_id);

			// With a known diameter the point is raised by half the diameter plus a fixed amount;
			// otherwise the raw point is returned.
			if (HangerDiameter != -1)
			{
				var rod_info = RodOriginsById[rod_id];
				return rod_info.Item1.Add(XYZ.BasisZ * (HangerDiameter / 2 + ConstantTable.ece0de8cd8f3adb2391640232630edcb740(35708)));
			}

			var (vs, _) = RodOriginsById[rod_id];
			return vs;
		}

		public double GetRodLength(int rod_id)
		{
			var fab_hanger = FabHanger;
			// On the family path the parameter name is built from the rod number (Item2), not from
			// rod_id, which is a list index.
			return fab_hanger == null
				? FamilyHanger.GetParameterValue<double>(string.Format(ParameterIds.ecb441b6ba8da89dcfb8896454cf73b9af0(153930), RodOriginsById[rod_id].Item2), ConstantTable.ece0de8cd8f3adb2391640232630edcb740(35716), Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope.All)
				: fab_hanger.GetRodLength(rod_id);
		}

		public double ComputeRodClearance(double min_offset = 0.08333333333333333)
		{
			var offset = min_offset;
			if (FabHanger != null)
			{
				offset = FabHanger.GetRodHangerOffset();
				// Only an offset equal to this constant is kept; any other value falls back to
				// min_offset.
				if (offset != HardwareUnits.c_DEFAULT_MIN_SHEET_METAL_THICKNESS_IN)
				{
					offset = min_offset;
				}
			}
			else if (FamilyHanger != null)
			{
				// Hard tray is checked before threaded, so it wins when both are true; if neither
				// is, the 3/8 size applies.
				if (TryReadBoolParameter(FamilyHanger, SharedParameters.EV_HARD_TRAY, out var f1) && f1)
				{
					offset = HardwareSizeEx.ToDiameter(HardwareSize.Size_1_2);
				}
				else if (TryReadBoolParameter(FamilyHanger, SharedParameters.EV_HARD_THREADED, out var f2) && f2)
				{
					offset = HardwareSizeEx.ToDiameter(HardwareSize.Size_1_4);
				}
				else
				{
					offset = HardwareSizeEx.ToDiameter(HardwareSize.Size_3_8);
				}
			}
			// Runs on every path, so min_offset is used alone when the element is neither hanger
			// type.
			offset += HardwareUnits.c_DEFAULT_MIN_SHEET_METAL_THICKNESS_FEET * RodRadiusTolerance;

			return offset;
		}

		internal static bool TryReadBoolParameter(Element elem, string param_name, out bool param_value)
		{
			if (elem.TryGetParameter(param_name, out var param, Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope.All) && param.HasValue)
			{
				param_value = RevitExtensions.ExtractParameterValue<bool>(param);
				return true;
			}

			// A missing parameter, or one with no value, gives both the output and the return
			// value from fixed defaults.
			param_value = HardwareSizeDefaults.c_HARDWARE_BOOL_DEFAULT;
			return HardwareSizeDefaults.c_HARDWARE_TRY_BOOL_DEFAULT;
		}
	}
}
