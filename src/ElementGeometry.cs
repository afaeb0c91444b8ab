/*
 * Wraps a Revit element's geometry and answers spatial queries on it: points lying on a face, the
 * planar face nearest a point, the point of a face furthest along a direction, and projections
 * onto a face. The constructor resolves Geometry and Transform once, and every query relies on
 * them. When the element holds a GeometryInstance and symbol geometry is requested, Geometry stays
 * in the symbol's local coordinates and Transform maps it to world. Queries therefore convert
 * world inputs with ToLocal or ToLocalDirection and hand results to SurfaceHit together with
 * Transform. The face search climbs the projected distance across UV space and falls back to a
 * one-dimensional search over the edge curves when its steps cannot stay on the face.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;


namespace alleBex
{
    internal sealed partial class ElementGeometry
    {
        /// <summary>
        /// Serves as the distance threshold in FacePoints and FaceProjectedPoints, and is passed as
        /// the comparison value to IsAlmostEqualTo in TryFindFace and ClosestPoint.
        /// </summary>
        public const double Tolerance = 0.01;

        public View View { get; }

        public Element Element { get; }

        /// <summary>
        /// Holds the element geometry, the instance geometry or the symbol geometry depending on
        /// the constructor path, or null when reading it threw.
        /// </summary>
        public Autodesk.Revit.DB.GeometryElement Geometry { get; }

        /// <summary>
        /// Stays identity unless symbol geometry was taken from an instance, in which case it maps
        /// local coordinates to world.
        /// </summary>
        public Autodesk.Revit.DB.Transform Transform { get; }

        /// <summary>
        /// Only the first GeometryInstance among the top-level objects is kept, or null if there is
        /// none.
        /// </summary>
        public Autodesk.Revit.DB.GeometryInstance GeometryInstance { get; }

        internal ElementGeometry(Element element, Autodesk.Revit.DB.View view, bool useInstanceGeometry)
        {
            Element = element;
            View = view;

            // Without a view the default Options are used; with a view they are replaced by
            // options that compute references and include non-visible objects.
            var geometryOptions = new Autodesk.Revit.DB.Options();
            if (View != null)
            {
                var geometryOptionsView = new Autodesk.Revit.DB.Options();
                geometryOptionsView.View = View;
                geometryOptionsView.ComputeReferences = true;
                geometryOptionsView.IncludeNonVisibleObjects = true;

                geometryOptions = geometryOptionsView;
            }

            // Set before the try block so Transform is still valid when reading the geometry
            // throws.
            Transform = Autodesk.Revit.DB.Transform.Identity;

            try
            {
                Geometry = Element.get_Geometry(geometryOptions);

                GeometryInstance = Geometry.OfType<Autodesk.Revit.DB.GeometryInstance>().FirstOrDefault();

                if (GeometryInstance != null)
                {
                    if (useInstanceGeometry)
                    {
                        // Instance geometry is already placed in world coordinates, so Transform
                        // stays identity.
                        Geometry = GeometryInstance.GetInstanceGeometry();
                    }
                    else
                    {
                        // Symbol geometry is in the family's own coordinates, so the instance
                        // transform is kept in Transform to map results back to world.
                        Geometry = GeometryInstance.GetSymbolGeometry();
                        Transform = GeometryInstance.Transform;
                    }
                }
            }
            catch
            {
                // Any exception, including a null result from get_Geometry reaching OfType, leaves
                // Geometry null. GeometryInstance keeps whatever was assigned before the failure.
                Geometry = default(Autodesk.Revit.DB.GeometryElement);
            }
        }

        /// <summary>
        /// The inverse is recomputed on every call.
        /// </summary>
        public Autodesk.Revit.DB.XYZ ToLocal(Autodesk.Revit.DB.XYZ xyz) =>
            Transform.Inverse.OfPoint(xyz);

        public Autodesk.Revit.DB.XYZ ToLocalDirection(Autodesk.Revit.DB.XYZ xyz) =>
            Transform.Inverse.OfVector(xyz);

        public Autodesk.Revit.DB.XYZ ToWorld(Autodesk.Revit.DB.XYZ xyz) =>
            Transform.OfPoint(xyz);

        public SurfaceHit HitFromPoint(Autodesk.Revit.DB.Point point)
        {
            if (point == null)
            {
                return null;
            }
            return new SurfaceHit(point, Transform);
        }

        public Autodesk.Revit.DB.XYZ ToWorldDirection(Autodesk.Revit.DB.XYZ xyz) =>
            Transform.OfVector(xyz);

        /// <summary>
        /// Returns only top-level Point objects, with coordinates in the same space as Geometry.
        /// </summary>
        public IEnumerable<Autodesk.Revit.DB.Point> Points() =>
            Geometry.OfType<Autodesk.Revit.DB.Point>();

        /// <summary>
        /// Collects the tessellated points of every edge of every solid, in local coordinates.
        /// </summary>
        private IEnumerable<Autodesk.Revit.DB.XYZ> GetGeometrySolidPoints()
        {
            return Geometry
                .OfType<Autodesk.Revit.DB.Solid>()
                .SelectMany(s => s.Edges.Cast<Autodesk.Revit.DB.Edge>())
                .SelectMany(e => e.Tessellate());
        }

        /// <summary>
        /// A bound line contributes its tessellation points, while an unbound line contributes only
        /// its origin.
        /// </summary>
        private IEnumerable<Autodesk.Revit.DB.XYZ> GetGeometryLinePoints()
        {
            return Geometry
                .OfType<Autodesk.Revit.DB.Line>()
                .SelectMany(l => l.IsBound
                    ? l.Tessellate()
                    : new[] { l.Origin });
        }

        /// <summary>
        /// Keeps points whose local coordinates lie within Tolerance of the face. A null face
        /// yields an empty sequence.
        /// </summary>
        public IEnumerable<Autodesk.Revit.DB.Point> FacePoints(Autodesk.Revit.DB.Face face)
        {
            return face != null
                ? Points().Where(p => RevitExtensions.DistanceTo(face, p.Coord) < Tolerance)
                : Enumerable.Empty<Autodesk.Revit.DB.Point>();
        }

        /// <summary>
        /// Applies the same test as FacePoints but returns world coordinates. A null face filters
        /// out every point.
        /// </summary>
        public IEnumerable<Autodesk.Revit.DB.XYZ> FaceProjectedPoints(Autodesk.Revit.DB.Face face)
        {
            return Points()
                .Where(p => face != null)
                .Where(p => RevitExtensions.DistanceTo(face, p.Coord) < Tolerance)
                .Select(p => ToWorld(p));
        }

        public Autodesk.Revit.DB.XYZ ToWorld(Autodesk.Revit.DB.Point point) =>
            Transform.OfPoint(point.Coord);

        /// <summary>
        /// Passes xyz unchanged, so it must already be in the local space of Points().
        /// FindNearestPointLocal converts a world point first.
        /// </summary>
        public SurfaceHit FindNearestPoint(Autodesk.Revit.DB.XYZ xyz)
        {
            if (!TryFindNearestPoint(Points(), xyz, ExtremeKind.Minimum, out var nearest))
            {
                return null;
            }
            return new SurfaceHit(nearest, Transform);
        }

        public SurfaceHit FindNearestPointLocal(Autodesk.Revit.DB.XYZ xyz)
        {
            if (!TryFindNearestPoint(Points(), ToLocal(xyz), ExtremeKind.Minimum, out var nearest))
            {
                return null;
            }
            return new SurfaceHit(nearest, Transform);
        }

        /// <summary>
        /// Non-planar faces are skipped, and so are solids without faces.
        /// </summary>
        public IEnumerable<Autodesk.Revit.DB.PlanarFace> PlanarFaces()
        {
            return Geometry
                .OfType<Autodesk.Revit.DB.Solid>()
                .Where(s => s.Faces.Size > 0)
                .SelectMany(s => s
                    .Faces
                    .OfType<Autodesk.Revit.DB.PlanarFace>()
                );
        }

        /// <summary>
        /// Discards TryFindFace's result and returns the nearest planar face, or null.
        /// </summary>
        public Autodesk.Revit.DB.Face FindFace(Autodesk.Revit.DB.XYZ point, Autodesk.Revit.DB.XYZ direction = null)
        {
            TryFindFace(point, false, out var face, direction);
            return face;
        }

        /// <summary>
        /// Measures distance to each face's unbounded surface, so the chosen face may lie beside
        /// the point rather than under it.
        /// </summary>
        public bool TryFindFace(Autodesk.Revit.DB.XYZ point, bool requireOnFace, out Autodesk.Revit.DB.Face face, Autodesk.Revit.DB.XYZ direction = null)
        {
            if (point == null)
            {
                face = null;
                return false;
            }

            var localPoint = ToLocal(point);
            var localDirection = direction != null ? ToLocalDirection(direction) : null;

            // A direction drops faces parallel to it. For direction (0,0,1), a face with normal
            // (0,0,1) has a dot product of 1 and is kept, while one with normal (1,0,0) has 0 and
            // is dropped.
            var nearest = PlanarFaces()
                .Where(f => localDirection == null || !NumericExtensions.IsAlmostEqualTo(f.FaceNormal.DotProduct(localDirection), 0.0, null))
                .Select(f => ProjectToFace(f, localPoint))
                .OrderBy(t => t.Distance)
                .ToArray()
                .OrderBy(t => t.Distance)
                .FirstOrDefault();

            // With no candidate faces, FirstOrDefault gives the default tuple, so Face is null and
            // the method returns false.
            face = nearest.Face;

            if (face != null)
            {
                if (requireOnFace)
                {
                    // With requireOnFace set, success requires the projection distance to equal
                    // Tolerance within 1e-9.
                    return NumericExtensions.IsAlmostEqualTo(nearest.Distance, Tolerance, 1.0E-9);
                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// Requires the on-face check and applies no direction filter.
        /// </summary>
        public bool TryFindFace(Autodesk.Revit.DB.XYZ point, out Autodesk.Revit.DB.Face face)
        {
            return TryFindFace(point, true, out face, null);
        }

        /// <summary>
        /// When points exist, returns the one with the highest dot product against the local
        /// direction. For direction (1,0,0), a point at x=5 beats one at x=2. Scaling the direction
        /// does not change this ranking.
        /// </summary>
        public SurfaceHit ClosestPoint(IEnumerable<Autodesk.Revit.DB.Point> points, Autodesk.Revit.DB.XYZ direction, bool allowOutside = false)
        {
            if (points == null)
            {
                points = Points();
            }

            var localDirection = ToLocalDirection(direction);

            if (!CollectionHelper.IsNullOrEmpty(points))
            {
                return QueryHelpers.SortDescending(
                        points.Select(p => new ScoredItem<Autodesk.Revit.DB.Point, double>(
                            p,
                            p.Coord.X * localDirection.X + p.Coord.Y * localDirection.Y + p.Coord.Z * localDirection.Z)),
                        s => s.Score)
                    .Select(s => HitFromPoint(s.Item))
                    .First();
            }

            // Normalizing here makes each face score below the absolute cosine between the
            // direction and the face normal.
            localDirection = localDirection.Normalize();

            var faces = Geometry
                .OfType<Autodesk.Revit.DB.Solid>()
                .SelectMany(s => s.Faces.Cast<Autodesk.Revit.DB.Face>())
                .Select(f =>
                {
                    // Face.GetBoundingBox is a UV box, so center is the middle of the face's
                    // parameter range, where ComputeNormal is sampled.
                    var bb = f.GetBoundingBox();
                    var center = (bb.Min + bb.Max) / 2.0;
                    // A score of 1 means the face is perpendicular to the direction, facing either
                    // way; 0 means the face runs parallel to it.
                    return (Face: f, Score: Math.Abs(localDirection.DotProduct(f.ComputeNormal(center))));
                })
                .ToArray();

            if (CollectionHelper.IsNullOrEmpty(faces))
            {
                return null;
            }

            // With allowOutside set, faces whose score matches Tolerance are dropped. The last
            // item after sorting is the largest distance, with ties going to the higher score. If
            // every face is dropped, the default tuple's XYZ is null.
            var furthest = faces
                .Where(t => !allowOutside || !NumericExtensions.IsAlmostEqualTo(t.Score, Tolerance, null))
                .Select(t =>
                {
                    var result = FindFurthestPoint(t.Face, localDirection);
                    return (XYZ: result.XYZ, Distance: result.Distance, Score: t.Score);
                })
                .OrderBy(t => t.Distance)
                .ThenBy(t => t.Score)
                .LastOrDefault();

            return new SurfaceHit(furthest.XYZ, Transform);
        }

        /// <summary>
        /// Performs gradient ascent of the projection onto direction over the face's UV space, for
        /// at most 100 iterations. The step starts at a tenth of the mean UV extent, so a 4 by 2
        /// box gives (4+2)/2/10 = 0.3.
        /// </summary>
        private static (Autodesk.Revit.DB.XYZ XYZ, double Distance) FindFurthestPoint(Autodesk.Revit.DB.Face face, Autodesk.Revit.DB.XYZ direction)
        {
            double Project(Autodesk.Revit.DB.XYZ xyz) => direction.DotProduct(xyz);

            var bb = face.GetBoundingBox();

            var center = (bb.Min + bb.Max) / 2.0;

            var size = bb.Max - bb.Min;

            var step = (size.U + size.V) / 2.0 / 10.0;

            var uv = center;
            var furthestUv = uv;
            // Seeded from the centre, so the first iteration, which evaluates the same UV, never
            // counts as an improvement.
            var furthestDistance = Project(face.Evaluate(furthestUv));

            var counter = 0;
            // Starting at MinValue keeps the first iteration from halving the step.
            var previousDistance = double.MinValue;

            while (counter++ < 100)
            {
                var derivatives = face.ComputeDerivatives(uv);
                // The gradient holds the rates at which the projected distance changes along U and
                // along V.
                var gradient = new UV(derivatives.BasisX.DotProduct(direction), derivatives.BasisY.DotProduct(direction));

                var distance = Project(face.Evaluate(uv));

                if (distance > furthestDistance)
                {
                    furthestDistance = distance;
                    furthestUv = uv;

                    // Stops early only when a new best is also a near-stationary point, with
                    // gradient length within the default tolerance of 1e-6.
                    if (NumericExtensions.IsAlmostEqualTo(gradient.GetLength(), 1.0E-6, null))
                    {
                        return (face.Evaluate(furthestUv), furthestDistance);
                    }
                }

                if (distance < previousDistance)
                {
                    // A drop in distance means the last step overshot, so the step is halved.
                    step *= 0.5;
                }

                var subStep = step;
                var next = uv + subStep * gradient;

                var attempts = 0;

                // Because && binds tighter than ||, IsInside is required only for faces with a
                // single edge loop, while the UV box check applies to every face.
                while (face.EdgeLoops.Size == 1 && !face.IsInside(next) || !RevitExtensions.ContainsPoint(bb, next))
                {
                    subStep *= 0.5;
                    next = uv + subStep * gradient;

                    // The check fails from the 21st halving onward, after which the search gives
                    // up on the interior.
                    if (attempts++ >= 20)
                    {
                        // Falls back to the best edge point, found by running the curve search
                        // over every edge of every loop.
                        return QueryHelpers.FirstItem(
                            QueryHelpers.SortDescending(
                                face.GetEdgesAsCurveLoops()
                                    .SelectMany(loop => loop)
                                    .Select(curve => FindFurthestPoint(curve, direction)),
                                t => t.Distance));
                    }
                }

                uv = next;
                previousDistance = distance;
            }

            return (face.Evaluate(furthestUv), furthestDistance);
        }

        /// <summary>
        /// Walks the curve's normalized parameter from 0.5 in steps of 0.1 toward increasing
        /// projection. Both endpoints seed the best result, so the result is never worse than an
        /// endpoint.
        /// </summary>
        private static (Autodesk.Revit.DB.XYZ XYZ, double Distance) FindFurthestPoint(Autodesk.Revit.DB.Curve curve, Autodesk.Revit.DB.XYZ direction)
        {
            double Project(double parameter) => direction.DotProduct(curve.Evaluate(parameter, true));

            var step = 0.1;

            var startDistance = Project(0.0);
            var endDistance = Project(1.0);

            double furthestDistance;
            double furthestParameter;
            if (startDistance > endDistance)
            {
                furthestDistance = startDistance;
                furthestParameter = 0.0;
            }
            else
            {
                furthestDistance = endDistance;
                furthestParameter = 1.0;
            }

            var parameter = 0.5;

            var counter = 0;

            var previousDistance = double.MinValue;
            var previousSlope = 0.0;

            // Stops after 100 iterations or once the parameter leaves [0, 1]. A move past an end
            // is not evaluated, but the endpoints are already covered.
            while (counter++ < 100 && parameter <= 1.0 && parameter >= 0.0)
            {
                var distance = Project(parameter);
                var slope = curve.ComputeDerivatives(parameter, true).BasisX.DotProduct(direction);

                if (distance > furthestDistance)
                {
                    furthestDistance = distance;
                    furthestParameter = parameter;

                    if (NumericExtensions.IsAlmostEqualTo(slope, 1.0E-6, null))
                    {
                        return (curve.Evaluate(parameter, true), distance);
                    }
                }

                if (distance < previousDistance)
                {
                    step *= 0.5;
                }

                // A zero slope makes Math.Sign return 0, so the step has no direction.
                double delta = Math.Sign(slope) * step;

                if (NumericExtensions.IsAlmostEqualTo(delta, 1.0E-9, 1.0E-9))
                {
                    // Reuses the previous slope's sign, reversed when the distance rose since the
                    // last sample. On the first iteration previousSlope is 0, so this still yields
                    // 0 and the loop ends.
                    delta = (previousDistance < distance ? -Math.Sign(previousSlope) : Math.Sign(previousSlope)) * step;
                }

                if (NumericExtensions.IsAlmostEqualTo(delta, 1.0E-9, 1.0E-9))
                {
                    break;
                }

                parameter += delta;
                previousDistance = distance;
                previousSlope = slope;
            }

            return (curve.Evaluate(furthestParameter, true), furthestDistance);
        }

        /// <summary>
        /// Prefers Point objects lying on the face and picks the one furthest along direction.
        /// Without such points, it searches the face surface itself.
        /// </summary>
        public SurfaceHit SurfaceHitOnFace(Autodesk.Revit.DB.Face face, Autodesk.Revit.DB.XYZ direction)
        {
            var facePoints = FacePoints(face);

            if (facePoints != null && facePoints.Any())
            {
                return ClosestPoint(facePoints, direction, false);
            }

            var furthest = FindFurthestPoint(face, ToLocalDirection(direction));

            return new SurfaceHit(furthest.XYZ, Transform);
        }

        /// <summary>
        /// Only Minimum has a projection fallback, so Maximum returns null when no face points
        /// qualify. Any exception also yields null.
        /// </summary>
        public SurfaceHit IntersectFace(Autodesk.Revit.DB.Face face, Autodesk.Revit.DB.XYZ xyz, ExtremeKind kind)
        {
            var facePoints = FacePoints(face).ToArray();

            var localXyz = ToLocal(xyz);

            if (facePoints.Any() && TryFindNearestPoint(facePoints, localXyz, kind, out var p))
            {
                return new SurfaceHit(p, Transform);
            }

            try
            {
                switch (kind)
                {
                    case ExtremeKind.Minimum:
                        {
                            // Face.Project can return null, for example when the point does not
                            // project onto the face.
                            var intersection = face.Project(localXyz);

                            if (intersection?.XYZPoint != null)
                            {
                                return new SurfaceHit(intersection.XYZPoint, Transform);
                            }

                            // Projects onto the unbounded surface, which gives a UV even beyond
                            // the face's edges.
                            face.GetSurface().Project(localXyz, out var uv, out var distance);

                            if (face.IsInside(uv))
                            {
                                return new SurfaceHit(face.Evaluate(uv), Transform);
                            }

                            var bbUV = face.GetBoundingBox();

                            var u = uv.U;
                            // Clamps the UV into the face's UV box. With U in 0..2 and V in 0..1,
                            // a projection at (3, -0.5) becomes (2, 0).
                            u = u > bbUV.Max.U ? bbUV.Max.U : u;
                            u = u < bbUV.Min.U ? bbUV.Min.U : u;

                            var v = uv.V;
                            v = v > bbUV.Max.V ? bbUV.Max.V : v;
                            v = v < bbUV.Min.V ? bbUV.Min.V : v;

                            var uvInsideFace = new UV(u, v);

                            return new SurfaceHit(face.Evaluate(uvInsideFace), Transform);
                        }
                }
            }
            catch (Exception)
            {
                return null;
            }

            return null;
        }

        /// <summary>
        /// Line and solid edge points are added only for FamilyInstance elements. The result is
        /// lazy, so each enumeration reads Geometry again.
        /// </summary>
        public IEnumerable<Autodesk.Revit.DB.XYZ> GetAllPoints()
        {
            var points = Points().Select(p => HitFromPoint(p).Position);

            var line = Element is FamilyInstance ? GetGeometryLinePoints().Select(p => ToWorld(p)) : Enumerable.Empty<Autodesk.Revit.DB.XYZ>();
            var solid = Element is FamilyInstance ? GetGeometrySolidPoints().Select(p => ToWorld(p)) : Enumerable.Empty<Autodesk.Revit.DB.XYZ>();

            return points.Concat(line).Concat(solid);
        }

        /// <summary>
        /// Returns the UV and distance from projecting onto the face's unbounded surface, along
        /// with the face itself.
        /// </summary>
        internal static (Autodesk.Revit.DB.Face Face, Autodesk.Revit.DB.UV UV, double Distance) ProjectToFace(Autodesk.Revit.DB.Face face, Autodesk.Revit.DB.XYZ xyz)
        {
            face.GetSurface().Project(xyz, out var projection, out var distance);

            return (face, projection, distance);
        }

        /// <summary>
        /// Passed to TryFindNearestPoint, and selects the IntersectFace branch.
        /// </summary>
        public enum ExtremeKind
        {
            Minimum = 0,
            Maximum = 1
        }
    }
}
