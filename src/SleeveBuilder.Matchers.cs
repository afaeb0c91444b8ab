/*
 * Nested helper classes keep the state a callback needs in public fields, which must be set before
 * their methods run. They check lines against a sleeve record's connector, match box-out
 * definitions by placement name, write a level onto a family instance, map points through a face,
 * and build point sets around a sleeve's pass-through. The point builders share GetCornerFrame and
 * yield a near-plane point and then a far-plane point for each shifted copy of the pass-through
 * line.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Sleeves;

namespace alleBex
{
	internal partial class SleeveBuilder
	{
		private sealed class LineFilterContext
		{
			public Transform Transform;

			public ElementGeometry Geometry;

			public SleeveRecord2 Record;

			internal bool IsAlignedWithRecord(Line line)
			{
				// The line is moved by Transform before the alignment check, and the connector
				// curve is cast to Line, which throws InvalidCastException for any other curve.
				return RevitExtensions.IsAligned(OakHolder.Invoke(SleeveBuilder.TransformLine(Transform, line)), Holder0597.Invoke((Line)Record.Connector.Curve), ConstantTable.GetDouble(70888));
			}

			internal double GetDistanceToRecord(Line line)
			{
				// Record.Point is taken into Geometry's local frame, so the line is expected in
				// local coordinates and, unlike the alignment check, gets no Transform.
				return InstanceHolder12712.Invoke(InstanceHolder0223.Invoke(line, Geometry.ToLocal(Record.Point)));
			}
		}

		private sealed class BoxOutNameMatcher
		{
			public string Name;

			internal bool Matches(BoxOutPlacementDefinition definition)
			{
				string placementName = PlacementNameReader.Invoke(definition);
				if (placementName == null)
				{
					// A definition with no placement name matches only when this ConstantTable
					// value is nonzero.
					return ConstantTable.GetInt(70896) != 0;
				}
				// Otherwise the match is a substring test for Name within the placement name.
				return StringExtensions.ContainsInvariant(placementName, Name);
			}
		}

		private sealed class SleeveLevelAssigner
		{
			public FamilyInstance Instance;

			public SleeveBuilder Builder;

			public SleevesConfigurationData Configuration;

			public XYZ Location;

			public SleevePlacement[] Placements;

			internal void AssignLevel()
			{
				Parameter levelParameter = DualHolder54.Invoke(Instance, (BuiltInParameter)ConstantTable.GetInt(70900));
				IEnumerable<Element> elements = Placements.Select<SleevePlacement, Element>(DelegateCache.Instance.GetOwningElement);
				// Only the level from the returned tuple is used; the point is discarded.
				Level level = Builder.GetSleeveLevelAndPoint(Configuration, Location, elements).Item1;
				ElementId levelId;
				// With no level found, the id from ElementIdCache is written instead, so the
				// parameter is set in both cases.
				if (level == null)
				{
					levelId = ElementIdCache.Id;
				}
				else
				{
					levelId = SharedHolder8.Get(level);
				}
				EagerConduit.Invoke(levelParameter, levelId);
			}
		}

		private sealed class FacePointMapper
		{
			public Face Face;

			internal XYZ MapPoint(XYZ point)
			{
				return ContextHolder079.Invoke(SingletonHolder0064.Invoke(Face, point));
			}
		}

		private sealed partial class LineEnumerators
		{
			public double Clearance;

			public bool IncludeDepth;

			internal (XYZ, XYZ, XYZ, XYZ, Plane, Plane, double) GetCornerFrame(SleevePlacement sleeve)
			{
				OffsetHolder offset = default(OffsetHolder);
				// The same holder goes by ref into both PairFaceWithPlane calls, so any change the
				// first call makes carries into the second.
				offset.Offset = Clearance / ConstantTable.GetDouble(70904);
				(PlanarFace face, Plane nearPlane) = SleeveBuilder.PairFaceWithPlane(SharedValueHolder64.Invoke(sleeve), SingletonHolder1037.Invoke(sleeve), ref offset);
				Plane farPlane = SleeveBuilder.PairFaceWithPlane(SleeveFaceHolder.Invoke(sleeve), Holder0093.Invoke(sleeve), ref offset).Item2;
				Transform transform = SleeveBuilder.CreateTransform(SingletonHolder91.Invoke(PlacementGeometryHolder.Invoke(sleeve)), OakHolder.Invoke(sleeve.PassThroughLine));
				// The geometry's value is used only when IncludeDepth is set; otherwise a
				// ConstantTable value.
				double depth = IncludeDepth ? Holder0113.Invoke(PlacementGeometryHolder.Invoke(sleeve)) : ConstantTable.GetDouble(70912);
				// Callers rely on this order: Item5 is the near plane, Item6 the far plane and
				// Item7 the depth.
				return (Holder0453.Invoke(face), StaticHolder045.Invoke(face), TransformOriginHolder.Invoke(transform), Holder0414.Invoke(transform), nearPlane, farPlane, depth);
			}

			/// <summary>
			/// Eight points round the pass-through, at its half width plus the depth from the
			/// frame; each shifts a copy of the pass-through line that both offset planes cut, so
			/// the sequence holds two points for every point round it.
			/// </summary>
			internal IEnumerable<XYZ> GetCornerPoints(SleevePlacement sleeve)
			{
				(XYZ, XYZ, XYZ, XYZ, Plane, Plane, double) frame = GetCornerFrame(sleeve);
				Transform transform = SleeveBuilder.CreateTransform(SingletonHolder91.Invoke(PlacementGeometryHolder.Invoke(sleeve)), OakHolder.Invoke(sleeve.PassThroughLine));
				double radius = InstanceHolder1224.Invoke(PlacementGeometryHolder.Invoke(sleeve)) / ConstantTable.GetDouble(88780) + frame.Item7;
				for (int i = 0; i < 8; i++)
				{
					// Steps of pi/4 give eight evenly spaced directions, so i = 2 offsets purely
					// along BasisY by radius.
					double angle = i * System.Math.PI / 4.0;
					XYZ offset = transform.BasisX.Multiply(System.Math.Cos(angle) * radius).Add(transform.BasisY.Multiply(System.Math.Sin(angle) * radius));
					Line line = RevitExtensions.ToLine(RevitExtensions.Translate(sleeve.PassThroughLine, offset));
					yield return RevitExtensions.IntersectPlane(frame.Item5, line);
					yield return RevitExtensions.IntersectPlane(frame.Item6, line);
				}
			}

			internal IEnumerable<XYZ> GetOutlinePoints(SleevePlacement sleeve)
			{
				OffsetPointHolder scaler = new OffsetPointHolder();
				(XYZ, XYZ, XYZ, XYZ, Plane, Plane, double) frame = GetCornerFrame(sleeve);
				PartGeometry geometry = PlacementGeometryHolder.Invoke(sleeve);
				scaler.Scale = InstanceHolder1224.Invoke(geometry) / ConstantTable.GetDouble(88780) + frame.Item7;
				// Array size and the four slots filled from the frame all come from ConstantTable.
				XYZ[] corners = XyzArrayFactory.CreateArray(ConstantTable.GetInt(88788));
				corners[ConstantTable.GetInt(88792)] = frame.Item1;
				corners[ConstantTable.GetInt(88796)] = frame.Item2;
				corners[ConstantTable.GetInt(88800)] = frame.Item3;
				corners[ConstantTable.GetInt(88804)] = frame.Item4;
				// Each entry is followed by its CopyPoint result, and all pass through ApplyScale
				// with the Scale set above, doubling the array's count before the plane pairs
				// double it again.
				IEnumerable<XYZ> points = corners
					.Concat(corners.Select<XYZ, XYZ>(DelegateCache.Instance.CopyPoint))
					.Select<XYZ, XYZ>(scaler.ApplyScale);
				foreach (XYZ point in points)
				{
					// The point serves as a translation vector for the pass-through line, not as a
					// position.
					Line line = RevitExtensions.ToLine(RevitExtensions.Translate(sleeve.PassThroughLine, point));
					yield return RevitExtensions.IntersectPlane(frame.Item5, line);
					yield return RevitExtensions.IntersectPlane(frame.Item6, line);
				}
			}
		}
	}
}
