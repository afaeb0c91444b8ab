/*
 * Extension helpers over the Revit API for fabrication configurations, fabrication parts,
 * connectors, curves, faces and XYZ vectors. Service-button lookup flattens the configuration's
 * buttons, filters them and resolves each one lazily through delegates cached in DelegateCache.
 * Parameter writes resolve a custom data type from the part's configuration when the caller gives
 * none, then dispatch on that type. The intersection helpers turn the out-parameter calls into
 * tuples, and the first-intersection overloads build on the array overloads. Flags and fallback
 * numbers that are not computed are read from ConstantTable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Fabrication;
namespace alleBex
{
	internal static partial class RevitExtensions
	{
		/// <summary>
		/// Builds a resolver holding the name and activation state. It streams the buttons for
		/// buttonMode, keeps those passing IsButtonVisible and maps each through FindMatchingButton
		/// to a (button, int) pair. It returns the first pair HasButtonValue accepts. Because LINQ
		/// is lazy, buttons after the accepted one are never resolved. If no pair is accepted, the
		/// default tuple (null, 0) comes back.
		/// </summary>
		public static ValueTuple<FabricationServiceButton, int> FindServiceButton(this Document document, string name, int buttonMode, ActivationState activation = ActivationState.Inactive)
		{
			RevitExtensions.ServiceButtonResolver resolver = new RevitExtensions.ServiceButtonResolver();
			resolver.Conditions = activation;
			resolver.ConditionKey = name;
			// Each delegate is created on first use and stored in a static field, so later calls
			// reuse the same instance instead of allocating a new one.
			IEnumerable<FabricationServiceButton> buttons = ServiceButtons(document.GetConfiguration(), buttonMode).Select(RevitExtensions.DelegateCache.ButtonTupleToButtonB ?? (RevitExtensions.DelegateCache.ButtonTupleToButtonB = new Func<ValueTuple<int, int, FabricationServiceButton>, FabricationServiceButton>(RevitExtensions.DelegateCache.Instance.GetButtonItem)));
			Func<FabricationServiceButton, bool> func;
			if ((func = RevitExtensions.DelegateCache.ButtonIsValidB) == null)
			{
				func = (RevitExtensions.DelegateCache.ButtonIsValidB = new Func<FabricationServiceButton, bool>(RevitExtensions.DelegateCache.Instance.IsButtonVisible));
			}
			return buttons.Where(func).Select(new Func<FabricationServiceButton, ValueTuple<FabricationServiceButton, int>>(resolver.FindMatchingButton)).FirstOrDefault(RevitExtensions.DelegateCache.ButtonCountIsValid ?? (RevitExtensions.DelegateCache.ButtonCountIsValid = new Func<ValueTuple<FabricationServiceButton, int>, bool>(RevitExtensions.DelegateCache.Instance.HasButtonValue)));
		}

		public static FabricationConfiguration GetConfiguration(this Document document)
		{
			return SingletonHolder014.Invoke(document);
		}

		/// <summary>
		/// Each tuple carries two integers and the button. buttonMode defaults to -1 and is passed
		/// through unchanged.
		/// </summary>
		public static IEnumerable<ValueTuple<int, int, FabricationServiceButton>> ServiceButtons(this FabricationConfiguration configuration, int buttonMode = -1)
		{
			return GetPanelIndices(configuration, buttonMode);
		}

		/// <summary>
		/// Checks run in order: missing connector info, then InstanceHolder2, then SharedHolder129.
		/// Only when all three pass does SingletonHolder0494 decide the result. Every other path
		/// returns a flag taken from the constant table.
		/// </summary>
		public static bool IsConnectorInUse(this Connector connector)
		{
			MEPConnectorInfo info = Token114.Call(connector);
			if (info != null)
			{
				if (InstanceHolder2.Invoke(info))
				{
					if (!SharedHolder129.Call(info))
					{
						return SingletonHolder0494.Call(info);
					}
					return ConstantTable.ReadInt32(41512) != 0;
				}
			}
			return ConstantTable.ReadInt32(41516) != 0;
		}

		/// <summary>
		/// The enum's integer value is compared with two table entries. For example, a value equal
		/// to the first entry yields SingletonHolder04 and one equal to the second yields
		/// ContextHolder094. Any other value, including unknown ones, falls through to JollyBeacon.
		/// </summary>
		public static ParameterSpec ToDataKind(this FabricationCustomDataType dataType)
		{
			ParameterSpec result;
			if ((int)dataType != ConstantTable.ReadInt32(41520))
			{
				if ((int)dataType == ConstantTable.ReadInt32(41524))
				{
					result = ContextHolder094.Invoke();
				}
				else
				{
					result = JollyBeacon.Invoke();
				}
			}
			else
			{
				result = SingletonHolder04.Invoke();
			}
			return result;
		}

		/// <summary>
		/// The default (zero) enum value is tested first. Then one table value is tested, and every
		/// remaining value shares the SelfHolder80 result.
		/// </summary>
		public static UnitSettings ToDimensionKind(this FabricationDimensionType dimensionType)
		{
			UnitSettings result;
			if (dimensionType != default(FabricationDimensionType))
			{
				if ((int)dimensionType == ConstantTable.ReadInt32(41528))
				{
					result = StaticHolder0414.Invoke();
				}
				else
				{
					result = SelfHolder80.Invoke();
				}
			}
			else
			{
				result = InstanceHolder242.Invoke();
			}
			return result;
		}

		/// <summary>
		/// Returns a table flag without writing anything if the part or value is null or the index
		/// check fails.
		/// </summary>
		public static bool TrySetParameter(this FabricationPart part, int index, object value, FabricationCustomDataType? dataType = null)
		{
			int intValue = 0;
			double doubleValue = 0.0;
			if (part == null || value == null || !ParameterCheckHolder.Call(part, index))
			{
				return ConstantTable.ReadInt32(41532) != 0;
			}
			// When the caller passes no data type, it is looked up from the configuration of the
			// part's owner. That lookup is the same call GetConfiguration makes. The nullable is
			// then filled in so the catch block can report it.
			FabricationCustomDataType fabricationCustomDataType = SingletonHolder1112.Invoke(ref dataType);
			if (!NullableCheckHolder.Invoke(ref dataType))
			{
				fabricationCustomDataType = SingletonHolder0843.Call(SingletonHolder014.Invoke(InstanceHolder216.Call(part)), index);
				SingletonHolder875.Invoke(ref dataType, fabricationCustomDataType);
			}
			// The value is formatted to text once. The text is written directly for the string
			// case and serves as the parse fallback for the numeric cases.
			string text = ElementIdFormatter.Call(value);
			try
			{
				if (NullableCheckHolder.Invoke(ref dataType))
				{
					fabricationCustomDataType = SingletonHolder1112.Invoke(ref dataType);
					// Dispatch is by offset from a table base. A type equal to base+1 takes the
					// integer branch, and base+2 takes the double branch. Types below the base or
					// beyond base+2 reach default and throw.
					switch ((int)fabricationCustomDataType - ConstantTable.ReadInt32(41536))
					{
					case 0:
						DiamondShape.Call(part, index, text);
						break;
					case 1:
						// A boxed int is used as is. Any other value must parse from its text,
						// otherwise an exception is thrown.
						if (Int32TypeHolder.TryCast(value) != null)
						{
							intValue = (int)value;
						}
						else if (!SharedValueHolder124.Invoke(text, ref intValue))
						{
							throw StaticHolder1143.Invoke();
						}
						Holder1318.Call(part, index, intValue);
						break;
					case 2:
						if (DoubleTypeHolder.TryCast(value) != null)
						{
							doubleValue = (double)value;
						}
						else if (!InstanceHolder283.Invoke(text, ref doubleValue))
						{
							throw StaticHolder1143.Invoke();
						}
						DoubleSetterHolder.Call(part, index, doubleValue);
						break;
					default:
						throw StaticHolder1143.Invoke();
					}
				}
				else
				{
					throw StaticHolder1143.Invoke();
				}
			}
			catch
			{
				// Every failure inside the try, including a setter call that throws, surfaces as
				// one exception built from a message, the value's text and the data type.
				throw InstanceHolder995.Invoke(InstanceHolder12015.Invoke(InstanceHolder1026.Invoke(), text, PhaseFilterBuilder.Invoke(ref dataType)));
			}
			return ConstantTable.ReadInt32(41540) != 0;
		}

		/// <summary>
		/// A missing parameter gives null text. The value starts at 0.0 and the parse result is
		/// ignored, so a failed parse passes whatever is left in value on to InstanceHolder752.
		/// </summary>
		public static double GetNumericValue(this FabricationPart part)
		{
			Parameter parameter = DualHolder54.Call(part, (BuiltInParameter)ConstantTable.ReadInt32(41544));
			string text;
			if (parameter == null)
			{
				text = null;
			}
			else
			{
				text = Holder17.Invoke(parameter);
			}
			double value = 0.0;
			InstanceHolder283.Invoke(text, ref value);
			return InstanceHolder752.Invoke(value, ConstantTable.ReadInt32(41548));
		}

		/// <summary>
		/// Only usages that pass IsAncillaryTypeSupported count. If there are none, FirstOrDefault
		/// returns 0.0.
		/// </summary>
		public static double GetFirstAncillaryValue(this FabricationPart part)
		{
			IList<FabricationAncillaryUsage> usages = Holder1206.Call(part);
			Func<FabricationAncillaryUsage, bool> func;
			if ((func = RevitExtensions.DelegateCache.AncillaryUsageIsValid) == null)
			{
				func = (RevitExtensions.DelegateCache.AncillaryUsageIsValid = new Func<FabricationAncillaryUsage, bool>(RevitExtensions.DelegateCache.Instance.IsAncillaryTypeSupported));
			}
			return usages.Where(func).Select(RevitExtensions.DelegateCache.AncillaryUsageToDouble ?? (RevitExtensions.DelegateCache.AncillaryUsageToDouble = new Func<FabricationAncillaryUsage, double>(RevitExtensions.DelegateCache.Instance.GetAncillaryUsageValue))).FirstOrDefault<double>();
		}

		/// <summary>
		/// If no dimension definition matches dimensionId, a fallback double from the table is
		/// returned instead.
		/// </summary>
		public static double GetDimensionValue(this FabricationPart part, int dimensionId)
		{
			FabricationDimensionDefinition fabricationDimensionDefinition = FindDimensionDefinition(part, dimensionId);
			if (fabricationDimensionDefinition == null)
			{
				return ConstantTable.ReadDouble(41552);
			}
			return Sentinel035.Call(part, fabricationDimensionDefinition);
		}

		public static bool SetRodLengthIfValid(this FabricationPart part, int index, double length, bool attach)
		{
			FabricationRodInfo rodInfo = InstanceHolder0045.Call(part);
			// The index must be below the count from the rod info. When the part has no rod info,
			// a table value is used as the bound.
			if (index >= ((rodInfo != null) ? SharedHolder100.Invoke(rodInfo) : ConstantTable.ReadInt32(41560)))
			{
				return ConstantTable.ReadInt32(41564) != 0;
			}
			if (attach)
			{
				// In attach mode the flag is set, InstanceHolder506 runs, and a true Holder0843
				// result ends the call early. Otherwise the flag is set to another table value
				// before the length is written at index.
				SingletonHolder993.Call(rodInfo, ConstantTable.ReadInt32(41568) != 0);
				InstanceHolder506.Call(rodInfo);
				if (Holder0843.Call(rodInfo))
				{
					return ConstantTable.ReadInt32(41572) != 0;
				}
			}
			SingletonHolder993.Call(rodInfo, ConstantTable.ReadInt32(41576) != 0);
			return InstanceHolder12713.Call(rodInfo, index, length);
		}

		/// <summary>
		/// The matcher captures dimensionId. The first definition accepted by MatchesDimensionName
		/// wins, and the result is null when none match.
		/// </summary>
		private static FabricationDimensionDefinition FindDimensionDefinition(this FabricationPart part, int dimensionId)
		{
			return SocketBroker.Call(part).FirstOrDefault(new Func<FabricationDimensionDefinition, bool>(new RevitExtensions.DimensionDefinitionMatcher
			{
				Index = dimensionId
			}.MatchesDimensionName));
		}

		public static double GetPartSizeRatio(this FabricationPart part)
		{
			return SingletonHolder704.Call(part) / ConstantTable.ReadDouble(41580);
		}

		/// <summary>
		/// Returns the shared dictionary itself, so changes a caller makes to it are seen by every
		/// other caller.
		/// </summary>
		public static Dictionary<FabricationPartCompareType, string> FabricationPartCompareTypeLookup
		{
			get
			{
				return FabricationCompareLabels;
			}
		}

		/// <summary>
		/// results starts as null and is filled by the out-parameter call before both parts are
		/// combined.
		/// </summary>
		public static ValueTuple<SetComparisonResult, IntersectionResult[]> GetIntersections(this Curve curve, Curve otherCurve)
		{
			IntersectionResultArray results = null;
			return CombineIntersectionResults(SingletonHolder0774.Call(curve, otherCurve, ref results), results);
		}

		public static ValueTuple<SetComparisonResult, IntersectionResult[]> GetIntersections(this Face face, Curve curve)
		{
			IntersectionResultArray results = null;
			return CombineIntersectionResults(StaticHolder97.Call(face, curve, ref results), results);
		}

		/// <summary>
		/// If the array is null or empty, the intersection is null, while the comparison result is
		/// still returned.
		/// </summary>
		public static ValueTuple<SetComparisonResult, IntersectionResult> GetFirstIntersection(this Curve curve, Curve otherCurve)
		{
			ValueTuple<SetComparisonResult, IntersectionResult[]> intersections = GetIntersections(curve, otherCurve);
			SetComparisonResult comparison = intersections.Item1;
			IntersectionResult[] results = intersections.Item2;
			IntersectionResult first;
			if (results == null)
			{
				first = null;
			}
			else
			{
				first = results.FirstOrDefault();
			}
			return new ValueTuple<SetComparisonResult, IntersectionResult>(comparison, first);
		}

		public static ValueTuple<SetComparisonResult, IntersectionResult> GetFirstIntersection(this Face face, Curve curve)
		{
			ValueTuple<SetComparisonResult, IntersectionResult[]> intersections = GetIntersections(face, curve);
			SetComparisonResult comparison = intersections.Item1;
			IntersectionResult[] results = intersections.Item2;
			IntersectionResult first;
			if (results == null)
			{
				first = null;
			}
			else
			{
				first = results.FirstOrDefault();
			}
			return new ValueTuple<SetComparisonResult, IntersectionResult>(comparison, first);
		}

		public static bool TryFindPlaneProjection(this XYZ direction, XYZ origin, XYZ target, out XYZ projection)
		{
			// Rejects the case where the direction is collinear with target minus origin, within a
			// table tolerance, and the case where origin coincides with target. In both cases
			// projection is null and a table flag is returned.
			if (IsCollinearWith(direction, InstanceHolder1066.Invoke(target, origin), ConstantTable.ReadDouble(41592)) || IsCoincidentWith(origin, target))
			{
				projection = null;
				return ConstantTable.ReadInt32(41600) != 0;
			}
			// The plane is built from origin, target and a value derived from direction and
			// origin. The projection is read from that plane.
			Plane plane = SingletonHolder1325.Invoke(origin, target, SingletonHolder1336.Invoke(direction, origin));
			projection = InstanceHolder19.Call(plane);
			return ConstantTable.ReadInt32(41604) != 0;
		}

		public static bool AreVectorsParallel(this XYZ direction, XYZ other)
		{
			// If either vector coincides with the StaticHolder0143 value, a table flag is returned
			// before the combined comparison runs.
			if (IsCoincidentWith(direction, StaticHolder0143.Invoke()) || IsCoincidentWith(other, StaticHolder0143.Invoke()))
			{
				return ConstantTable.ReadInt32(41608) != 0;
			}
			return IsCoincidentWith(ContextHolder079.Call(InstanceHolder0223.Call(SingletonHolder843.Invoke(StaticHolder0143.Invoke(), direction), other)), StaticHolder0143.Invoke());
		}
	}
}
